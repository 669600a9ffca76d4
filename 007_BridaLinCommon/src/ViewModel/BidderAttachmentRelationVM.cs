namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人已上传的投标文件
    /// </summary>
    public class BidderAttachmentRelationVM
    {
        /// <summary>
        /// 1：已撤回
        /// </summary>
        public int? IsRevert { get; set; }
    }
}
