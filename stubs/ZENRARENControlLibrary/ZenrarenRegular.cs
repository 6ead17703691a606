// Stand-in for the outside ZENRARENControlLibrary: its text checks, as regular expressions.
using System.Text.RegularExpressions;

namespace ZENRARENControlLibrary
{
    public static class ZenrarenRegular
    {
        /// <summary>
        /// Digits only: a whole number of zero or more, no sign.
        /// </summary>
        public static bool IsPositiveIntegerIncludeZeroReal(string text)
        {
            return text != null && Regex.IsMatch(text, "^\\d+$");
        }
    }
}
