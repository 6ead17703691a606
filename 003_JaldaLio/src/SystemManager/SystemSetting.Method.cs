/*
 * Gathers the global system settings from the form's controls and writes them to the INI
 * configuration. The settings become attributes of one `<arguments ... />` element, which is
 * encrypted with the DES helper and stored under section "config", key "arguments". After that
 * write, the IC card, magnetic card and fingerprint parameters are saved in turn, and the method
 * stops at the first one that fails. An operation log entry, a success message and the
 * SystemConfigSettingChanged notification follow only when all three succeed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using JaldaLio.Common;
using DevComponents.DotNetBar.Controls;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 系统设置----系统界面----顶部操作
    /// </summary>
    public partial class SystemSetting : KeyShortcutForm
    {

        #region 保存配置文件

        /// <summary>
        /// Runs in a fixed order: validate two fields, build the XML string, encrypt and write it,
        /// save the three card parameter sets, then log and notify. Subscribers to
        /// SystemConfigSettingChanged only hear of a change once every step has passed.
        /// </summary>
        private void SaveZENRARENConfig()
        {
            #region 系统参数

            // Both default to 0, and that value is written when none of their radio buttons match.
            int orderType = 0;
            int printType = 0;

            //时间必须是整数
            if (FormValidate.IsInteger(textBox_ThanTime.Text.Trim()) == false)
            {
                // Only the hourly time and the monthly member-day fields are checked for integers.
                // On failure the method focuses that field, selects its text and returns before
                // anything is built or written, so the stored configuration stays as it was.
                MessageBox.Show("时间必须是整数!");
                textBox_ThanTime.Focus();
                textBox_ThanTime.SelectAll();
                return;
            }

            //会员日按月设置日期必须是整数
            if (FormValidate.IsInteger(txtMemDay.Text.Trim()) == false)
            {
                MessageBox.Show("会员日按月设置日期必须是整数!");
                txtMemDay.Focus();
                txtMemDay.SelectAll();
                return;
            }

            // Each fragment ends with a space and a closing quote, so attributes stay separated.
            // Values are concatenated straight into double-quoted attributes, and only the fields
            // wrapped in SecurityElement.Escape have &, <, >, " and ' turned into entities.
            StringBuilder sb_Arguments = new StringBuilder();

            sb_Arguments.Append("<arguments Point_Number=\"" + TB_Point_Number.Text + "\" ");
            sb_Arguments.Append("Point_Cash=\"" + TB_Point_Cash.Text + "\" ");
            // Check boxes are written as 1 when checked and 0 otherwise, unless a line chooses
            // other numbers.
            sb_Arguments.Append("Remind_LoginShow=\"" + (this.CB_Remind_LoginShow.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Remind_ShowBirthday=\"" + (this.CB_Remind_ShowBirthday.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Remind_SendPastSms=\"" + (this.CB_Remind_SendPastSms.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("PastSmsSendDay=\"" + this.txt_PastSmsSendDay.Text + "\" ");
            sb_Arguments.Append("SysIsMemPrice=\"" + (this.CB_Sys_MemPriceType.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("SysIsMemDay=\"" + (cbx_IsMemDay.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("SysMemDayTimeType=\"" + (this.rdo_MemDayDate.Checked ? 1 : 0) + "\" ");
            // The start date keeps only its calendar day plus one second, giving 00:00:01. The end
            // date goes to the next midnight minus one second, giving 23:59:59 of the chosen day.
            // Both are formatted with DateTime's default ToString, so the text follows the current
            // culture.
            sb_Arguments.Append("SysMemDayStartTime=\"" + this.dtp_StartTime.Value.Date.AddSeconds(1) + "\" ");
            sb_Arguments.Append("SysMemDayEndTime=\"" + this.dtp_EndTime.Value.Date.AddDays(1).AddSeconds(-1) + "\" ");
            sb_Arguments.Append("SysMemDayMonthTime=\"" + this.txtMemDay.Text + "\" ");
            sb_Arguments.Append("SysMemDayDiscount=\"" + this.txtMemDayDiscount.Text + "\" ");
            sb_Arguments.Append("Remind_ShowGoods=\"" + (this.CB_Remind_ShowGoods.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Remind_GoodsWarningNumber=\"" + this.TB_Remind_GoodsWarningNumber.Text + "\" ");

            sb_Arguments.Append("Order_ComplededClearMem=\"" + (CB_Order_ComplededClearMem.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowTravelerMem=\"" + (CB_Order_AllowTravelerMem.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowEmptyBills=\"" + (CB_Order_AllowEmptyBills.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowNoMoney=\"" + (CB_Order_AllowNoMoney.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowCountOrderPoint=\"" + (CB_Order_AllowCountOrderPoint.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowNoMoneyPoint=\"" + (CB_Order_AllowNoMoneyPoint.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowChangeMoney=\"" + (CB_Order_AllowChangeMoney.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Order_AllowStaffMoney=\"" + (CB_Order_AllowStaffMoney.Checked ? 1 : 0) + "\" ");
            // Unlike the check boxes, this writes 1 for the staff-money radio and 2 otherwise,
            // never 0.
            sb_Arguments.Append("StaffMoneyType=\"" + (rdo_StaffMoney.Checked ? 1 : 2) + "\" ");
            sb_Arguments.Append("Order_ChangeMoneyRePoint=\"" + (CB_Order_ChangeMoneyRePoint.Checked ? 1 : 0) + "\" ");

            // 开单小数数量
            if (RB_Order_DecimalType0.Checked)
            {
                sb_Arguments.Append("Order_DecimalType=\"0\" ");
            }
            else if (RB_Order_DecimalType1.Checked)
            {
                sb_Arguments.Append("Order_DecimalType=\"1\" ");
            }
            else
            {
                sb_Arguments.Append("Order_DecimalType=\"2\" ");
            }

            // A nested conditional: the first radio gives 0, the second gives 1, and anything else
            // falls through to 2.
            sb_Arguments.Append("Activity_BirthdayAndCustom=\"" + (RB_Activity_BirthdayAndCustom0.Checked ? 0 : RB_Activity_BirthdayAndCustom1.Checked ? 1 : 2) + "\" ");
            sb_Arguments.Append("Activity_DiscountMoney=\"" + (CB_Activity_DiscountMoney.Checked ? 1 : 0) + "\" ");

            sb_Arguments.Append("Member_AutoLessenLevel=\"" + (this.CB_Member_AutoLessenLevel.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_AllowEmptyPwd=\"" + (this.CB_Member_AllowEmptyPwd.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_EnablePassword=\"" + (this.CB_Member_EnablePassword.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_AllowEditMoneyInfo=\"" + (this.CB_Member_AllowEditMoneyInfo.Checked ? 1 : 0) + "\" ");
            // Removes the ￥ currency symbol typed or shown in the box, leaving the amount text.
            sb_Arguments.Append("Member_RechargeLimit=\"" + this.TB_Member_RechargeLimit.Text.Replace("￥", "") + "\" ");
            sb_Arguments.Append("Member_RechargeCountLimit=\"" + this.TB_Member_RechargeCountLimit.Text + "\" ");
            sb_Arguments.Append("Member_NotAllowInitMoney=\"" + (this.CB_Member_NotAllowInitMoney.Checked ? 0 : 1) + "\" ");
            sb_Arguments.Append("Member_NotAllowInitPoint=\"" + (this.CB_Member_NotAllowInitPoint.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_IsPlushCard=\"" + (this.CB_Member_IsPlushCard.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_IsCardmianID=\"" + (this.CB_Member_IsCardmianID.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_IsQianDao=\"" + (this.cbx_MemQianDao.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Member_QianDaoGivePoint=\"" + this.txtMemQianGivePoint.Text + "\" ");
            sb_Arguments.Append("Batch_ClearMemPoint=\"" + (this.CB_Batch_ClearMemPoint.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Batch_ClearAllMemPoint=\"" + (this.CB_Batch_ClearAllMemPoint.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Sys_RechargeTime=\"" + (this.CB_Sys_RechargeTime.Checked ? 1 : 0) + "\" ");

            // 开单类型
            if (this.rdoCardMoney.Checked)
            {
                // The first two branches set 0 or 1. The second chain then sets 2 to 6 only if one
                // of its radios is checked, so the first chain's value survives only when none of
                // those five is checked. Trace: cash checked gives 1, WeChat gives 5, nothing
                // checked gives 0.
                orderType = 0;
            }
            else if (this.rdoCash.Checked)
            {
                orderType = 1;
            }
            if (this.rdoCredit.Checked)
            {
                orderType = 2;
            }
            else if (this.rdoVoucher.Checked)
            {
                orderType = 3;
            }
            else if (this.rdoUnion.Checked)
            {
                orderType = 4;
            }
            else if (this.rdoWeChat.Checked)
            {
                orderType = 5;
            }
            else if (this.rdoAlipay.Checked)
            {
                orderType = 6;
            }

            sb_Arguments.Append("Order_Type=\"" + orderType + "\" ");

            sb_Arguments.Append("HourMoney=\"" + this.textBox_HourMoney.Text.Trim() + "\" ");
            sb_Arguments.Append("ThanTime=\"" + this.textBox_ThanTime.Text.Trim() + "\" ");

            sb_Arguments.Append("Point_RefererRegNumber=\"" + this.TB_Point_RefererNumber.Text + "\" ");

            // 开启的推荐人返点类型  0按会员所刷次数返，1按比例返
            if (RB_Point_RefererType1.Checked == true)
            {
                // The first referrer radio is stored as type 0 and any other state as 1, following
                // the comment above: 0 means per-use count, 1 means proportional.
                sb_Arguments.Append("Point_RefererOrderType=\"0\" ");
            }
            else
            {
                sb_Arguments.Append("Point_RefererOrderType=\"1\" ");
            }

            // The percent comes from the text box that belongs to the selected referrer type, so
            // the other box's value is not saved.
            sb_Arguments.Append("Point_RefererOrderPercent=\"" + (RB_Point_RefererType1.Checked ? TB_Point_OrderPercent1.Text : TB_Point_OrderPercent2.Text) + "\" ");

            // Escape keeps characters such as & or quotes in a path from breaking the attribute,
            // e.g. `A&B` is stored as `A&amp;B`.
            sb_Arguments.Append("Sys_DBBakPath=\"" + System.Security.SecurityElement.Escape(TB_Sys_DBBakPath.Text) + "\" ");
            sb_Arguments.Append("Sys_AutoClearLog=\"" + (CB_Sys_AutoClearLog.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Sys_ClearLogBeforeDays=\"" + this.CB_Sys_ClearLogBeforeDays.Text + "\" ");

            if (this.CB_Sys_ShowZhiLuoMessage.Checked)
            {
                sb_Arguments.Append("Sys_ShowGarmeRixMessage=\"1\" ");
            }
            else
            {
                sb_Arguments.Append("Sys_ShowGarmeRixMessage=\"0\" ");
            }

            // 程序自动更新
            if (CB_Sys_AutoUpdate.Checked)
            {
                sb_Arguments.Append("Sys_AutoUpdate=\"1\" ");
            }
            else
            {
                sb_Arguments.Append("Sys_AutoUpdate=\"0\" ");
            }

            sb_Arguments.Append("Sys_AutoSMS=\"" + (this.chkDuanXin.Checked ? 1 : 0) + "\" ");
            // The IC card option is stored as 2 when enabled, not 1, and 0 otherwise.
            sb_Arguments.Append("Sys_UseICCard=\"" + (this.zenrarenCheckBoxEnableICCard.Checked ? 2 : 0) + "\" ");
            sb_Arguments.Append("Sys_AutoPhone=\"" + (this.cbPhonePopBox.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Sys_AutoRecord=\"" + (this.cbRecordAudio.Checked ? 1 : 0) + "\" ");
            // The recording format is saved as the combo box position. It is -1 when nothing is
            // selected.
            sb_Arguments.Append("Sys_Recformat=\"" + this.comboBox1.SelectedIndex + "\" ");
            sb_Arguments.Append("Sys_RecPath=\"" + System.Security.SecurityElement.Escape(textBox1_Sys_RecPath.Text) + "\" ");
            sb_Arguments.Append("SysIsFinger=\"" + (this.cbx_IsFinger.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("SysIsFingerPwd=\"" + (this.cbx_IsFingerPwd.Checked ? 1 : 0) + "\" ");

            sb_Arguments.Append("Print_AutoPrint=\"" + (CB_Print_Auto.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("Print_Printer=\"" + System.Security.SecurityElement.Escape(CB_Print_Printer.Text) + "\" ");

            //打印类型            
            if (this.radioButton_Type58.Checked)
            {
                // Maps the 58 mm, 80 mm and three-part paper types to 1, 2 and 3.
                printType = 1;
            }
            else if (this.radioButton_Type80.Checked)
            {
                printType = 2;
            }
            else if (this.radioButton_Type3lian.Checked)
            {
                printType = 3;
            }
            sb_Arguments.Append("Print_Type=\"" + printType + "\" ");

            // Convert.ToInt32 throws a FormatException for non-numeric width text. That exception
            // leaves the method before the INI write, so nothing is saved.
            sb_Arguments.Append("Print_GaugeWidth=\"" + Convert.ToInt32(CB_Print_Width.Text).ToString() + "\" ");
            sb_Arguments.Append("Print_Title=\"" + System.Security.SecurityElement.Escape(TB_Print_Title.Text) + "\" ");
            // Telephone, address and footer text are joined with '|' into one attribute, e.g.
            // "A|B|C". Any reader must split on '|', so a '|' typed inside a field would shift the
            // parts.
            sb_Arguments.Append("Print_FootNote=\"" + System.Security.SecurityElement.Escape(String.Format("{0}|{1}|{2}", TB_Print_Tel.Text, TB_Print_Add.Text, TB_Print_Foot.Text)) + "\" ");
            sb_Arguments.Append("Print_Balance=\"" + (CB_Sys_PrintBalance.Checked ? 1 : 0) + "\" ");

            sb_Arguments.Append("Sys_ReEmailName=\"" + System.Security.SecurityElement.Escape(this.txt_ReEmailName.Text) + "\" ");

            sb_Arguments.Append("G_PortBuad=\"" + (this.CB_G_PortBuad.Checked ? 1 : 0) + "\" ");
            sb_Arguments.Append("G_Port=\"" + this.CB_G_Port.Text + "\" ");
            sb_Arguments.Append("G_Buad=\"" + this.CB_G_Buad.Text + "\" ");

            // This attribute closes the element with "/>", so it must remain the last append;
            // anything added after it would fall outside the element.
            sb_Arguments.Append("Print_Number=\"" + TB_Print_Number.Text + "\" /> ");

            //保存到配置文件中
            JaldaLio.Common.INIFile sf_ini = new JaldaLio.Common.INIFile();
            // The encrypted string replaces the whole "arguments" value at once. This happens
            // before the card parameter saves, so a later failure still leaves these settings
            // written.
            sf_ini.IniWriteValue("config", "arguments", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt(sb_Arguments.ToString()));

            // Each card save returns false on failure. The method then returns without the log
            // entry, the success message or the change notification.
            if (!SaveICCardParametersControlData())
            {
                return;
            }
            if (!SaveMagcardParametersControlData())
            {
                return;
            }
            if (!SaveFingerprintCardParametersControlData())
            {
                return;
            }

            JaldaLio.Modules.SystemLogManager.writeOperationLog("全局设置", ManagerType.ManagerEdit, "修改全局参数");
            MessageBox.Show("数据保存成功");

            // The null check skips notification when no handler is subscribed. Otherwise every
            // listener is told the parameters changed so it can reload them.
            if (SystemConfigSettingChanged != null)
            {
                SystemConfigSettingChanged(); // 参数属性改变的时候会触发该方法
            }
            #endregion
        }

        #endregion
    }
}
