// Stand-in for CryptoKitLib (the CA key's crypto ActiveX) over the CA key stand-in (CaKey). An
// envelope is the RSA-encrypted 3DES key, the IV and the 3DES-encrypted text, base64 encoded, so
// what this class encrypts it can decrypt.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptoKitLib
{
    public class CryptoAgentClass
    {
        private RSACryptoServiceProvider key;
        private DateTime notAfter;
        private string lastError = string.Empty;

        public bool SelectEncryptCertificate(string containerName, string certificateSN, string unique, string platform)
        {
            try
            {
                key = CaKey.Open();
                notAfter = CaKey.NotAfter;
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return false;
            }
        }

        public string GetEncryptCertInfo(string name)
        {
            return name == "CertTimeOut" ? notAfter.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty;
        }

        public string EncryptMsgCMSEnvelope(string source, string algorithm)
        {
            using (TripleDES des = TripleDES.Create())
            using (MemoryStream output = new MemoryStream())
            {
                byte[] sessionKey = key.Encrypt(des.Key, false);
                output.Write(BitConverter.GetBytes(sessionKey.Length), 0, 4);
                output.Write(sessionKey, 0, sessionKey.Length);
                output.Write(des.IV, 0, des.IV.Length);
                byte[] data = Encoding.UTF8.GetBytes(source);
                byte[] cipher = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                output.Write(cipher, 0, cipher.Length);
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public string DecryptMsgCMSEnvelope(string envelope, string platform)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(envelope);
                int keyLength = BitConverter.ToInt32(bytes, 0);
                byte[] sessionKey = new byte[keyLength];
                Array.Copy(bytes, 4, sessionKey, 0, keyLength);
                using (TripleDES des = TripleDES.Create())
                {
                    byte[] iv = new byte[des.BlockSize / 8];
                    Array.Copy(bytes, 4 + keyLength, iv, 0, iv.Length);
                    des.Key = key.Decrypt(sessionKey, false);
                    des.IV = iv;
                    int offset = 4 + keyLength + iv.Length;
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(bytes, offset, bytes.Length - offset));
                }
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        public string GetLastErrorDesc()
        {
            return lastError;
        }
    }
}
