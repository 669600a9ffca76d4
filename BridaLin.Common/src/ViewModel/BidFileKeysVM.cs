/*
 * Key record for one bidder's bid file on a section, followed by the bidder row shown at opening
 * and a project notice reference. Encrypt and decrypt key fields exist for both the bidder and the
 * tenderer side, as plain strings.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标文件密钥
    /// </summary>
    public class BidFileKeysVM
    {
        public string ID { get; set; }
        public string BidderID { get; set; }
        public string SectionSourceID { get; set; }
        public DateTime? UploadTime { get; set; }
        public string BidderEncrypKey { get; set; }
        public string AttachID { get; set; }
        public string TenderEncrypKey { get; set; }
        public int? IsRevert { get; set; }
        public int IsTwoStage { get; set; }
        public string TendererBidderEncrypt { get; set; }
        public string Memo { get; set; }
        public string TenderDecryptKey { get; set; }
        public string TendProjectID { get; set; }
        public string BidderDecryptKey { get; set; }
        public string BidderName { get; set; }
        public int StageType { get; set; }
    }

    /// <summary>
    /// 投标人（开标公布）
    /// </summary>
    public class PublishBidder
    {
        public string BidderID { get; set; }
        public string BidderName { get; set; }
        /// <summary>
        /// IsRejection is a non-null int, but the sign, submit and decrypt flags are nullable, so a
        /// missing flag reads as null rather than 0.
        /// </summary>
        public int IsRejection { get; set; }
        public DateTime? RejectionTime { get; set; }
        public int? IsSign { get; set; }
        public int? IsSubmitFile { get; set; }
        public int? IsBidderDecrypt { get; set; }
        public DateTime? UpLoadTime { get; set; }
        public int SortNumber { get; set; }
        /// <summary>
        /// openDateStringFormat and the *Description fields hold ready-to-show text, kept separate
        /// from the raw flags and times.
        /// </summary>
        public string openDateStringFormat { get; set; }
        public string IssignDescription { get; set; }
        public string UploadDescription { get; set; }
        public string DecryptDescription { get; set; }
    }

    /// <summary>
    /// 项目公告
    /// </summary>
    public class ProjectNotice
    {
        public string id { get; set; }
        public string noticeType { get; set; }
    }
}
