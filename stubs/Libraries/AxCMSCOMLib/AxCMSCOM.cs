// Stand-in for AxCMSCOMLib.AxCMSCOM, the CA card's CMS ActiveX (a device), over the CA key
// stand-in (CryptoKitLib.CaKey): the card's certificate, and envelopes made for a certificate and
// opened with the card's key. Mono's AxHost cannot be shown, so it is a plain control.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CryptoKitLib;

namespace AxCMSCOMLib
{
    public class AxCMSCOM : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string EncryptedData { get; private set; }

        public string DecryptedData { get; private set; }

        /// <summary>
        /// The card's certificate, base64; empty when no key is inserted.
        /// </summary>
        public string GetCertEx(short index)
        {
            return CaKey.IsInserted ? Convert.ToBase64String(CaKey.Certificate()) : string.Empty;
        }

        public bool Encrypt(string data, string cert)
        {
            try
            {
                RSA publicKey = (RSA)new X509Certificate2(Convert.FromBase64String(cert)).PublicKey.Key;
                EncryptedData = CaKey.EncryptEnvelope(data, publicKey);
                return true;
            }
            catch (Exception)
            {
                EncryptedData = string.Empty;
                return false;
            }
        }

        public bool Decrypt(string data)
        {
            try
            {
                DecryptedData = CaKey.DecryptEnvelope(data, CaKey.Open());
                return true;
            }
            catch (Exception)
            {
                DecryptedData = string.Empty;
                return false;
            }
        }
    }
}
