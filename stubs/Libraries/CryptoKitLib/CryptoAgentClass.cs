// Stand-in for CryptoKitLib (the CA key's crypto ActiveX) over the CA key stand-in (CaKey), whose
// envelopes it makes and opens.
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
            return CaKey.EncryptEnvelope(source, key);
        }

        public string DecryptMsgCMSEnvelope(string envelope, string platform)
        {
            try
            {
                return CaKey.DecryptEnvelope(envelope, key);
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
