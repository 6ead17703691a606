// Stand-in for the outside ZENRARENCommonFunction library: the MD5 of the text's UTF-8 bytes as
// 32 lower-case hex digits.
using System.Security.Cryptography;
using System.Text;

namespace ZENRARENCommonFunction.DataAlgorithm
{
    public static class MessageDigestAlgorithm5
    {
        public static string GetMd5_32(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
