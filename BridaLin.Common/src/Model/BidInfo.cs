/*
 * Plain record of a bidder in a section, with the IP, MAC, HDNumber, file version and timestamp.
 * Every value, times included, is held as a string.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 投标人信息（BidInfo.xml）
    /// </summary>
    public class BidInfo
    {
        public string BidSectionid { get; set; }
        public string BidderID { get; set; }
        public string BidderName { get; set; }
        public string CreateTime { get; set; }
        public string IP { get; set; }
        public string MAC { get; set; }
        public string HDNumber { get; set; }
        public string FileVersion { get; set; }
        public string BidFileTimeStamp { get; set; }
    }
}
