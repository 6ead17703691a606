/*
 * Handles the payment and printing side of the member top-up form, plus the input handlers for the
 * amount and gift boxes. Once payment amounts arrive, RechargePayResultEvent builds and saves a
 * recharge log. If the save succeeds, it records staff commission, writes an operation log, may
 * extend the card's expiry, notifies listeners, may send an SMS, then prints. The print methods
 * read the shared fields m_modelMemberCardInfo, m_modelRechargeLog, m_eRechargeType and
 * m_countInfoList, so they depend on the event having filled them first. The money boxes add and
 * strip a "￥" prefix, and every conversion removes it before parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.SystemManager;
using JaldaLio.SMS;
using DevComponents.DotNetBar;

using FastReport;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员充值界面
    /// </summary>
    public partial class RechargeMoney : KeyShortcutForm
    {
        /// <summary>
        /// 获取充值方式信息
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public string GetRechargeTypeInfo(JaldaLio.Common.RechargeType Type)
        {
            // Enum values not listed below fall through and return this empty string, so callers
            // get a blank label rather than an error.
            string strType = "";
            switch (Type)
            {
                case JaldaLio.Common.RechargeType.RechargeCash:
                    strType = "现金";
                    break;
                case JaldaLio.Common.RechargeType.RechargeBank:
                    strType = "银联";
                    break;
                case JaldaLio.Common.RechargeType.RechargeUnion:
                    strType = "联合";
                    break;
                case JaldaLio.Common.RechargeType.RechangeWchat:
                    strType = "微信";
                    break;
                case JaldaLio.Common.RechargeType.RechargeTzxpay:
                    strType = "星支付";
                    break;
                case JaldaLio.Common.RechargeType.RechargeAlipay:
                    strType = "支付宝";
                    break;
            }
            return strType;
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void PrintOrder()
        {
            // The recharge group's visibility picks the receipt kind, and each kind is gated by
            // its own checkbox; when the group is hidden, the count-card path is used.
            if (groupBox_Recharge.Visible)
            {
                if (CB_PrintMoney.Checked)
                {
                    PrintRecharge();
                }
            }
            else if (CB_PrintCount.Checked)
            {
                PrintCount();
            }
        }

        /// <summary>
        /// 打印充值单
        /// </summary>
        private void PrintRecharge()
        {
            ModelMemCard meminfo = m_modelMemberCardInfo;
            ModelRechargeLog rechargelog = m_modelRechargeLog;
            string typeinfo = GetRechargeTypeInfo(m_eRechargeType);
            // When Print_Type is 3 the FastReport template is filled; any other value goes to the
            // POS printer.
            if (ZENRARENConfig.Print_Type == 3)
            {//小票
                OrderPrint_Three(rechargelog, typeinfo, meminfo);
            }
            else//其他直接POS打印
                new PrintPOS().RechargeMoneyPrint(m_modelMemberCardInfo, rechargelog, typeinfo);
        }

        /// <summary>
        /// 三联打印
        /// </summary>
        /// <param name="rechargelog"></param>
        /// <param name="typeinfo"></param>
        /// <param name="meminfo"></param>
        public void OrderPrint_Three(ModelRechargeLog rechargelog, string typeinfo, ModelMemCard meminfo)
        {
            // Any failure while loading, filling or printing the report is caught and only written
            // to the error log, so the saved recharge is unaffected.
            try
            {
                var frm = new Report();
                frm.Load(ZENRARENConfig.ThreeReportPath);
                frm.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title);
                frm.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote);
                frm.SetParameterValue("MasterName", LoginManager.Instance.getLoginerEmployeeName());
                frm.SetParameterValue("CreateTime", rechargelog.CreateTime);
                frm.SetParameterValue("RMoney", rechargelog.Money);
                frm.SetParameterValue("GiveMoney", rechargelog.GiveMoney);
                // The total is derived here rather than stored, e.g. Money 100 and GiveMoney 20
                // print as 120.
                frm.SetParameterValue("TotalMoney", rechargelog.Money + rechargelog.GiveMoney);
                frm.SetParameterValue("TypeInfo", typeinfo);
                frm.SetParameterValue("RCode", rechargelog.ReCode);
                frm.SetParameterValue("CardID", meminfo.CardID);
                frm.SetParameterValue("MemName", meminfo.Name);
                // Balance and points come from the card passed in, which the payment event reloads
                // just before printing.
                frm.SetParameterValue("MemMoney", meminfo.Money);
                frm.SetParameterValue("MemPoint", meminfo.Point);
                // An empty remark prints as the word for "none"; a null remark does not equal ""
                // and is passed through unchanged.
                frm.SetParameterValue("Remark", rechargelog.Remark == "" ? "无" : rechargelog.Remark);
                frm.Prepare();
                frm.Print();
            }
            catch (Exception)
            {
                ErrorLog.Add("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
            }
        }
        /// <summary>
        /// 打印套餐次卡信息
        /// </summary>
        private void PrintCount()
        {
            ModelMemCard meminfo = m_modelMemberCardInfo;
            List<TempCountInfo> countinfolist = m_countInfoList;
            // With Print_Type 3 nothing is printed for count cards; only the POS path prints them.
            if (ZENRARENConfig.Print_Type != 3)
            {//其他直接POS打印
                new PrintPOS().RechargeCountPrint(meminfo, countinfolist);
            }
        }
        #region 窗体事件
        /// <summary>
        /// 充值结果事件返回值
        /// </summary>
        /// <param name="rechargeType"></param>
        /// <param name="payCard">卡值</param>
        /// <param name="payCash">现金</param>
        /// <param name="payBank">银行</param>
        /// <param name="payWeChat">微信</param>
        /// <param name="aliPay">支付宝</param>
        /// <param name="dChangeMoney">变更</param>
        /// <param name="zenrarenPay">额度</param>
        private void RechargePayResultEvent(RechargeType rechargeType, decimal payCard, decimal payCash, decimal payBank, decimal payWeChat, decimal aliPay, decimal dChangeMoney, decimal zenrarenPay)
        {
            // Kept in the field so PrintRecharge can label the receipt later.
            m_eRechargeType = rechargeType;
            // The seven amounts are joined in this fixed order into MoneyInfo, e.g. a cash-only
            // payment of 100 gives 0|100|0|0|0|0|0 when the other values are zero.
            string sPayNumber = String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}", payCard, payCash, payBank, payWeChat, aliPay, dChangeMoney, zenrarenPay);
            // "HH" is the 24-hour clock and "ff" adds hundredths of a second, e.g. 3:04:05.67 PM
            // on the 9th of March 2024 gives CZ24030915040567.
            string rCode = "CZ" + DateTime.Now.ToString("yyMMddHHmmssff");
            // Built from the raw box text, so any "￥" prefix appears in the memo as typed.
            string memo = String.Format("充值金额:{0} 赠送金额:{1}", textBox_Money.Text, textBox_GiveMoney.Text);
            // Member ID, card and name are read back from form labels, and both amounts strip the
            // "￥" prefix that the Leave handler adds before converting.
            m_modelRechargeLog = new ModelRechargeLog { MemID = DataConvert.CInt(label_ID.Text),
                CardID = label_CardID.Text,
                MemName = label_Name.Text,
                Type = rechargeType,
                Money = DataConvert.CDecimal(textBox_Money.Text.Replace("￥", "")),
                MoneyInfo = sPayNumber,
                CountInfo = "",
                MasterID = LoginManager.Instance.getLoginerEmployeePK(),
                MasterName = LoginManager.Instance.getLoginerEmployeeName(),
                Remark = memo + "  " + textBox_Remark1.Text,
                CreateTime = DateTime.Now,
                ReCode = rCode,
                GiveMoney = DataConvert.CDecimal(textBox_GiveMoney.Text.Replace("￥", "")) };

            // Everything in this branch runs only when the log is saved; on failure, commission,
            // SMS and printing are skipped but the form still closes.
            if (new CysaLix.BLL.Recharge().Add(m_modelRechargeLog))
            {
                // m_pendingRecInfo is written under the RecInfo key of the config section only
                // after a successful save.
                new INIFile().IniWriteValue("config", "RecInfo", m_pendingRecInfo);
                if (ZENRARENConfig.Order_AllowStaffMoney && cbx_StaffList.Items.Count > 0)
                {//员工业绩
                    // The cast expects each staff list item to be a DictionaryEntry whose Value
                    // holds the staff ID.
                    DictionaryEntry staffItem = (DictionaryEntry)cbx_StaffList.SelectedItem;
                    int staffID = DataConvert.CInt(staffItem.Value.ToString());//工号
                    JaldaLio.CysaLix.Model.cyvanor model = new JaldaLio.CysaLix.DAL.cyvanor().GetModel(staffID);
                    // An unknown staff ID produces no commission record and no message.
                    if (model != null)
                    {
                        CysaLix.Model.ModelStaffClass stf = new JaldaLio.CysaLix.BLL.StaffClass().GetModel(model.i_class_id);
                        // The commission amount is taken as shown in txtRateMoney, not computed
                        // here, and OrderCode ties it to this recharge's rCode.
                        ModelStaffMoney mm = new ModelStaffMoney { StaffID = staffID,
                            StaffName = model.v_name,
                            ClassID = model.i_class_id,
                            ClassName = stf.ClassName,
                            MoneyLimit = stf.MoneyLimit,
                            Money = DataConvert.CDecimal(txtRateMoney.Text.Replace("￥", "")),
                            OrderCode = rCode, ChangeType = 3, Remark = "会员[" + label_Name.Text + "],充值[" + textBox_Money.Text + "]获得提成", CreateTime = DateTime.Now };
                        new JaldaLio.CysaLix.BLL.StaffMoney().Add(mm);
                    }
                }

                SystemLogManager.writeOperationLog("会员充值", ManagerType.ManagerMember, String.Format("会员：{0}，支付方式：{1}", label_Name.Text, GetRechargeTypeInfo(rechargeType)));
                MessageBox.Show("会员充值成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //修改会员的有效期
                DateTime Pasttime = DateTime.Now.AddYears(+1);
                // The new expiry of one year from now is written only when this setting is on;
                // single quotes in the card ID are doubled so they do not end the SQL literal.
                if (ZENRARENConfig.Sys_RechargeTime)
                {
                    string sql = "update hy_gl_zl set pasttime='" + Pasttime + "' where cardid='" + (m_modelMemberCardInfo.CardID ?? "").Replace("'", "''") + "'";
                    CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(sql);
                }

                // Listeners are told only after the database writes, so a refreshed list sees the
                // new balance.
                if (MemListRefresh != null)
                {
                    MemListRefresh();
                }
                if (RechargeSuccessEvent != null)
                {
                    RechargeSuccessEvent(this, EventArgs.Empty);
                }

                if (ZENRARENConfig.isSendSMS)
                {//发送信息
                    if (cbx_SmsRechargeMoney.Checked)
                    {
                        // The card is reloaded by CardID so the SMS template works from the
                        // updated record; an empty template result sends nothing.
                        m_modelMemberCardInfo = new CysaLix.BLL.MemCard().GetModel(m_modelMemberCardInfo.CardID);
                        string smsContent = SMSTemplateFunction.GetSMSContentForTemplate(m_modelMemberCardInfo, m_modelRechargeLog.Money, 2);
                        if (smsContent != "")
                        {
                            SMSFunctionManager.SendSMSToClient(smsContent, "5", "商品消费", m_modelMemberCardInfo.Mobile);
                        }
                    }
                }

                // Printing comes last; the card is reloaded so the receipt shows the balance after
                // the top-up.
                m_modelMemberCardInfo = new CysaLix.BLL.MemCard().GetModel(m_modelMemberCardInfo.ID);
                // The recharge log in m_modelRechargeLog and the reloaded card are what
                // PrintRecharge reads.
                PrintOrder();
            }
            else
            {
                // The failure log appends the memo, so the attempted amounts are kept.
                SystemLogManager.writeOperationLog("会员充值", ManagerType.ManagerMember, string.Format("失败，卡号：{0}，姓名：{1}", label_CardID.Text, label_Name.Text) + memo);
                MessageBox.Show("充值失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Reached in both branches, so the form closes whether or not the save succeeded.
            Close();
        }
        /// <summary>
        /// 输入框获得焦点时,赋值为空
        /// </summary>
        private void textBox_Money_Enter(object sender, EventArgs e)
        {
            TextBox textBoxTemp = (TextBox)sender;
            // Only the exact placeholder is cleared; a formatted value such as ￥12.00 stays for
            // editing.
            if (textBoxTemp.Text == "0.00")
            {
                textBoxTemp.Text = "";
            }
        }
        /// <summary>
        /// 回车跳转到赠送金额
        /// </summary>
        private void textBox_Money_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key code 13 is Enter, which moves on to the gift amount.
            if (e.KeyValue == 13)
            {
                textBox_GiveMoney.Focus();
            }
        }
        /// <summary>
        /// 全角数字转换为半角数字
        /// </summary>
        private void textBox_Money_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 65296 to 65305 are the full-width digits; subtracting 65248 maps them to ASCII, e.g.
            // full-width 5 (65301) becomes 53, which is '5'.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)//全角数字
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }
        /// <summary>
        /// 输入框失去焦点时 赋值为0.00
        /// </summary>
        private void textBox_Money_Leave(object sender, EventArgs e)
        {
            TextBox textBoxTemp = (TextBox)sender;
            decimal result;
            // Non-numeric text and zero both reset to "0.00" without a prefix, while other values
            // get "￥" and two decimals, e.g. 12.5 becomes ￥12.50 and 0.5 becomes ￥.50, because the
            // format has no integer digit.
            if (!decimal.TryParse(textBoxTemp.Text.Replace("￥", ""), out result))
            {
                textBoxTemp.Text = "0.00";
            }
            else if (result != 0)
            {
                textBoxTemp.Text = "￥" + result.ToString(".00");
            }
            else
            {
                textBoxTemp.Text = "0.00";
            }
            // The sender is cast rather than named, so each box wired to this handler refreshes
            // the total when it loses focus.
            GetTotalRechargeMoney();
        }
        /// <summary>
        /// 被用来获得金额总和
        /// </summary>
        public void GetTotalRechargeMoney()
        {
            decimal textBox_MoneyCount = DataConvert.CDecimal(textBox_Money.Text.Replace("￥", ""));
            decimal textBox_GiveMoneyCount = DataConvert.CDecimal(textBox_GiveMoney.Text.Replace("￥", ""));
            // The sum is shown without the prefix, e.g. ￥100.00 plus ￥20.00 shows 120.00.
            label_AllMoney.Text = (textBox_MoneyCount + textBox_GiveMoneyCount).ToString("0.00");
        }
        /// <summary>
        /// 如果充值金额发生变化
        /// </summary>
        private void textBox_Money_TextChanged(object sender, EventArgs e)
        {
            // A lone minus sign disables activities and locks the gift box; otherwise activities
            // are enabled, and the gift box is locked when activities exist but is never unlocked
            // here.
            if (textBox_Money.Text == "-")
            {
                ComboBox_Activity.Enabled = false;
                textBox_GiveMoney.ReadOnly = true;
            }
            else
            {
                ComboBox_Activity.Enabled = true;
                if (ComboBox_Activity.Items.Count != 0)
                {
                    textBox_GiveMoney.ReadOnly = true;
                }
            }
            // Runs on every text change, including the lone minus case, after the activity and
            // gift-box states are set.
            CalcRechargeSend(1);
        }
        private void textBox_GiveMoney_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on to the remark box, continuing the chain that starts in the money box.
            if (e.KeyValue == 13)
            {
                textBox_Remark1.Focus();
            }
        }
        #endregion
    }
}
