/*
 * Flat record of one bid section and its project. The nullable fields, such as OpenDate,
 * DepositAmount, EvalDate and AuditType, may be absent.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 导出的标段信息
    /// </summary>
    public class BidSectionExport
    {
        public string BidSectionID { get; set; }
        public string BidSectionNum { get; set; }
        public string BidSectionName { get; set; }
        /// <summary>
        /// ProjectID is a Guid while BidSectionID is a string, so the two IDs are not compared or
        /// parsed the same way.
        /// </summary>
        public Guid ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string TenderName { get; set; }
        public string OpenAddress { get; set; }
        public DateTime? OpenDate { get; set; }
        public decimal? DepositAmount { get; set; }
        public string BidRange { get; set; }
        public DateTime? EvalDate { get; set; }
        public string EvalAddress { get; set; }
        /// <summary>
        /// A plain int rather than the AuditType enum. Its one named value in that enum is 1.
        /// </summary>
        public int? AuditType { get; set; }
        public int ProjectType { get; set; }
    }
}
