/*
 * Checks the member card registration form's inputs in a fixed order: card number, password match,
 * empty-password setting, expiry time, balance, points, phone and email. At the first failure it
 * shows a prompt, selects or focuses that control and returns false, so later fields are not
 * checked until the earlier one passes. It returns true only when every check passes. The helper
 * below it returns a new, empty Hashtable.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZENRARENCommonForm.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        private bool CheckInputFormatIsValid()
        {
            var patternCardNo = @"[A-Za-z0-9]{3,30}$";
            if (!Regex.IsMatch(textBoxCardNo.Text, patternCardNo))
            {
                CCMessageBox.Show("卡号必须数字或字母组成,长度3-30位.", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                textBoxCardNo.SelectAll();
                textBoxCardNo.Focus();
                return false;
            }

            //口令确认
            if (!string.Equals(txtPwd.Text, txtRePwd.Text))
            {
                CCMessageBox.Show("会员卡密码两次输入不一致.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRePwd.SelectAll();
                txtRePwd.Focus();
                return false;
            }
            // The empty-password rule is enforced only when no current card info is loaded and the
            // system setting disallows empty passwords.
            if (m_currentModelMemCardInfo == null && !ZENRARENConfig.Member_AllowEmptyPwd && string.IsNullOrEmpty(txtPwd.Text))
            {
                CCMessageBox.Show("系统设置不允许空密码,请输入密码或者更改系统设置.", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                txtPwd.SelectAll();
                txtPwd.Focus();
                return false;
            }
            // The expiry date is checked only when the expiry limit is switched on. It is compared
            // with the server's clock, not the local one, and must be strictly later.
            if (checkBoxIsOverTime.Checked)
            {
                DateTime tm;
                if (DateTime.TryParse(dtpPastTime.Text, out tm))
                {
                    if (tm <= CommonFunction.ServerDateTime.Now())
                    {
                        CCMessageBox.Show("已开启过期时间限制,但过期时间设置小于当前日期时间.", "提示", MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
                        dtpPastTime.Focus();
                        return false;
                    }
                }
                else
                {
                    CCMessageBox.Show("已开启过期时间限制,但过期时间输入错误.", "提示", MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                    dtpPastTime.Focus();
                    return false;
                }
            }
            decimal balance;
            // The currency sign is removed before parsing, so "￥100.50" parses as 100.50 and
            // passes. Text that does not parse, and any negative amount, is rejected.
            if (!decimal.TryParse(txtBalance.Text.Replace("￥", ""), out balance) || balance < decimal.Zero)
            {
                CCMessageBox.Show("卡片余额输入错误,请输入正确的表示余额的数字,保留两位小数,如:100.50\n注:余额最大支持到百万位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBalance.SelectAll();
                txtBalance.Focus();
                return false;
            }
            // Fully anchored: an optional minus sign and 1 to 7 digits. "-1000" passes, while
            // "12345678" and "10.5" fail.
            var patternPoint = @"^-?\d{1,7}$";
            if (!Regex.IsMatch(txtPoint.Text, patternPoint))
            {
                CCMessageBox.Show("初始积分输入错误，请输入正确的积分数量,整数,如:1000\n注:积分数量最大支持到百万位!", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                txtPoint.SelectAll();
                txtPoint.Focus();
                return false;
            }

            var patternPhone = @"\d{11}$";
            // An empty phone number is accepted. The pattern is tested only against non-empty
            // text.
            if (!Regex.IsMatch(txtPhoneNumber.Text, patternPhone) && !string.IsNullOrEmpty(txtPhoneNumber.Text))
            {
                CCMessageBox.Show("请输入正确的手机号码，未知号码可留空!", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                txtPhoneNumber.SelectAll();
                txtPhoneNumber.Focus();
                return false;
            }
            //邮件必须合法
            var patternEamil = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            // As with the phone number, an empty email box is allowed.
            if (!Regex.IsMatch(txtEmail.Text, patternEamil) && !string.IsNullOrEmpty(txtEmail.Text))
            {
                CCMessageBox.Show("邮件格式不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtEmail.SelectAll();
                txtEmail.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each call returns a new, empty table, so callers never share one.
        /// </summary>
        private Hashtable CreateHashtable()
        {
            return new Hashtable();
        }
    }
}
