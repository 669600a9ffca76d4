/*
 * Reads settings from Config.ini in the program folder. Only keys under the [Config] section
 * count, and the file is read again on every property access, so edits take effect without a
 * restart. ProxyModeDefault can be overridden in memory. BidFilePosition is a dictionary shared
 * across the whole process and is never saved to the file.
 */
using System;
using System.IO;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 配置文件（程序目录下的Config.ini，节[Config]）
    /// </summary>
    public static class GlobalInI
    {
        public const string Section = "Config";

        public static string IniFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"); }
        }

        /// <summary>
        /// 读取配置项，不存在时返回空字符串
        /// </summary>
        public static string Read(string key)
        {
            if (!File.Exists(IniFile))
            {
                return string.Empty;
            }
            string section = string.Empty;
            // Lines are scanned from the top and the first match is returned, so a duplicated key
            // gives its first value.
            foreach (string raw in File.ReadAllLines(IniFile))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Section names are trimmed, so "[ Config ]" still matches, and they are
                    // compared ignoring case.
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int index = line.IndexOf('=');
                // index > 0 skips lines without '=' and lines that start with it, and lines
                // starting with ';' are skipped as comments. Keys match ignoring case, so
                // "toolazure=x" is found for ToolAzure.
                if (index > 0 && !line.StartsWith(";") && section.Equals(Section, StringComparison.OrdinalIgnoreCase)
                    && line.Substring(0, index).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    // Everything after the first '=' is the value, so "A=b=c" gives "b=c".
                    return line.Substring(index + 1).Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 是否测试环境（1：使用ToolAzure地址）
        /// </summary>
        public static string ToolTest
        {
            get { return Read("ToolTest"); }
        }

        /// <summary>
        /// 投标文件加密的系统公钥
        /// </summary>
        public static string FileKeyPara
        {
            get { return Read("FileKeyPara"); }
        }

        /// <summary>
        /// 测试环境服务地址
        /// </summary>
        public static string ToolAzure
        {
            get { return Read("ToolAzure"); }
        }

        private static string proxyModeDefault;

        /// <summary>
        /// 默认代理方式
        /// </summary>
        public static string ProxyModeDefault
        {
            // A stored value, even an empty string, wins over the file; setting it to null falls
            // back to reading the file.
            get { return proxyModeDefault ?? Read("ProxyModeDefault"); }
            set { proxyModeDefault = value; }
        }

        /// <summary>
        /// 投标文件浏览位置（文件路径 → 页,x,y）
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> BidFilePosition { get; } = new System.Collections.Generic.Dictionary<string, string>();
    }
}
