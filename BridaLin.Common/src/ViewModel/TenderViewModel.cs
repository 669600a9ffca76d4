/*
 * A section the bidder has registered for, as the tool lists it. It holds project and section
 * identity, the parties involved, opening and evaluation times and places, the deposit, status
 * flags, and the package's section details.
 */
using VELTATEC.Model.Synchronous;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人已报名的招标项目（标段）
    /// </summary>
    public class TenderViewModel
    {
        public string BidSectionID { get; set; }
        public string BidSectionNum { get; set; }
        public string BidSectionName { get; set; }
        public string TendProjectId { get; set; }
        public string TendProjectNo { get; set; }
        public string TendProjectName { get; set; }
        public string ProjectNameWithBidNum { get; set; }
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectType { get; set; }
        public string ProjectManager { get; set; }
        public string Tender { get; set; }
        public string TenderName { get; set; }
        public string Agency { get; set; }
        public string AgencyId { get; set; }
        public string OpenAddress { get; set; }
        /// <summary>
        /// Dates here are strings, so comparing or sorting them is textual unless they are parsed
        /// first.
        /// </summary>
        public string OpenDate { get; set; }
        public string SubmitEndDate { get; set; }
        public string DepositAmount { get; set; }
        public string BidRange { get; set; }
        public string EvalDate { get; set; }
        public string EvalAddress { get; set; }
        public string AuditType { get; set; }
        public string IsDivideNumber { get; set; }
        /// <summary>
        /// 资格预审："1"，否则"0"
        /// </summary>
        public string IsPreQual { get; set; }
        /// <summary>
        /// 投标状态（含“编制”表示尚在编制投标文件）
        /// </summary>
        public string strBidStatus { get; set; }
        /// <summary>
        /// 投标进度（"3"、"4"为已开标之后）
        /// </summary>
        public string BidStatus { get; set; }
        /// <summary>
        /// 已过开标时间：1
        /// </summary>
        public int IsOpenOver { get; set; }
        /// <summary>
        /// Keeps the full package details beside the flattened display fields; nothing here keeps
        /// the two sets in step.
        /// </summary>
        public ToolBidSectionInfoDto _ToolBidSectionDto { get; set; }
    }
}
