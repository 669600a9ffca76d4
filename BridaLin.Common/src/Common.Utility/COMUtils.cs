/*
 * Checks the registry for a registered COM class or an installed product code. It can also
 * register a COM file by running regsvr32 silently and judging success by its exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// COM组件注册
    /// </summary>
    public static class COMUtils
    {
        /// <summary>
        /// CLSID是否已注册
        /// </summary>
        public static bool IsRegistered(string clsid)
        {
            // Braces are trimmed and then added back, so "{X}" and "X" both look up CLSID\{X}. The
            // key is opened read-only and disposed after the check.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\{" + clsid.Trim('{', '}') + "}"))
            {
                return key != null;
            }
        }

        /// <summary>
        /// 用regsvr32注册组件；文件不存在或本机不能注册时返回false
        /// </summary>
        public static bool Register(string file)
        {
            // Returns false at once for a missing file or a platform other than Win32NT, without
            // starting any process.
            if (!File.Exists(file) || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            // /s suppresses regsvr32's dialogs, and the quotes keep a path with spaces as one
            // argument.
            ProcessStartInfo psi = new ProcessStartInfo("regsvr32", "/s \"" + file + "\"");
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            using (Process proc = Process.Start(psi))
            {
                // Blocks until regsvr32 ends. An exit code of 0 counts as success.
                proc.WaitForExit();
                return proc.ExitCode == 0;
            }
        }

        /// <summary>
        /// 是否已安装VC运行库（按产品代码查卸载信息）
        /// </summary>
        public static bool IsHaveVC(string productCode)
        {
            string name = "{" + productCode.Trim('{', '}') + "}";
            // Checks the native uninstall branch and then the Wow6432Node branch. It returns true
            // on the first key that exists.
            foreach (string path in new[] { @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\", @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" })
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path + name))
                {
                    if (key != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
