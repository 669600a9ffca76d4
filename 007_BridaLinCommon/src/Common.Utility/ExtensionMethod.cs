using System;
using System.Text;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExtensionMethod
    {
        /// <summary>
        /// Base64解码为UTF-8字符串
        /// </summary>
        public static string FromBase64String(this string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }
    }
}
