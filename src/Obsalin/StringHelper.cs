using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The first length characters, or all of a shorter text.</summary>
        public static string Left(string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        /// <summary>The last length characters, or all of a shorter text.</summary>
        public static string Right(string text, int length)
        {
            return text.Substring(Math.Max(0, text.Length - length));
        }

        /// <summary>The text between the first start and the end after it; empty when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static string EncryptRSA(this string text, string key)
        {
            using var rsa = Rsa(key);
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using var rsa = Rsa(key);
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        /// <summary>The key pair persisted in the container named key. An empty name would give a new
        /// pair each time, so the empty key uses a container of this class's name.</summary>
        private static RSACryptoServiceProvider Rsa(string key)
        {
            var csp = new CspParameters { KeyContainerName = key == "" ? typeof(StringHelper).FullName : key };
            return new RSACryptoServiceProvider(csp) { PersistKeyInCsp = true };
        }
    }
}
