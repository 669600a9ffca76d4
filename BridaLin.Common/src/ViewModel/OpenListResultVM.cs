/*
 * One filled opening-list value for a bidder; CommonHelper writes a list of these to the result
 * XML.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开标项填写结果（OpenListResult.xml）：FieldID为开标项名称，RealFieldID为开标项ID
    /// </summary>
    public class OpenListResultVM
    {
        public string FieldID { get; set; }
        public string RealFieldID { get; set; }
        public string Value { get; set; }
        public string BidderID { get; set; }
    }
}
