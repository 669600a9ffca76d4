/*
 * Section details read from a tender package's ProjectInfo.xml, followed by the plain
 * result-and-message reply the platform interfaces return. The flags use different encodings:
 * IsPrePart is the string "1", while IsSecondBid and IsUseCA are nullable ints equal to 1. Each
 * flag therefore needs its own test, and a null int counts as not set.
 */
namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// 工具端标段信息（招标文件包中的ProjectInfo.xml）
    /// </summary>
    public class ToolBidSectionInfoDto
    {
        public string bidSectionID { get; set; }
        public string bidSectionCode { get; set; }
        public string bidSectionName { get; set; }
        public string tenderProjectCode { get; set; }
        public string tenderProjectName { get; set; }
        public string TenderProjectID { get; set; }
        public string projectCode { get; set; }
        public string projectName { get; set; }
        public string ProjectTypeCode { get; set; }
        public string tenderAgencyName { get; set; }
        public string tenderContent { get; set; }
        public string TenderName { get; set; }
        public string pmName { get; set; }
        public string DepositAccount { get; set; }
        public string bidOpeningAddress { get; set; }
        /// <summary>
        /// Opening and submission deadline times are kept as strings, not DateTime, so any parsing
        /// and its format are left to the reader.
        /// </summary>
        public string bidOpeningTime { get; set; }
        public string bidDocReferEndTime { get; set; }
        /// <summary>
        /// 资格预审："1"
        /// </summary>
        public string IsPrePart { get; set; }
        /// <summary>
        /// 两阶段：1
        /// </summary>
        public int? IsSecondBid { get; set; }
        /// <summary>
        /// 电子全流程项目：1
        /// </summary>
        public int? IsUseCA { get; set; }
        /// <summary>
        /// 开标后的解密时长（分钟）
        /// </summary>
        public int OpenDecipheringTime { get; set; }
        public string NewTenderFileChangeId { get; set; }
        public string TenderGuid { get; set; }
        public string TenderKey { get; set; }
        public string VersionNum { get; set; }
        /// <summary>
        /// 报价单位
        /// </summary>
        public string Unit { get; set; }
    }
}

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// 平台接口返回
    /// </summary>
    public class ReturnDto
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
}
