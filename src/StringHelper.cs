/*
 * Extracts text between two ordinal markers, and RSA-encrypts or decrypts strings as Base64 with a
 * key pair kept in a named CSP key container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string GetBetween(string source, string start, string end)
        {
            int from = source.IndexOf(start, StringComparison.Ordinal);
            // A missing start marker gives an empty string rather than an exception.
            if (from < 0) return "";
            from += start.Length;
            // The end marker is searched only after the start marker: for "Int (+49)" with "+" and
            // ")", from becomes 6 and to is 8, giving "49".
            int to = source.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : source.Substring(from, to - from);
        }

        public static string EncryptRSA(this string text, string key)
        {
            // The container name selects a key pair in the machine's CSP key store, created if
            // absent, so decrypting needs the same name; true selects OAEP padding.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
            }
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                // Needs the same container name and OAEP flag that encryption used.
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
            }
        }
    }
}
