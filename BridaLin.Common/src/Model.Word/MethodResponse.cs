/*
 * One bidder's response to one review item within a step: a yes/no flag, a reason, a Book value
 * and attached names.
 */
using System.Collections.Generic;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 评审项响应（MethodResponse.xml）
    /// </summary>
    public class MethodResponse
    {
        public string ItemID { get; set; }
        public string StepID { get; set; }
        public string BidderID { get; set; }
        public string Reason { get; set; }
        public string Book { get; set; }
        public bool bResponse { get; set; }
        public List<string> lsAttach { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow. The copy shares the same lsAttach list, so adding to one
        /// copy's list also changes the other's.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
