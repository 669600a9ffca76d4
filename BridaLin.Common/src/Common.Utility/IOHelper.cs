/*
 * Deletes files and folders after clearing read-only attributes, and creates the target folder
 * before copying. The delete methods do nothing when the path does not exist.
 */
using System.IO;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 文件和目录操作
    /// </summary>
    public static class IOHelper
    {
        /// <summary>
        /// 删除目录及其内容（含只读文件）
        /// </summary>
        public static void DeleteDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                // A recursive Directory.Delete fails on read-only files, so every file in the tree
                // is first reset to Normal.
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// 删除文件（不存在时忽略）
        /// </summary>
        public static void DeleteFile(string file)
        {
            if (File.Exists(file))
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }

        /// <summary>
        /// 复制文件，覆盖已有文件，目标目录不存在时创建
        /// </summary>
        public static void CopyFileTo(string source, string target)
        {
            string dir = Path.GetDirectoryName(target);
            // A bare file name has no folder part, so no folder is created and the copy goes to
            // the current directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Overwrites an existing target file.
            File.Copy(source, target, true);
        }
    }
}
