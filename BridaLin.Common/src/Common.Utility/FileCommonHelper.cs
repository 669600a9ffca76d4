/*
 * Encrypts a file with AES under a key hashed from the password, writes the random IV as the first
 * 16 bytes, and puts a 32-byte SHA-256 of the plaintext in front of the plaintext before
 * encrypting. DecryptFile reads the same layout back and compares the stored hash with a fresh
 * one. Both methods call CreateAes, so the password is turned into the same key on both sides.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 投标文件加解密：AES（密钥由文件密码派生，随机向量写在文件头），密文内含明文的SHA256以校验解密结果
    /// </summary>
    public static class FileCommonHelper
    {
        public static bool EncryptFile(string sourceFile, string destFile, string key)
        {
            try
            {
                byte[] plain = File.ReadAllBytes(sourceFile);
                using (Aes aes = CreateAes(key))
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                using (SHA256 sha = SHA256.Create())
                {
                    // For a 100-byte file this gives 32 + 100 = 132 bytes, which the default PKCS7
                    // padding rounds up to 144 bytes of ciphertext.
                    byte[] content = sha.ComputeHash(plain).Concat(plain).ToArray();
                    byte[] cipher = encryptor.TransformFinalBlock(content, 0, content.Length);
                    // Aes.Create makes a fresh random IV, so it is stored in front of the
                    // ciphertext for DecryptFile to read back.
                    File.WriteAllBytes(destFile, aes.IV.Concat(cipher).ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 解密EncryptFile的结果；密码不对或文件被改动时返回null
        /// </summary>
        public static byte[] DecryptFile(byte[] encrypted, string key)
        {
            try
            {
                using (Aes aes = CreateAes(key))
                using (SHA256 sha = SHA256.Create())
                {
                    // The first 16 bytes are the IV written by EncryptFile, and decryption starts
                    // right after them.
                    aes.IV = encrypted.Take(16).ToArray();
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        byte[] content = decryptor.TransformFinalBlock(encrypted, 16, encrypted.Length - 16);
                        byte[] plain = content.Skip(32).ToArray();
                        // A wrong key usually fails the padding check and ends in the catch; if
                        // the padding happens to pass, the hash comparison still returns null.
                        return sha.ComputeHash(plain).SequenceEqual(content.Take(32)) ? plain : null;
                    }
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // Hashing the password gives a 32-byte, or AES-256, key. A null password is hashed
                // as empty text, so null and empty give the same key.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }
            return aes;
        }
    }
}
