using System;
using System.Collections.Generic;
using System.IO;
using BridaLin.Model;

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
        /// 投标文件目录
        /// </summary>
        public static string Document { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Document");

        /// <summary>
        /// 加密文件目录
        /// </summary>
        public static string DocumentEncrypt { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocumentEncrypt");
    }
}
