// Stand-in for the outside TZXCommonFunction library: its reversible string encryption (AES with
// a fixed key, Base64 text). DecryStr throws on text EncryStr did not make.
using System;
using System.Security.Cryptography;
using System.Text;

namespace TZXCommonFunction.Common
{
    public static class StringExtensions
    {
        public static string EncryStr(this string text)
        {
            using (Aes aes = NewAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] input = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        public static string DecryStr(this string text)
        {
            using (Aes aes = NewAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] input = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        private static Aes NewAes()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes("TZXCommonFunction"));
                byte[] iv = new byte[16];
                Array.Copy(hash, 16, iv, 0, 16);
                aes.Key = hash;
                aes.IV = iv;
            }
            return aes;
        }
    }
}
