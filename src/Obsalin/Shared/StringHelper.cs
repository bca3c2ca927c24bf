using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin.Shared
{
    public static class StringHelper
    {
        /// <summary>
        /// The text between the first start and the next end after it, "" when either is not there.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            int i = text.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : text.Substring(i, j - i);
        }

        /// <summary>
        /// RSA (PKCS#1 v1.5) with the key pair of the persisted key container named by key, "" for the
        /// program's own; the cipher text is Base64.
        /// </summary>
        public static string EncryptRSA(this string text, string key = "")
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        public static string DecryptRSA(this string text, string key = "")
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
    }
}
