using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 压缩文件读写
    /// </summary>
    public static class FileHelp
    {
        /// <summary>
        /// 解压到目录
        /// </summary>
        public static bool ReadZipFile(string zipFile, string targetDir)
        {
            try
            {
                new FastZip().ExtractZip(zipFile, targetDir, null);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 把文件压缩到zipFile，放在名为rootName的目录下；pwd不为空时加密
        /// </summary>
        public static bool CreateZipFile(string zipFile, string rootName, string[] files, string pwd)
        {
            return CreateZipFileByDir(zipFile, rootName, files, new Dictionary<string, List<string>>(), pwd);
        }

        /// <summary>
        /// 把文件和目录（键为压缩包中的相对目录）压缩到zipFile，放在名为rootName的目录下；pwd不为空时加密
        /// </summary>
        public static bool CreateZipFileByDir(string zipFile, string rootName, string[] files, Dictionary<string, List<string>> dirs, string pwd)
        {
            try
            {
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
                {
                    zip.UseZip64 = UseZip64.Off;
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        zip.Password = pwd;
                    }
                    foreach (string file in files)
                    {
                        AddEntry(zip, file, rootName + "/" + Path.GetFileName(file));
                    }
                    foreach (var dir in dirs)
                    {
                        foreach (string file in dir.Value)
                        {
                            AddEntry(zip, file, rootName + "/" + dir.Key.Replace('\\', '/') + "/" + Path.GetFileName(file));
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        private static void AddEntry(ZipOutputStream zip, string file, string entryName)
        {
            ZipEntry entry = new ZipEntry(entryName) { DateTime = File.GetLastWriteTime(file), IsUnicodeText = true };
            zip.PutNextEntry(entry);
            using (FileStream stream = File.OpenRead(file))
            {
                stream.CopyTo(zip);
            }
            zip.CloseEntry();
        }
    }
}
