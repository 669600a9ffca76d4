/*
 * Offers three groups of helpers: Base64 string encryption with an AES key and IV built from a key
 * string, an MD5 of a file's contents, and zip extraction and creation through SharpZipLib.
 * CreateZipFile passes an empty folder map to CreateZipFileByDir. Every entry goes through
 * AddEntry under one root folder. The file and zip helpers log failures and return an empty string
 * or false, while Encrypt and Decrypt let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 压缩文件读写
    /// </summary>
    public static class FileHelp
    {
        /// <summary>
        /// Key used by the one-argument Encrypt overload.
        /// </summary>
        private const string DefaultKey = "BridaLin.BidMaker";

        /// <summary>
        /// 字符串加密：以key派生的AES密钥和向量加密，结果为Base64；同样的明文和key总得到同样的密文
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                // Null text is encrypted as empty text, which still produces one full padding
                // block, so the result is 24 Base64 characters.
                byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 以默认密钥加密
        /// </summary>
        public static string Encrypt(string text)
        {
            return Encrypt(text, DefaultKey);
        }

        /// <summary>
        /// 字符串解密，Encrypt的逆运算
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                // Text that is not Base64 throws FormatException, and a wrong key usually throws
                // CryptographicException on the padding; neither is caught here.
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
                aes.Key = hash;
                // The IV is the first 16 bytes of the 32-byte key hash, so Decrypt rebuilds the
                // exact IV from the key alone.
                aes.IV = hash.Take(16).ToArray();
            }
            return aes;
        }

        /// <summary>
        /// 文件的MD5（小写十六进制）和大小；失败返回空字符串
        /// </summary>
        public static string GetMD5HashFromFile(string fileName, out long fileSize)
        {
            // Set before the try so the out value is 0 when the file cannot be opened.
            fileSize = 0;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                using (MD5 md5 = MD5.Create())
                {
                    fileSize = stream.Length;
                    // The 16 hash bytes become 32 lowercase hex characters; BitConverter's "AB-0F"
                    // form becomes "ab0f".
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// 解压到目录
        /// </summary>
        public static bool ReadZipFile(string zipFile, string targetDir)
        {
            // Any extraction error, such as a missing or damaged archive, is logged and reported
            // as false.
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
        public static bool CreateZipFile(string zipFile, string rootName, string[] files, string pwd = null)
        {
            // An empty folder map means only the top-level files are written.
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
                    // Zip64 is turned off, so the archive uses the classic zip format and its size
                    // limits.
                    zip.UseZip64 = UseZip64.Off;
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        // The password applies to entries added after it is set, so it has to be
                        // set before the first AddEntry.
                        zip.Password = pwd;
                    }
                    foreach (string file in files)
                    {
                        // Only the file name is kept: "C:\a\b.doc" with rootName "Bid" becomes
                        // "Bid/b.doc". Files with the same name from different folders therefore
                        // get the same entry name.
                        AddEntry(zip, file, rootName + "/" + Path.GetFileName(file));
                    }
                    foreach (var dir in dirs)
                    {
                        foreach (string file in dir.Value)
                        {
                            // Backslashes in the map key become forward slashes, so key "sub\img"
                            // gives "Bid/sub/img/x.png".
                            AddEntry(zip, file, rootName + "/" + dir.Key.Replace('\\', '/') + "/" + Path.GetFileName(file));
                        }
                    }
                }
                // Returned after the using block, so the archive is finished and the file closed
                // before success is reported.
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
            // The entry keeps the source file's last-write time, and IsUnicodeText marks its name
            // as UTF-8 so non-ASCII names survive.
            ZipEntry entry = new ZipEntry(entryName) { DateTime = File.GetLastWriteTime(file), IsUnicodeText = true };
            zip.PutNextEntry(entry);
            using (FileStream stream = File.OpenRead(file))
            {
                // PutNextEntry must come before this copy and CloseEntry after it, before the next
                // entry starts.
                stream.CopyTo(zip);
            }
            zip.CloseEntry();
        }
    }
}
