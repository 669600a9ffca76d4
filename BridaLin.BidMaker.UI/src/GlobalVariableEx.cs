using System;
using System.Collections.Generic;
using System.IO;
using BridaLin.Model;
using BridaLin.Model.BLL;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标工具全局变量
    /// </summary>
    public static class GlobalVariableEx
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfoModel CurrentUser { get; set; }

        /// <summary>
        /// 投标文件编辑方式（未导入时为空）
        /// </summary>
        public static FileOperationType? FileEditType { get; set; }

        /// <summary>
        /// 当前项目
        /// </summary>
        public static TenderViewModel CurrentProject { get; set; }

        /// <summary>
        /// 当前标段
        /// </summary>
        public static ToolBidSectionInfoDto CurrentBidsection { get; set; }

        /// <summary>
        /// 投标文件递交截止时间
        /// </summary>
        public static DateTime? SubmitEndDate { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        public static DateTime bidOpenDate { get; set; }

        /// <summary>
        /// 投标流程节点
        /// </summary>
        public static List<SystemNodeVM> lstSystemNode { get; set; } = new List<SystemNodeVM>();

        /// <summary>
        /// 投标文件章节
        /// </summary>
        public static List<FileChapterVM> lstFileChapters { get; set; } = new List<FileChapterVM>();

        /// <summary>
        /// 投标文件版本
        /// </summary>
        public static string FileVersion { get; set; }

        /// <summary>
        /// 投标文件生成时间
        /// </summary>
        public static DateTime BidFileTimeStamp { get; set; }

        /// <summary>
        /// 收到的消息（回复消息的对象）
        /// </summary>
        public static MessageNoticeModel ReceiveModel { get; set; }

        /// <summary>
        /// 在系统浏览器中打开的网址
        /// </summary>
        public static List<string> ListURL { get; set; } = new List<string>();

        /// <summary>
        /// 服务器时间（取得时）
        /// </summary>
        public static DateTime CurrentDateTime { get; set; }

        /// <summary>
        /// 取得服务器时间后经过的秒数
        /// </summary>
        public static int DurationSeconds { get; set; }

        /// <summary>
        /// 项目文件目录
        /// </summary>
        public static string DocumentTemp { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocumentTemp");

        /// <summary>
        /// 导入的投标文件名称
        /// </summary>
        public static string Documentfile { get; set; }

        /// <summary>
        /// 投标文件目录
        /// </summary>
        public static string Document { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Document");

        /// <summary>
        /// 招标文件下载目录
        /// </summary>
        public static string DownLoadFilePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownLoad");

        /// <summary>
        /// 加密文件目录
        /// </summary>
        public static string DocumentEncrypt { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocumentEncrypt");

        /// <summary>
        /// 回执单模板
        /// </summary>
        public static string ReceiptTemplate { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WordTemplate", "Receipt.docx");

        /// <summary>
        /// 回执单临时目录
        /// </summary>
        public static string TempReceipt { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempReceipt");

        /// <summary>
        /// 章节列表文件名
        /// </summary>
        public static string XmlFileChapter { get; set; } = "FileChapter.xml";

        /// <summary>
        /// 当前标段是否已递交投标文件
        /// </summary>
        public static bool IsUploadFile { get; set; }

        /// <summary>
        /// 递交截止时间的宽限
        /// </summary>
        public static TimeSpan timeGap { get; set; }

        /// <summary>
        /// 开标签到状态：1已签到
        /// </summary>
        public static int SigninState { get; set; }

        /// <summary>
        /// 开标解密状态：1已解密
        /// </summary>
        public static int DecryptState { get; set; }
    }
}
