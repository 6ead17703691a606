using System.Text.RegularExpressions;

namespace JaldaLio.Common
{
    /// <summary>
    /// 字符串校验: checks of text before it is used.
    /// </summary>
    public static class StringPlus
    {
        /// <summary>
        /// 是否合法手机号: eleven digits starting with 1.
        /// </summary>
        public static bool IsRightfulMobile(string mobile)
        {
            return mobile != null && Regex.IsMatch(mobile.Trim(), "^1\\d{10}$");
        }
    }
}
