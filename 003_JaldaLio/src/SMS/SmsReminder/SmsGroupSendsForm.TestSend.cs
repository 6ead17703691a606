/*
 * Handles the form's test send and its result messages, the SMS parameter list and the content
 * character counter. The test-send button checks the content, an 11-character phone number, the
 * signature and the stored SMS credentials, then shows a spinner, disables the body panel and
 * passes one mobile number to SMSFunctionManager.SendSMSInfo. The callback runs
 * SendTestSMSInfoResultDelegate on the UI thread, which hides the spinner, re-enables the panel
 * and reports the charge and balance, or the error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZENRARENControlLibrary;
using ZENRARENControlLibrary.TextBoxEx;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class SmsGroupSendsForm : Form
    { 
        //群发短信是否成功
        private void SendGroupSMSInfoResultDelegate(bool bSuccess, bool bBatchGroupSend, SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            // The spinner and panel state is undone before the success check, so the form is
            // usable again whether the send succeeded or failed.
            this.circularProgressLoading.Visible = false;
            this.circularProgressLoading.IsRunning = false;
            this.panelExBody.Enabled = true;

            if (!bSuccess)
            {
                MessageBoxFunction.showInfoMessageBox("测试短信发送失败，失败原因为：" + sendSMSInfoResult.errmsg);
                return;
            }

            // The message takes the count, the deduction and the balance from the response fields
            // strDeductionFee, strChargebackAmount and strBalanceInquiry.
            string strGroupSmsSendResult = string.Format("群发短信【{0:0.00}】条发送成功，共扣费：{1:0.00}元，当前帐户总余额：{2:0.00}元。", sendSMSInfoResult.strDeductionFee
                                          , sendSMSInfoResult.strChargebackAmount, sendSMSInfoResult.strBalanceInquiry);
            // A per-member run reports only its last send, so it shows the balance alone.
            if (!bBatchGroupSend)
            {
                strGroupSmsSendResult = string.Format("批量群发短信已完成，当前帐户总余额：{0:0.00}元。", sendSMSInfoResult.strBalanceInquiry);
            }
            //判断是否需要提示充值
            if (sendSMSInfoResult.strBalanceInquiry != null && Convert.ToDecimal(sendSMSInfoResult.strBalanceInquiry) < 5.00m)
            {
                strGroupSmsSendResult += "请及时充值，以免耽误发送短信！";
            }
            MessageBoxFunction.showInfoMessageBox(strGroupSmsSendResult);
        }

        /// <summary>
        /// Called from SendSMSInfo as its result delegate; when InvokeRequired is true it uses
        /// Invoke to run SendTestSMSInfoResultDelegate on the UI thread with the same three
        /// arguments.
        /// </summary>
        private void SafeSendTestSMSInfoResultToUI(bool bSuccess, bool bBatchGroupSend
        , SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            if (InvokeRequired)
            {
                Invoke(new SendSMSTestSendInfoResultToUIDelegate(SendTestSMSInfoResultDelegate), bSuccess, bBatchGroupSend, sendSMSInfoResult);
                return;
            }
        }

        //短信发送是否成功
        private void SendTestSMSInfoResultDelegate(bool bSuccess, bool bBatchGroupSend, SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            string strGroupSmsSendResult = "";
            // These three lines undo the loading state that buttonXSendTest_Click sets before
            // sending.
            this.circularProgressLoading.Visible = false;
            this.circularProgressLoading.IsRunning = false;
            this.panelExBody.Enabled = true;

            if (bSuccess)
            {
                //发送成功
                strGroupSmsSendResult = string.Format("测试短信【{0:0.00}】条发送成功，扣费：{1:0.00}元，余额：{2:0.00}元。", sendSMSInfoResult.strDeductionFee
                                              , sendSMSInfoResult.strChargebackAmount, sendSMSInfoResult.strBalanceInquiry);
                //判断是否需要提示充值
                if (Convert.ToDecimal(sendSMSInfoResult.strBalanceInquiry) < 5.00m)
                {
                    strGroupSmsSendResult += "请及时充值，以免耽误发送短信！";
                }
            }
            else
            {
                MessageBoxFunction.showInfoMessageBox("测试短信发送失败，失败原因为：" + sendSMSInfoResult.errmsg);
                return;
            }

            MessageBoxFunction.showInfoMessageBox(strGroupSmsSendResult);
        }

        /****************************************** 事件处理 *******************************************/
        private void buttonXSendTest_Click(object sender, EventArgs e)
        {
            if (this.zenrarenTextBoxExSendSMSContent.Text == "")
            {
                MessageBoxFunction.showInfoMessageBox("请输入短信发送的内容，最大不要超过300个字符！");
                return;
            }
            // Any text that is not exactly 11 characters long is rejected, so a 10-digit number
            // fails here.
            if (this.zenrarenTextBoxExSendTestMobilePhone.Text == "" || this.zenrarenTextBoxExSendTestMobilePhone.Text.Length != 11)
            {
                MessageBoxFunction.showInfoMessageBox("请输入要测试发送的手机号码，并确保为11位的手机号！");
                return;
            }

            // The signature box counts as unset when it is empty or holds only the bracket pair
            // with nothing between.
            if (this.zenrarenTextBoxMessageSignatures.Text == "" || this.zenrarenTextBoxMessageSignatures.Text == "【】")
            {
                MessageBoxFunction.showInfoMessageBox("请在短信设置中设置短信签名，最大不要超过10个字符！");
                return;
            }

            // The first value is read from the account setting key and the second from the
            // password setting key; they are passed to SendSMSInfo in that order, and either being
            // null stops the send.
            string strPassWord = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_account);
            string strPassWordAccount = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_password);
            if (strPassWord == null || strPassWordAccount == null)
            {
                MessageBoxFunction.showInfoMessageBox("请在短信设置中设置并保存发送短信的帐号和密码！");
                return;
            }

            // The body panel stays disabled until the result callback re-enables it.
            this.circularProgressLoading.Visible = true;
            this.circularProgressLoading.IsRunning = true;
            this.panelExBody.Enabled = false; 
            SendSMSContactsObject sendSMSContactsObject = new SendSMSContactsObject();
            // With no member contacts, the send targets only the single trimmed test number in
            // m_listStrMobile.
            sendSMSContactsObject.m_allMemberContacts = null;
            sendSMSContactsObject.m_listStrMobile = new List<string>();
            sendSMSContactsObject.m_listStrMobile.Add(this.zenrarenTextBoxExSendTestMobilePhone.Text.Trim());


            // The signature is appended after the trimmed content without being trimmed itself.
            string strSmsContent = this.zenrarenTextBoxExSendSMSContent.Text.Trim() + this.zenrarenTextBoxMessageSignatures.Text;
            string strSmsTitle = this.zenrarenTextBoxExSendSMSTitle.Text.Trim();
            //批量群发短信
            SMSFunctionManager.SendSMSInfo(strPassWord, strPassWordAccount
                   , sendSMSContactsObject, strSmsContent, strSmsTitle, new SMSFunctionManager.SendSMSInfoResultDelegate(SafeSendTestSMSInfoResultToUI));
        }
        
        //双击短信参数自动填充内容
        private void listViewSMSParameter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.listViewSMSParameter.SelectedItems == null || this.listViewSMSParameter.SelectedItems.Count <= 0) return;
            // A null Tag casts to null, so the check on the next line ends the handler before
            // v_code is read.
            sms_cs sms_CsInfo = (sms_cs)this.listViewSMSParameter.SelectedItems[0].Tag;

            if (this.listViewSMSParameter.SelectedItems[0].Tag == null) return;
            // The parameter's v_code is added at the end of the content, not at the caret
            // position.
            string strCardWord = (this.zenrarenTextBoxExSendSMSContent.Text + sms_CsInfo.v_code);
            this.zenrarenTextBoxExSendSMSContent.Text = strCardWord;
        }

        private void zenrarenTextBoxExSendSMSContent_TextChanged(object sender, EventArgs e)
        {
            if (this.zenrarenTextBoxExSendSMSContent.Text != null)
            {
                // Shows the current length against 300, e.g. 45 characters gives "45/300"; nothing
                // here stops text beyond 300.
                this.labelSendCardWordNumber.Text = string.Format("{0}/300", this.zenrarenTextBoxExSendSMSContent.Text.Length);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called with disposing true, then
            // lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }        
}
