using System.Text.RegularExpressions;

namespace JaldaLio.Common
{
    /// <summary>
    /// 表单输入校验: checks of the text typed into the forms.
    /// </summary>
    public static class FormValidate
    {
        /// <summary>
        /// 是否整数 (optional sign, digits only).
        /// </summary>
        public static bool IsInteger(string text)
        {
            return text != null && Regex.IsMatch(text, "^[-+]?\\d+$");
        }
    }
}
