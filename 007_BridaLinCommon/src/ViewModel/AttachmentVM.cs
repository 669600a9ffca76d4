namespace BridaLin.ViewModel
{
    /// <summary>
    /// 招标文件附件
    /// </summary>
    public class AttachmentVM
    {
        public string TendProjectid { get; set; }
        /// <summary>
        /// 本地文件名
        /// </summary>
        public string AttViewName { get; set; }
        /// <summary>
        /// 下载路径
        /// </summary>
        public string AttPath { get; set; }
    }
}
