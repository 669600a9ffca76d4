using System.Collections.Generic;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// One bid file entry. ImportTime is a plain string, so no date format is enforced here.
    /// </summary>
    public class BidFileAttr
    {
        /// <summary>
        /// 投标文件ID
        /// </summary>
        public string BidFileID { set; get; }
        /// <summary>
        /// 投标文件名称
        /// </summary>
        public string FileName { set; get; }
        /// <summary>
        /// 投标文件路径
        /// </summary>
        public string FilePath { set; get; }
        /// <summary>
        /// 上传人
        /// </summary>
        public string Operator { set; get; }
        public string OperatorCode { set; get; }
        /// <summary>
        /// 导入时间（投标文件导出时间）
        /// </summary>
        public string ImportTime { set; get; }
        /// <summary>
        /// 上传状态
        /// </summary>
        public string UploadStatus { set; get; }
        /// <summary>
        /// 显示排序，降序
        /// </summary>
        public int SortNumber { set; get; }
    }
    /// <summary>
    /// lstBidFileAttr has no initializer and stays null until assigned, so an empty list and an
    /// unset list differ.
    /// </summary>
    public class BidFileList
    {
        /// <summary>
        /// 投标文件可编辑标识
        /// </summary>
        public bool bFileEdit { set; get; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime { set; get; }
        /// <summary>
        /// 投标文件信息列表
        /// </summary>
        public List<BidFileAttr> lstBidFileAttr { set; get; }
    }
}
