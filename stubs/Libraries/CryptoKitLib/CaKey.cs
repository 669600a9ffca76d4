// Stand-in for the bidder's CA key (a USB device), shared by the stand-ins that use it
// (CryptoKitLib, the seal login of AxHWPostil, AxCMSCOM): an RSA key pair and its certificate
// (serial number SerialNumber, valid for a year from when the key was made) kept in a folder of
// the user's application data. The key counts as inserted while that folder exists. An envelope
// is the RSA-encrypted 3DES key, the IV and the 3DES-encrypted text, base64 encoded.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CryptoKitLib
{
    public static class CaKey
    {
        public const string SerialNumber = "5A3C9E0001";

        public static string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CryptoKit"); }
        }

        public static bool IsInserted
        {
            get { return Directory.Exists(Folder); }
        }

        /// <summary>
        /// The key pair of the inserted key, made the first time it is used.
        /// </summary>
        public static RSACryptoServiceProvider Open()
        {
            if (!IsInserted)
                throw new InvalidOperationException("未检测到CA");
            string file = Path.Combine(Folder, "key.xml");
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048);
            if (File.Exists(file))
                key.FromXmlString(File.ReadAllText(file));
            else
                File.WriteAllText(file, key.ToXmlString(true));
            return key;
        }

        public static DateTime NotAfter
        {
            get { return File.GetCreationTime(Path.Combine(Folder, "key.xml")).AddYears(1); }
        }

        /// <summary>
        /// The key's certificate (DER), made with the key.
        /// </summary>
        public static byte[] Certificate()
        {
            RSACryptoServiceProvider key = Open();
            string file = Path.Combine(Folder, "cert.cer");
            if (!File.Exists(file))
            {
                AsymmetricCipherKeyPair pair = DotNetUtilities.GetRsaKeyPair(key);
                X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
                generator.SetSerialNumber(new Org.BouncyCastle.Math.BigInteger(SerialNumber, 16));
                generator.SetIssuerDN(new X509Name("CN=BidMaker CA"));
                generator.SetSubjectDN(new X509Name("CN=BidMaker CA Key"));
                generator.SetNotBefore(NotAfter.AddYears(-1).ToUniversalTime());
                generator.SetNotAfter(NotAfter.ToUniversalTime());
                generator.SetPublicKey(pair.Public);
                File.WriteAllBytes(file, generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private)).GetEncoded());
            }
            return File.ReadAllBytes(file);
        }

        public static string EncryptEnvelope(string source, RSA publicKey)
        {
            using (TripleDES des = TripleDES.Create())
            using (MemoryStream output = new MemoryStream())
            {
                byte[] sessionKey = publicKey.Encrypt(des.Key, RSAEncryptionPadding.Pkcs1);
                output.Write(BitConverter.GetBytes(sessionKey.Length), 0, 4);
                output.Write(sessionKey, 0, sessionKey.Length);
                output.Write(des.IV, 0, des.IV.Length);
                byte[] data = Encoding.UTF8.GetBytes(source);
                byte[] cipher = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                output.Write(cipher, 0, cipher.Length);
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string DecryptEnvelope(string envelope, RSA privateKey)
        {
            byte[] bytes = Convert.FromBase64String(envelope);
            int keyLength = BitConverter.ToInt32(bytes, 0);
            byte[] sessionKey = new byte[keyLength];
            Array.Copy(bytes, 4, sessionKey, 0, keyLength);
            using (TripleDES des = TripleDES.Create())
            {
                byte[] iv = new byte[des.BlockSize / 8];
                Array.Copy(bytes, 4 + keyLength, iv, 0, iv.Length);
                des.Key = privateKey.Decrypt(sessionKey, RSAEncryptionPadding.Pkcs1);
                des.IV = iv;
                int offset = 4 + keyLength + iv.Length;
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(bytes, offset, bytes.Length - offset));
            }
        }
    }
}
