/*
 * Copies the settings held in the static ZENRARENConfig properties into the controls of the
 * SystemSetting form. Data flows one way, from config to UI: numbers become text, booleans become
 * check states, and integer codes select one radio button from a group. Some checkboxes also gate
 * related inputs, such as sign-in points, expiry SMS days and the member-day fields, which become
 * read-only or disabled when their flag is off. data_bind only reads the config and writes
 * controls, so it must run after the form's controls have been created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JaldaLio.Modules;

//系统设置模块
namespace JaldaLio.SystemManager
{
    #region System 部分
    /// <summary>
    /// System——系统设置功能界面类源程序类
    /// </summary>
    public partial class SystemSetting : KeyShortcutForm
    {
        /// <summary>
        /// Each config value is written straight to its control without range checks, so whatever
        /// the config holds is what the user sees.
        /// </summary>
        private void data_bind()
        {
            //界面初始赋值
            TB_Point_Number.Text = ZENRARENConfig.Point_Number.ToString();
            TB_Point_Cash.Text = ZENRARENConfig.Point_Cash.ToString();

            CB_Member_AllowEmptyPwd.Checked = ZENRARENConfig.Member_AllowEmptyPwd;
            CB_Member_AutoLessenLevel.Checked = ZENRARENConfig.Member_AutoLessenLevel;
            CB_Member_EnablePassword.Checked = ZENRARENConfig.Member_EnablePassword;
            CB_Member_AllowEditMoneyInfo.Checked = ZENRARENConfig.Member_AllowEditMoneyInfo;
            // The recharge limit is shown as a currency string with two decimals, so 50 becomes
            // "￥50.00" and the box does not hold a bare number.
            TB_Member_RechargeLimit.Text = "￥"+ZENRARENConfig.Member_RechargeLimit.ToString("0.00");
            TB_Member_RechargeCountLimit.Text = ZENRARENConfig.Member_RechargeCountLimit.ToString();
            // This checkbox shows the negation of the stored flag: it is checked when
            // Member_NotAllowInitMoney is false.
            CB_Member_NotAllowInitMoney.Checked = !ZENRARENConfig.Member_NotAllowInitMoney;
            CB_Member_NotAllowInitPoint.Checked = ZENRARENConfig.Member_NotAllowInitPoint;
            CB_Member_IsPlushCard.Checked = ZENRARENConfig.Member_IsPlushCard;
            CB_Member_IsCardmianID.Checked = ZENRARENConfig.Member_IsCardmianID;
            cbx_MemQianDao.Checked = ZENRARENConfig.Member_IsQianDao;
            chkDuanXin.Checked = ZENRARENConfig.isSendSMS;
            // The branch reads the checkbox just set, so it follows Member_IsQianDao; when that is
            // off the box shows "0" and is locked instead of the stored point count.
            if (cbx_MemQianDao.Checked)
            {
                txtMemQianGivePoint.Text = ZENRARENConfig.Member_QianDaoGivePoint.ToString();
                txtMemQianGivePoint.ReadOnly = false;
            }
            else
            {
                txtMemQianGivePoint.Text = "0";
                txtMemQianGivePoint.ReadOnly = true;
            }

            CB_Remind_SendPastSms.Checked = ZENRARENConfig.Remind_SendPastSms;
            // Same gating as the sign-in points: with the expiry SMS flag off, the day box shows
            // "0" and cannot be edited.
            if (CB_Remind_SendPastSms.Checked)
            {
                txt_PastSmsSendDay.Text = ZENRARENConfig.PastSmsSendDay.ToString();
                txt_PastSmsSendDay.ReadOnly = false;
            }
            else
            {
                txt_PastSmsSendDay.Text = "0";
                txt_PastSmsSendDay.ReadOnly = true;
            }

            CB_Sys_MemPriceType.Checked = ZENRARENConfig.SysIsMemPrice;

            cbx_IsMemDay.Checked = ZENRARENConfig.SysIsMemDay;
            // All six member-day inputs take their enabled state from the one member-day flag.
            dtp_StartTime.Enabled = cbx_IsMemDay.Checked;
            dtp_EndTime.Enabled = cbx_IsMemDay.Checked;
            txtMemDay.Enabled = cbx_IsMemDay.Checked;
            txtMemDayDiscount.Enabled = cbx_IsMemDay.Checked;
            rdo_MemDayDate.Enabled = cbx_IsMemDay.Checked;
            rdo_MemDayMonth.Enabled = cbx_IsMemDay.Checked;
            // The date pickers and member-day values are filled even when the controls are
            // disabled, so the stored values stay visible.
            dtp_EndTime.Value = ZENRARENConfig.SysMemDayEndTime;
            dtp_StartTime.Value = ZENRARENConfig.SysMemDayStartTime;
            // A type of 1 selects the date option and 0 selects the month option; any other value
            // leaves both radio buttons unchecked.
            rdo_MemDayDate.Checked = ZENRARENConfig.SysMemDayTimeType == 1;
            rdo_MemDayMonth.Checked = ZENRARENConfig.SysMemDayTimeType == 0;
            txtMemDay.Text = ZENRARENConfig.SysMemDayMonthTime.ToString();
            txtMemDayDiscount.Text = ZENRARENConfig.SysMemDayDiscount.ToString();

            CB_Batch_ClearMemPoint.Checked = ZENRARENConfig.Batch_ClearMemPoint;
            CB_Batch_ClearAllMemPoint.Checked = ZENRARENConfig.Batch_ClearAllMemPoint;

            TB_Point_RefererNumber.Text = ZENRARENConfig.Point_RefererRegNumber.ToString();
            CB_Sys_RechargeTime.Checked = ZENRARENConfig.Sys_RechargeTime;
            textBox_HourMoney.Text = ZENRARENConfig.HourMoney.ToString("0.00");
            textBox_ThanTime.Text = ZENRARENConfig.ThanTime.ToString(); 

            // The shared percent value goes into the text box that belongs to the selected
            // referrer type: 0 uses box 1, and any other value uses box 2, leaving the other box
            // untouched.
            if (ZENRARENConfig.Point_RefererOrderType == 0)
            {
                RB_Point_RefererType1.Checked = true;
                TB_Point_OrderPercent1.Text = ZENRARENConfig.Point_RefererOrderPercent.ToString();
            }
            else
            {
                RB_Point_RefererType2.Checked = true;
                TB_Point_OrderPercent2.Text = ZENRARENConfig.Point_RefererOrderPercent.ToString();
            }

            int StaffMoneyType = ZENRARENConfig.StaffMoneyType;
            // Only codes 1 and 2 select a button; any other code leaves both staff-money radio
            // buttons in their prior state.
            if (StaffMoneyType == 1) rdo_StaffMoney.Checked = true;
            else if (StaffMoneyType == 2) rdo_GoodsMoney.Checked = true;

            CB_Order_AllowCountOrderPoint.Checked = ZENRARENConfig.Order_AllowCountOrderPoint;
            CB_Order_AllowEmptyBills.Checked = ZENRARENConfig.Order_AllowEmptyBills;
            CB_Order_AllowNoMoney.Checked = ZENRARENConfig.Order_AllowNoMoney;
            CB_Order_AllowTravelerMem.Checked = ZENRARENConfig.Order_AllowTravelerMem;
            CB_Order_ComplededClearMem.Checked = ZENRARENConfig.Order_ComplededClearMem;
            CB_Order_AllowChangeMoney.Checked = ZENRARENConfig.Order_AllowChangeMoney;
            CB_Order_AllowNoMoneyPoint.Checked = ZENRARENConfig.Order_AllowNoMoneyPoint;
            CB_Order_AllowStaffMoney.Checked = ZENRARENConfig.Order_AllowStaffMoney;
            CB_Order_ChangeMoneyRePoint.Checked = ZENRARENConfig.Order_ChangeMoneyRePoint;

            int foodType = ZENRARENConfig.Order_DecimalType;
            // Codes 0 and 1 map to their own buttons, and every other value falls through to
            // option 2, so a stored 5 selects RB_Order_DecimalType2.
            if (foodType == 0) RB_Order_DecimalType0.Checked = true;
            else if (foodType == 1) RB_Order_DecimalType1.Checked = true;
            else RB_Order_DecimalType2.Checked = true;

            CB_Remind_LoginShow.Checked = ZENRARENConfig.EnableSystemRemind;
            CB_Remind_ShowBirthday.Checked = ZENRARENConfig.EnableRemindBirthday;
            CB_Remind_ShowGoods.Checked = ZENRARENConfig.EnableRemindProduct;
            TB_Remind_GoodsWarningNumber.Text = ZENRARENConfig.Remind_GoodsWarningNumber.ToString();

            CB_Activity_DiscountMoney.Checked = ZENRARENConfig.Activity_DiscountMoney;
            // Uses the same fall-through as the decimal type: values other than 0 and 1 select
            // option 2.
            if (ZENRARENConfig.Activity_BirthdayAndCustom == 0) RB_Activity_BirthdayAndCustom0.Checked = true;
            else if (ZENRARENConfig.Activity_BirthdayAndCustom == 1) RB_Activity_BirthdayAndCustom1.Checked = true;
            else RB_Activity_BirthdayAndCustom2.Checked = true;

            CB_Sys_AutoClearLog.Checked = ZENRARENConfig.Sys_AutoClearLog;
            CB_Sys_ClearLogBeforeDays.Text = ZENRARENConfig.Sys_ClearLogBeforeDays.ToString();
            TB_Sys_DBBakPath.Text = ZENRARENConfig.dataBackupPath; 
            CB_Sys_ShowZhiLuoMessage.Checked = ZENRARENConfig.Sys_ShowGarmeRixMessage;
            CB_Sys_AutoUpdate.Checked = ZENRARENConfig.Sys_AutoUpdate;

            // Any nonzero Sys_UseICCard value counts as enabled.
            zenrarenCheckBoxEnableICCard.Checked = ZENRARENConfig.Sys_UseICCard == 0 ? false : true;
            txt_ReEmailName.Text = ZENRARENConfig.Sys_ReEmailName;

            //指纹
            cbx_IsFinger.Checked = ZENRARENConfig.SysIsFinger;
            cbx_IsFingerPwd.Checked = ZENRARENConfig.SysIsFingerPwd;

            CB_Print_Auto.Checked = ZENRARENConfig.Print_AutoPrint;
            // Print types 0 to 3 map to the one-part, 58, 80 and three-part layouts; any other
            // value leaves all four buttons unchanged.
            if (ZENRARENConfig.Print_Type == 0)
            {
                radioButton_Type1.Checked = true;
            }
            else if (ZENRARENConfig.Print_Type == 1)
            {
                radioButton_Type58.Checked = true;
            }
            else if (ZENRARENConfig.Print_Type == 2)
            {
                radioButton_Type80.Checked = true;
            }
            else if (ZENRARENConfig.Print_Type == 3)
            {
                radioButton_Type3lian.Checked = true;
            }
            CB_Print_Printer.Text = ZENRARENConfig.Print_Printer;
            CB_Print_Width.Text = ZENRARENConfig.Print_GaugeWidth.ToString();
            TB_Print_Title.Text = ZENRARENConfig.Print_Title;
            // The footnote is stored as one '|'-separated string of phone, address and footer. The
            // boxes are filled only when it splits into at least three parts, so "a|b|c|d" uses
            // the first three, while "a|b" leaves all three boxes as they were.
            string[] foots = ZENRARENConfig.Print_FootNote.Split('|');
            if (foots.Length > 2)
            {
                TB_Print_Tel.Text = foots[0];
                TB_Print_Add.Text = foots[1];
                TB_Print_Foot.Text = foots[2];
            }
            TB_Print_Number.Text = ZENRARENConfig.Print_Number.ToString();
            CB_Sys_PrintBalance.Checked = ZENRARENConfig.Print_Balance;

            // Payment codes 0 to 6 each select one radio button; a code outside that range selects
            // none.
            int Order_Type = ZENRARENConfig.Order_Type;
            if (Order_Type == 0) rdoCardMoney.Checked = true;
            else if (Order_Type == 1) rdoCash.Checked = true;
            else if (Order_Type == 2) rdoCredit.Checked = true;
            else if (Order_Type == 3) rdoVoucher.Checked = true;
            else if (Order_Type == 4) rdoUnion.Checked = true;
            else if (Order_Type == 5) rdoWeChat.Checked = true;
            else if (Order_Type == 6) rdoAlipay.Checked = true;

            //手机弹出窗口
            cbPhonePopBox.Checked = ZENRARENConfig.Sys_AutoPhone;

            cbRecordAudio.Checked = ZENRARENConfig.Sys_AutoRecord;
            // SelectedIndex is set only when the combo box has items, and Sys_Recformat must be a
            // valid index into them, because setting an out-of-range index throws
            // ArgumentOutOfRangeException.
            if (comboBox1.Items.Count != 0)
            {
                comboBox1.SelectedIndex = ZENRARENConfig.Sys_Recformat;
            }
            textBox1_Sys_RecPath.Text = ZENRARENConfig.Sys_RecPath;

            // The port and baud values are strings and are written as the combo boxes' text, so
            // values that are not in the lists still appear.
            CB_G_PortBuad.Checked = ZENRARENConfig.G_PortBuad;
            CB_G_Port.Text = ZENRARENConfig.G_Port;
            CB_G_Buad.Text = ZENRARENConfig.G_Buad;
        }
        
        #endregion
    }
}
