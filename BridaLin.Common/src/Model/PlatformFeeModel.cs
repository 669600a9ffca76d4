/*
 * Plain data carriers for the payment page: the query key for a company's platform service fee on
 * a section, and the project details shown while paying.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 平台服务费查询
    /// </summary>
    public class PlatformFeeModel
    {
        public string BidSectionID { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// 0：投标，1：资格预审
        /// </summary>
        public int IndentType { get; set; }
    }

    /// <summary>
    /// 支付页显示的项目信息
    /// </summary>
    public class PayProjectInfo
    {
        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public string OpenDate { get; set; }
        public string BidEndDate { get; set; }
    }
}
