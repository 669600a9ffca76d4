/*
 * Records one bidder's confirmation of the opening result on a section, with audit type, opening
 * type and creation time.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人确认的开标结果
    /// </summary>
    public class BidderSigninOpenDataVM
    {
        public string ID { get; set; }
        public string BidderID { get; set; }
        public string SectionSourceID { get; set; }
        public int? AuditType { get; set; }
        public int OpenBidType { get; set; }
        public DateTime? CreateTime { get; set; }
    }
}
