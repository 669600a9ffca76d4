// Stand-in for the bidder's CA key (a USB device), shared by the stand-ins that use it
// (CryptoKitLib, the seal login of AxHWPostil): an RSA key pair kept in a folder of the user's
// application data. The key counts as inserted while that folder exists.
using System;
using System.IO;
using System.Security.Cryptography;

namespace CryptoKitLib
{
    public static class CaKey
    {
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
    }
}
