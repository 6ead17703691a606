// Stand-in for the outside ZENRARENCommonFunction library: its string digests and checks. Sha1Digest is the
// SHA1 of the text's UTF-8 bytes as lower-case hex.
using System.Security.Cryptography;
using System.Text;

namespace ZENRARENCommonFunction
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text as an int, 0 when it is not one.
        /// </summary>
        public static int Toint(this string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Whether the text is a plain decimal number (sign and point allowed, no exponent).
        /// </summary>
        public static bool IsNumeric(this string text)
        {
            decimal value;
            return decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        public static string Sha1Digest(this string text)
        {
            using (SHA1 sha = SHA1.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
