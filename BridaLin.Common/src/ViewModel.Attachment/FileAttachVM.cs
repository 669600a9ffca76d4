/*
 * Tender-file attachment row for display: name, path and time added, all as plain strings.
 */
namespace BridaLin.ViewModel.Attachment
{
    /// <summary>
    /// 招标文件附件
    /// </summary>
    public class FileAttachVM
    {
        public string attName { get; set; }
        public string attPath { get; set; }
        public string attAddTime { get; set; }
    }
}
