using System;
using System.IO;
using BridaLin.Model;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfoModel User { get; set; }

        /// <summary>
        /// 临时目录
        /// </summary>
        public static string Temp { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>
        /// 项目信息字段对照（每行 书签ID=属性名）
        /// </summary>
        public static string TenderProject { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenderProject.txt");

        /// <summary>
        /// 当前文档
        /// </summary>
        public static string Documentfile { get; set; }
    }
}
