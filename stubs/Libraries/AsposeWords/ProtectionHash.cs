// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. This is the password verifier Word writes into w:documentProtection
// (ECMA-376 Part 1, 17.15.1.29): Word's legacy 32-bit password key, as hex in UTF-16, hashed with
// SHA-512 after the salt and then re-hashed SpinCount times with the round number appended.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Aspose.Words
{
    internal static class ProtectionHash
    {
        internal const int SpinCount = 100000;

        private static readonly int[] InitialCode =
        {
            0xE1F0, 0x1D0F, 0xCC9C, 0x84C0, 0x110C, 0x0E10, 0xF1CE, 0x313E, 0x1872, 0xE139, 0xD40F, 0x84F9, 0x280C, 0xA96A, 0x4EC3
        };

        // First value of each row of the encryption matrix; each next value of a row is the one
        // before it shifted left, with 0x1021 folded in when a bit falls off the top.
        private static readonly int[] MatrixRowStart =
        {
            0xAEFC, 0x7B61, 0x4563, 0x0375, 0xD849, 0x6F45, 0xEB23, 0x47D3, 0xB861, 0x45A0, 0xAA51, 0x76B4, 0x3730, 0x3331, 0x1021
        };

        internal static byte[] Compute(string password, byte[] salt)
        {
            byte[] key = Encoding.Unicode.GetBytes(LegacyKey(password));
            using (SHA512 sha = SHA512.Create())
            {
                byte[] hash = sha.ComputeHash(salt.Concat(key).ToArray());
                byte[] round = new byte[hash.Length + 4];
                for (int i = 0; i < SpinCount; i++)
                {
                    Buffer.BlockCopy(hash, 0, round, 0, hash.Length);
                    round[hash.Length] = (byte)i;
                    round[hash.Length + 1] = (byte)(i >> 8);
                    round[hash.Length + 2] = (byte)(i >> 16);
                    round[hash.Length + 3] = (byte)(i >> 24);
                    hash = sha.ComputeHash(round);
                }
                return hash;
            }
        }

        internal static int MatrixValue(int row, int bit)
        {
            int value = MatrixRowStart[row];
            for (int i = 0; i < bit; i++)
            {
                value = (value & 0x8000) != 0 ? ((value << 1) & 0xFFFF) ^ 0x1021 : value << 1;
            }
            return value;
        }

        internal static string LegacyKey(string password)
        {
            byte[] chars = password.Substring(0, Math.Min(password.Length, 15))
                .Select(c => (byte)((c & 0xFF) != 0 ? c & 0xFF : c >> 8)).ToArray();
            int high = InitialCode[chars.Length - 1];
            for (int i = 0; i < chars.Length; i++)
            {
                for (int bit = 0; bit < 7; bit++)
                {
                    if ((chars[i] & (1 << bit)) != 0)
                    {
                        high ^= MatrixValue(15 - chars.Length + i, bit);
                    }
                }
            }
            int low = 0;
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                low = Rotate(low) ^ chars[i];
            }
            low = Rotate(low) ^ chars.Length ^ 0xCE4B;
            int key = (high << 16) | low;
            return string.Concat(Enumerable.Range(0, 4).Select(i => ((key >> (8 * i)) & 0xFF).ToString("X2")));
        }

        private static int Rotate(int value)
        {
            return ((value >> 14) & 1) | ((value << 1) & 0x7FFF);
        }
    }
}
