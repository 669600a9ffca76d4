using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标文件章节
    /// </summary>
    public class FileChapterVM
    {
        public string FilePath { get; set; }
        /// <summary>
        /// 1：含开标一览表
        /// </summary>
        public int FileChapterType { get; set; }
        public int SortNum { get; set; }
        public DateTime? UploadTime { get; set; }
        /// <summary>
        /// 已转换 / 未转换
        /// </summary>
        public string IsTransform { get; set; }
    }
}
