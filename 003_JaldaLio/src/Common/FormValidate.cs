using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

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

        /// <summary>
        /// 是否数字 (an integer or a decimal, optional sign).
        /// </summary>
        public static bool IsNumber(string text)
        {
            return text != null && Regex.IsMatch(text, "^[-+]?\\d+(\\.\\d+)?$");
        }

        /// <summary>
        /// 是否日期时间.
        /// </summary>
        public static bool IsDateTime(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value);
        }

        /// <summary>
        /// 必填项: an empty field is refused with a message and takes the focus.
        /// </summary>
        public static bool FieldNotNull(Control field, string fieldName)
        {
            if (field.Text.Trim().Length > 0)
            {
                return true;
            }
            MessageBox.Show(fieldName + "不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            field.Focus();
            return false;
        }
    }
}
