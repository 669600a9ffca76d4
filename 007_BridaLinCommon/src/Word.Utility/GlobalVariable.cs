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
    }
}
