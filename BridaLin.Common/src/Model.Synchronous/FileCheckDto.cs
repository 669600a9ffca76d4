/*
 * Request and reply shapes for SynchronousHelper.FileCheckService. The request carries the local
 * file's size and MD5 with the section and path, and the reply carries a success flag and a
 * message.
 */
namespace BridaLin.Model.Synchronous
{
    /// <summary>
    /// 上传文件校验：大小和MD5须与平台收到的文件一致
    /// </summary>
    public class FileCheckDto
    {
        public long FileSize { get; set; }
        public string FileMD5 { get; set; }
        public string SectionSourceID { get; set; }
        public string AttPath { get; set; }
    }

    /// <summary>
    /// 文件校验结果
    /// </summary>
    public class FileCheckReturn
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
}
