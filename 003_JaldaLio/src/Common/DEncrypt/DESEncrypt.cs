/*
 * Encrypts UTF-8 text with DES in the provider's default mode and padding (CBC, PKCS7), using the
 * key bytes also as the IV, and writes the result as upper-case hex; Decrypt reverses this with
 * the default key only, so text encrypted under another key is not read back here.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JaldaLio.Common.DEncrypt
{
    /// <summary>
    /// DES加密/解密类: the pair the program stores its encrypted settings with (hex text).
    /// </summary>
    public class DESEncrypt
    {
        private const string DefaultKey = "JaldaLio";

        public static string Encrypt(string text)
        {
            return Encrypt(text, DefaultKey);
        }

        /// <summary>With an 8-character key of the caller's (the register data of RegisterSoftManager).</summary>
        public static string Encrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = NewProvider(key))
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                // The CryptoStream must be disposed before ms is read, because disposing writes
                // the final padded block.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                StringBuilder hex = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    hex.AppendFormat("{0:X2}", b);
                }
                return hex.ToString();
            }
        }

        public static string Decrypt(string text)
        {
            // Two hex digits per byte; an odd trailing digit is ignored, and non-hex text throws
            // FormatException.
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = NewProvider(DefaultKey))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>MD5 of the UTF-8 text as upper-case hex (a member password stored as "-" + MD5).</summary>
        public static string MD5(string text)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // BitConverter gives dash-separated pairs; removing the dashes leaves 32 hex
                // digits.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        private static DESCryptoServiceProvider NewProvider(string key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // DES needs exactly 8 key bytes and an 8-byte IV; ASCII gives one byte per character,
            // so any key other than 8 characters makes setting Key throw.
            des.Key = des.IV = Encoding.ASCII.GetBytes(key);
            return des;
        }
    }
}
