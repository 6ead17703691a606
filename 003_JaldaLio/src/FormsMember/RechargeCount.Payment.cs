/*
 * Takes payment for a count-based recharge through an external payment dialog, then records the
 * recharge. openZENRARENPayment looks up this machine's merchant, terminal and token by its MAC
 * address and opens TZXPayForm modally with a callback. That callback runs savePaymentCount, which
 * totals the five amount boxes and builds the recharge log, the count card and an optional staff
 * commission record. It stores them in CurrentItem, passes that to rechargeCountHandler and closes
 * the form. openZENRARENPayment returns false only when the payment settings are missing, and
 * otherwise true once the dialog closes, whatever happened inside it.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.FormsConsume;
using JaldaLio.Modules;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.FormsMember
{
    public partial class RechargeCount : KeyShortcutForm
    {
        private bool openZENRARENPayment(decimal payMoney)
        {
            string strMerchantNo = null;
            string strTerminalId = null;
            string strAccessToken = null;
            // The payment settings are keyed by this machine's MAC address, so each terminal needs
            // its own configured row.
            JaldaLio.CysaLix.Model.zenraren_zf_jcsj tmpZENRARENPayModel = ZENRARENPaymentManager.Instance.getJCSJModel(ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress());

            if (tmpZENRARENPayModel != null)
            {
                strMerchantNo = tmpZENRARENPayModel.v_merchant_no;
                strTerminalId = tmpZENRARENPayModel.v_terminal_id;
                strAccessToken = tmpZENRARENPayModel.v_lp_no;
            }

            // Only null counts as missing here, so a row holding empty strings still opens the
            // payment dialog.
            if (strMerchantNo == null ||
                strTerminalId == null ||
                strAccessToken == null
                )
            {
                // The warning tells the user that this payment method must be configured under
                // back-end management before it can be used.
                MessageBoxFunction.showWarningMessageBox("“星支付”是蓝海科技的第三方聚合支付功能，支持各种支付平台收款，在\"后台管理\"->\"星支付\"进行配置后才能使用，如需此功能请联系当地经销商或软件厂商进行免费开通。");
                return false;
            }

            TZXPayForm formParent = new TZXPayForm()
            {
                m_payMoney = payMoney,
                m_strMerchantNo = strMerchantNo,
                m_strTerminalId = strTerminalId,
                m_strAccessToken = strAccessToken,
                delegateTZXPayForm = new TZXPayForm.TZXPayFormDelegate(delegateZENRARENPayFormMethod),
            };
            // ShowDialog blocks until TZXPayForm closes; any recharge saving happens inside this
            // call, through the callback.
            formParent.ShowDialog();

            return true;
        }

        /// <summary>
        /// inputMoney is ignored, and savePaymentCount re-reads every amount from this form's text
        /// boxes.
        /// </summary>
        private void delegateZENRARENPayFormMethod(decimal inputMoney)
        {
            savePaymentCount();
        }

        private void delegateZENRARENReturnPayFormMethod(decimal inputMoney)
        {
        }

        /// <summary>
        /// Builds the recharge result from the form and hands it to rechargeCountHandler, then
        /// closes the form. label_info must hold an integer id and textBox_Count an integer count,
        /// or int.Parse throws before anything is handed back.
        /// </summary>
        private void savePaymentCount()
        {
            // money is the sum of the same five amounts written to payDetail below, so the total
            // and the breakdown come from the same boxes.
            decimal money = getPaymentMoney(this.textBox_cash.Text) + getPaymentMoney(this.textBox_bank.Text) + getPaymentMoney(this.textBox_wechat.Text) + getPaymentMoney(this.textBox_alipay.Text) + getPaymentMoney(this.zenrarenTextBoxExZenraren.Text);
            int singleID = 0;
            int classID = 0;
            int comboID = 0;
            if (this.radioButton_single.Checked)
            {
                LogHelper.WriteInfoLog(typeof(RechargeCount), string.Format("[单品充次]支付金额:{0} 次数:{1} {2}", money, this.textBox_Count.Text, this.label_choose.Text));
                singleID = int.Parse(this.label_info.Text);
            }
            else if (this.radioButton_class.Checked)
            {
                LogHelper.WriteInfoLog(typeof(RechargeCount), string.Format("[类别充次]支付金额:{0} 次数:{1} {2}", money, this.textBox_Count.Text, this.label_choose.Text));
                classID = int.Parse(this.label_info.Text);
            }
            else if (this.radioButton_Combo.Checked)
            {
                LogHelper.WriteInfoLog(typeof(RechargeCount), string.Format("[套餐充次]支付金额:{0} 次数:{1} {2}", money, this.textBox_Count.Text, this.label_choose.Text));
                comboID = int.Parse(this.label_info.Text);
            }
            // Any state other than single or class maps to 2, including no radio button checked,
            // in which case all three IDs stay 0. For example, with class checked, label_info "12"
            // and count "5", remark becomes "1|12|5|" followed by label_msg.
            int rechargeKind = this.radioButton_single.Checked ? 0 : (this.radioButton_class.Checked ? 1 : 2);
            string remark = rechargeKind + "|" + this.label_info.Text + "|" + this.textBox_Count.Text + "|" + this.label_msg.Text;
            // Spaced double bars are collapsed to "||" before the trimmed count is appended, e.g.
            // "note 充值次数:[5]".
            string remark2 = this.textBox_Remark2.Text.Replace("  ||  ", "||") + " 充值次数:[" + this.textBox_Count.Text.Trim() + "]";
            // Seven fixed slots. The first and sixth are always 0 and the rest are cash,
            // textBox_bank, WeChat, Alipay and zenrarenTextBoxExZenraren. With cash 50 and WeChat 30,
            // and other amounts parsing as 0, the last five slots read 50|0|30|0|0.
            string payDetail = 0d + "|" + getPaymentMoney(this.textBox_cash.Text) + "|" + getPaymentMoney(this.textBox_bank.Text) + "|" + getPaymentMoney(this.textBox_wechat.Text) + "|" + getPaymentMoney(this.textBox_alipay.Text) + "|" + 0d + "|" + getPaymentMoney(this.zenrarenTextBoxExZenraren.Text);

            JaldaLio.CysaLix.Model.ModelRechargeLog rechargeLog = new JaldaLio.CysaLix.Model.ModelRechargeLog { Type = this.rechargeType, Money = money, GiveMoney = 0m, MoneyInfo = payDetail, CountInfo = remark, CreateTime = DateTime.Now, MasterID = LoginManager.Instance.getLoginerEmployeePK(), MasterName = LoginManager.Instance.getLoginerEmployeeName(), Remark = remark2 };
            // The count is used for both TotalCount and OverCount, so the new card starts with
            // the same value in each.
            JaldaLio.CysaLix.Model.ModelCardByCount cardByCount = new JaldaLio.CysaLix.Model.ModelCardByCount { GoodsID = singleID, ClassID = classID, ComboID = comboID, Msg = this.label_msg.Text, Money = money, StartTime = DateTime.Now, EndTime = DateTime.Now, TotalCount = int.Parse(this.textBox_Count.Text), OverCount = int.Parse(this.textBox_Count.Text) };
            JaldaLio.CysaLix.Model.ModelStaffMoney staffMoney = null;

            // Index 0 is skipped, so the first list entry never produces a staff record, and none
            // is built when the config flag is off.
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney && this.cbx_StaffList.SelectedIndex > 0)
            {
                // Each list item must be a DictionaryEntry whose Value is the staff id as text, or
                // the cast or int.Parse throws.
                System.Collections.DictionaryEntry staffEntry = (System.Collections.DictionaryEntry)this.cbx_StaffList.SelectedItem;
                int staffID = int.Parse(staffEntry.Value.ToString());
                JaldaLio.CysaLix.Model.cyvanor model = new JaldaLio.CysaLix.DAL.cyvanor().GetModel(staffID);
                JaldaLio.CysaLix.Model.ModelStaffClass staffClass = new JaldaLio.CysaLix.BLL.StaffClass().GetModel(model.i_class_id);

                // The currency sign is stripped before parsing, so txtRateMoney must hold just a
                // number after that, e.g. "￥12.50" parses as 12.50. ChangeType 4 is fixed for this
                // recharge path.
                staffMoney = new JaldaLio.CysaLix.Model.ModelStaffMoney { StaffID = staffID, StaffName = model.v_name, ClassID = model.i_class_id, ClassName = staffClass.ClassName, MoneyLimit = staffClass.MoneyLimit, Money = decimal.Parse(this.txtRateMoney.Text.Replace("￥", "")), OrderCode = "", ChangeType = 4, Remark = "", CreateTime = DateTime.Now };
            }

            // An existing CurrentItem gets all three parts replaced, so a staff record from an
            // earlier save is cleared to null when none is chosen now.
            if (this.CurrentItem == null)
            {
                this.CurrentItem = new TempCountInfo(cardByCount, rechargeLog, staffMoney);
            }
            else
            {
                this.CurrentItem.CountInfo = cardByCount;
                this.CurrentItem.RecInfo = rechargeLog;
                this.CurrentItem.StaffMoneyInfo = staffMoney;
            }
            // The handler receives the item before the form closes, so it runs while the form is
            // still open.
            rechargeCountHandler(this.CurrentItem);
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released, and only on an explicit
            // dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
