/*
 * Upload record linking a bidder to an attachment and a bid file, with decrypt, withdrawal and
 * import flags and the upload and withdrawal times.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人上传文件记录；IsRevert为0或空是当前递交，1是已撤回
    /// </summary>
    public class BidderAttachmentRelationVM
    {
        public string ID { get; set; }
        public string AttID { get; set; }
        public string BidFileID { get; set; }
        public string BidderID { get; set; }
        public int IsBidderDecrypt { get; set; }
        /// <summary>
        /// Test for withdrawal with IsRevert == 1; a test for IsRevert == 0 would miss current
        /// submissions stored as null.
        /// </summary>
        public int? IsRevert { get; set; }
        public int IsImportSuccess { get; set; }
        public DateTime? UploadTime { get; set; }
        public DateTime? RevertTime { get; set; }
        public string IsSubmitDescription { get; set; }
    }
}
