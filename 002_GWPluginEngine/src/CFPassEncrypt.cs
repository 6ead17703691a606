/*
 * Converts strings to and from Base64 DES ciphertext, using the Key string as the key and the Keys
 * bytes as the IV. Both methods feed bytes through a CryptoStream over a MemoryStream. If any step
 * throws, they return their input unchanged, so a failed call looks the same as a pass-through.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace GWPluginEngine
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public class CFPassEncrypt
    {
        #region DES加密解密

        /// <summary>
        /// Passed as the 8-byte DES initialization vector through the rgbKey locals; DES rejects
        /// any other length.
        /// </summary>
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };//+8个数据 - 自己随便定义
        private static string Key = "CHANGEME"; // - 自己随便定义

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="encryptString"></param>
        /// <returns></returns>
        public static string EncryptDES(string encryptString)
        {
            byte[] rgbKey;
            DESCryptoServiceProvider dESCryptoServiceProvider1;
            System.IO.MemoryStream memoryStream;
            System.Security.Cryptography.CryptoStream cryptoStream;
            try
            {
                // Only the first 8 characters of Key become the DES key; Substring throws if Key
                // is shorter, and the catch then returns the plaintext.
                byte[] rgbKey_OriginalValue = System.Text.Encoding.UTF8.GetBytes(Key.Substring(0, 8));
                rgbKey = Keys;
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(encryptString);
                dESCryptoServiceProvider1 = new System.Security.Cryptography.DESCryptoServiceProvider();
                memoryStream = new System.IO.MemoryStream();
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, dESCryptoServiceProvider1.CreateEncryptor(rgbKey_OriginalValue, rgbKey), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Writes the final PKCS7-padded block: e.g. 3 input bytes become one 8-byte block
                // (12 Base64 characters), and 8 bytes become 16 (24 characters).
                cryptoStream.FlushFinalBlock();
                return Convert.ToBase64String(memoryStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <returns></returns>
        public static string DecryptDES(string decryptString)
        {
            byte[] rgbKey;
            DESCryptoServiceProvider dESCryptoServiceProvider1;
            System.IO.MemoryStream memoryStream;
            System.Security.Cryptography.CryptoStream cryptoStream;
            try
            {
                // Here the whole of Key is the key, so DES needs its UTF-8 form to be exactly 8
                // bytes, which then matches the key EncryptDES uses.
                byte[] rgbKey_OriginalValue = System.Text.Encoding.UTF8.GetBytes(Key);
                rgbKey = Keys;
                // Non-Base64 or null input throws here, so plaintext passed in comes back
                // unchanged from the catch.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                dESCryptoServiceProvider1 = new System.Security.Cryptography.DESCryptoServiceProvider();
                memoryStream = new System.IO.MemoryStream();
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, dESCryptoServiceProvider1.CreateDecryptor(rgbKey_OriginalValue, rgbKey), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                cryptoStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }

        #endregion
    }
}
