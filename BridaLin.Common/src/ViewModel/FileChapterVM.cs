using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标文件章节
    /// </summary>
    public class FileChapterVM
    {
        public string ChapterID { get; set; }
        public string ChapterName { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// 章节文件所在目录
        /// </summary>
        public string FileDir { get; set; }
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
        /// <summary>
        /// 已生成 / 未生成
        /// </summary>
        public string IsCreate { get; set; }
        /// <summary>
        /// 已签章 / 未签章
        /// </summary>
        public string IsSign { get; set; }
        public int IsMust { get; set; }
        public int IsUseSign { get; set; }
    }
}
