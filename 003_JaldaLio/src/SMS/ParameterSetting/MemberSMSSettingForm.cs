/*
 * A WinForms dialog that loads the SMS account, password and message signature from the
 * member-manager parameter settings, and lets the user query the balance, send a test message and
 * save. Each remote action follows the same path: it disables the body panel, shows the spinner
 * and calls an SMSFunctionManager method with a callback. A Safe… callback then uses Invoke to run
 * the matching …DelegateMethod, which re-enables the panel and reports the outcome. Saving first
 * asks the server about the account, and stored values change only when the account passes that
 * check. The three m_ fields hold the last stored values, so only edited keys are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Modules;

namespace JaldaLio.SMS.ParameterSetting
{
    public class MemberSMSSettingForm : Form
    {
        /// <summary>
        /// Last account value read from or written to settings; it stays null until a stored value
        /// is found, so the first save always writes the account key.
        /// </summary>
        private string m_v_member_jxt_sms_account;
        private string m_v_member_jxt_sms_password;
        /// <summary>
        /// Starts as the bare "【】" in the constructor, the same as the signature box default, so an
        /// untouched signature box is not written on save.
        /// </summary>
        private string m_v_member_jxt_sms_message_signatures;

        /// <summary>
        /// Designer component container, released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelExBody;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonXSave;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonXESC;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExSMSPassword;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExSMSAccount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExSendTestSMS;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExSMSBalance;
        private System.Windows.Forms.Label label3;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExQuerySMSBalance;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox zenrarenTextBoxTestMobileNumber;
        /// <summary>
        /// Spinner shown, together with a disabled panelExBody, while any remote request is
        /// outstanding; each result handler hides it again.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressLoading;
        private DevComponents.DotNetBar.LabelX labelX3;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox zenrarenTextBoxMessageSignatures;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Delegate types passed to Control.Invoke so the result handlers run on the UI thread;
        /// their parameter lists match the handlers they wrap.
        /// </summary>
        private delegate void QuerySMSBalanceResultToUIDelegate(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
        private delegate void QuerySMSUserInfoResultToUIDelegate(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
        private delegate void SendSMSSendInfoResultToUIDelegate(bool bSuccess, bool bBatchGroupSend, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
        
        public MemberSMSSettingForm()
        {
            InitializeComponent();                        
            m_v_member_jxt_sms_message_signatures = "【】";
        }

        /// <summary>
        /// Puts focus on the account box and fills the fields from settings. When both credentials
        /// are present it starts a balance query through PerformClick, which runs the same
        /// validation and spinner path as a real click.
        /// </summary>
        private void MemberSMSSettingForm_Load(object sender, EventArgs e)
        {
            this.zenrarenTextBoxExSMSAccount.Select();
            this.InitUIControl();
            if (string.IsNullOrEmpty(this.zenrarenTextBoxExSMSAccount.Text) ||
                string.IsNullOrEmpty(this.zenrarenTextBoxExSMSPassword.Text))
            {
                // With no stored credentials there is no automatic query, and focus stays on the
                // account box.
                return;
            }
            this.zenrarenButtonExQuerySMSBalance.PerformClick();
            this.zenrarenTextBoxTestMobileNumber.Select();            
        }

        /// <summary>
        /// 初始化UI控件的值
        /// </summary>
        private void InitUIControl()
        {
            // Reloads the settings before the reads below, so the form shows the stored values.
            MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();

            // A null result leaves both the field and the text box unchanged; a stored value that
            // is not a string would throw InvalidCastException at this cast.
            string SMSAccount = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_account);
            if (SMSAccount != null)
            {
                m_v_member_jxt_sms_account = SMSAccount;
                this.zenrarenTextBoxExSMSAccount.Text = m_v_member_jxt_sms_account;
            }

            string SMSPassword = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_password);
            if (SMSPassword != null)
            {
                m_v_member_jxt_sms_password = SMSPassword;
                this.zenrarenTextBoxExSMSPassword.Text = m_v_member_jxt_sms_password;
            }

            string SMSMessageSignatures = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_message_signatures);
            if (SMSMessageSignatures != null)
            {
                m_v_member_jxt_sms_message_signatures = SMSMessageSignatures;
                this.zenrarenTextBoxMessageSignatures.Text = m_v_member_jxt_sms_message_signatures; 
            }
        }

        /// <summary>
        /// If either credential is empty, the user may confirm and save at once, with no server
        /// check and no signature check. Otherwise the signature must be filled in, and the account
        /// is verified remotely. Saving then happens in QuerySMSUserInfoResultToUIDelegateMethod.
        /// </summary>
        private void buttonXSave_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(this.zenrarenTextBoxExSMSAccount.Text) ||
               string.IsNullOrEmpty(this.zenrarenTextBoxExSMSPassword.Text))
            {
                if(MessageBoxFunction.showVerifyInfoMessageBox("当前设置的帐号或密码为空，是否继续保存？"))
                {
                    this.SaveSMSAccountInfo();
                }
                return;
            }

            // Only an empty box or the bare default is refused: "【Shop】" passes, and so does
            // "Shop", because the brackets themselves are not checked.
            if (string.IsNullOrEmpty(this.zenrarenTextBoxMessageSignatures.Text) ||
                this.zenrarenTextBoxMessageSignatures.Text.Equals("【】"))
            {
                MessageBoxFunction.showWarningMessageBox("短信签名必须输入，并且将签名内容加在【】中");
                return;
            }
            
            this.panelExBody.Enabled = false;
            this.circularProgressLoading.Visible = true;
            this.circularProgressLoading.IsRunning = true;
            // The account is trimmed for the query but the password is not; SaveSMSAccountInfo
            // later stores the untrimmed text box values.
            SMSFunctionManager.QuerySMSUserInfo(this.zenrarenTextBoxExSMSAccount.Text.Trim(), this.zenrarenTextBoxExSMSPassword.Text, new SMSFunctionManager.QuerySMSUserInfoResultDelegate(this.SafeQuerySMSUserInfoResultToUI));
            
        }

        /// <summary>
        /// Sends one fixed test message to the typed number with the credentials now on screen,
        /// which need not be saved yet. The reply is shown by
        /// SendSMSSendInfoResultToUIDelegateMethod.
        /// </summary>
        private void zenrarenButtonExSendTestSMS_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.zenrarenTextBoxExSMSAccount.Text.Trim()) ||
                string.IsNullOrEmpty(this.zenrarenTextBoxExSMSPassword.Text))
            {
                MessageBoxFunction.showWarningMessageBox("请输入短信配置的帐号和密码！");
                return;
            }

            if(string.IsNullOrEmpty(this.zenrarenTextBoxTestMobileNumber.Text.Trim()))
            {
                MessageBoxFunction.showWarningMessageBox("请输入要测试的手机号码，请确保输入正确！");
                return;
            }

            this.panelExBody.Enabled = false;
            this.circularProgressLoading.Visible = true;
            this.circularProgressLoading.IsRunning = true;

            SendSMSContactsObject sendSMSContactsObject = new SendSMSContactsObject();
            // No member list is attached; the contact object carries just the single typed number.
            sendSMSContactsObject.m_allMemberContacts = null;
            sendSMSContactsObject.m_listStrMobile = new List<string>();
            sendSMSContactsObject.m_listStrMobile.Add(this.zenrarenTextBoxTestMobileNumber.Text.Trim());

            #region
            SMSFunctionManager.SendSMSInfo(this.zenrarenTextBoxExSMSAccount.Text, 
                                            this.zenrarenTextBoxExSMSPassword.Text,
                                            sendSMSContactsObject,
                                            "欢迎您使用天之星软件，这是一条通过软件发送的短信，您收到表明系统的短信帐号和密码配置成功，请您放心使用。【天之星软件】", 
                                            "测试短信",
                                            new SMSFunctionManager.SendSMSInfoResultDelegate(this.SafeSendSMSSendInfoResultToUI));
            #endregion                
        }

        /// <summary>
        /// 线程通知发送短信方法的返回信息
        /// </summary>
        /// <param name="bSuccess"></param>
        private void SafeSendSMSSendInfoResultToUI(bool bSuccess, bool bBatchGroupSend, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SendSMSSendInfoResultToUIDelegate(this.SendSMSSendInfoResultToUIDelegateMethod), new object[] { bSuccess, bBatchGroupSend, sendSMSInfoResult });
            }
        }

        /// <summary>
        /// 线程执行发送短信的UI控件状态更改函数
        /// </summary>
        /// <param name="bSuccess"></param>
        private void SendSMSSendInfoResultToUIDelegateMethod(bool bSuccess, bool bBatchGroupSend, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            // The panel and spinner are reset before the result is checked, so the form is usable
            // again on both success and failure.
            this.panelExBody.Enabled = true;
            this.circularProgressLoading.Visible = false;
            this.circularProgressLoading.IsRunning = false;

            if (bSuccess) 
            {
                // strBalanceInquiry is a string, so the "0.00" format is ignored and the text is
                // shown as received: "12.5" stays "12.5".
                this.zenrarenTextBoxExSMSBalance.Text = string.Format("{0:0.00}", sendSMSInfoResult.strBalanceInquiry);

                // All three values are strings, so the {n:0.00} specifiers do not change them.
                string strMessage = string.Format("测试短信【{0:0.00}】条发送成功，扣费：{1:0.00}元，余额：{2:0.00}元。",
                                                    sendSMSInfoResult.strDeductionFee, sendSMSInfoResult.strChargebackAmount, sendSMSInfoResult.strBalanceInquiry);

                // The reminder is added at or below 5.00: "4.80" adds it and "5.01" does not. Text
                // that is not numeric makes decimal.Parse throw a FormatException here.
                if(decimal.Parse(sendSMSInfoResult.strBalanceInquiry) <= (decimal)5.00)
                {
                    strMessage = strMessage + "请及时充值，以免耽误发送短信！";
                }
                MessageBoxFunction.showInfoMessageBox(strMessage);
            }
            else
            {
                MessageBoxFunction.showInfoMessageBox("测试短信发送失败，失败原因为：" + sendSMSInfoResult.errmsg);
            }
        }

        /// <summary>
        /// 查询短信余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zenrarenButtonExQuerySMSBalance_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(this.zenrarenTextBoxExSMSAccount.Text.Trim())||
               string.IsNullOrEmpty(this.zenrarenTextBoxExSMSPassword.Text))
            {
                MessageBoxFunction.showWarningMessageBox("请输入短信配置的帐号和密码！");
                return;
            }

            this.panelExBody.Enabled = false;
            this.circularProgressLoading.Visible = true;
            this.circularProgressLoading.IsRunning = true;

            SMSFunctionManager.QuerySMSBalance(this.zenrarenTextBoxExSMSAccount.Text.Trim(), 
                                                this.zenrarenTextBoxExSMSPassword.Text,
                                                new SMSFunctionManager.QuerySMSBalanceResultDelegate(this.SafeQuerySMSBalanceResultToUI));            
        }

        /// <summary>
        /// 安全地线程异步 查询短信余额的返回
        /// </summary>
        /// <param name="bSuccess"></param>
        /// <param name="sendSMSInfoResult"></param>
        private void SafeQuerySMSBalanceResultToUI(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            // When called from a thread other than the form's, the result is marshalled onto the
            // UI thread with a blocking Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new QuerySMSBalanceResultToUIDelegate(this.QuerySMSBalanceResultToUIDelegateMethod), new object[] { bSuccess, sendSMSInfoResult });
            }
        }

        /// <summary>
        /// 安全地线程异步 查询短信余额的返回
        /// </summary>
        /// <param name="bSuccess"></param>
        /// <param name="sendSMSInfoResult"></param>
        private void QuerySMSBalanceResultToUIDelegateMethod(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            this.panelExBody.Enabled = true;
            this.circularProgressLoading.Visible = false;
            this.circularProgressLoading.IsRunning = false;

            if (bSuccess)
            {
                // Unlike the test-send handler, this parses to decimal first, so "12.5" is shown
                // as "12.50".
                this.zenrarenTextBoxExSMSBalance.Text = string.Format("{0:0.00}", decimal.Parse(sendSMSInfoResult.strBalanceInquiry));                
            }
            else
            {
                MessageBoxFunction.showInfoMessageBox("短信余额查询失败，原因为：" + sendSMSInfoResult.errmsg);
                // Returning here keeps the success message below from appearing after a failure.
                return;
            }
            MessageBoxFunction.showInfoMessageBox(string.Format("短信余额查询成功，余额为：{0:0.00}元", decimal.Parse(sendSMSInfoResult.strBalanceInquiry)));
        }

        /// <summary>
        /// 安全地线程异步 保存短信设置的返回
        /// </summary>
        /// <param name="bSuccess"></param>
        /// <param name="sendSMSInfoResult"></param>
        private void SafeQuerySMSUserInfoResultToUI(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new QuerySMSUserInfoResultToUIDelegate(this.QuerySMSUserInfoResultToUIDelegateMethod), new object[] { bSuccess, sendSMSInfoResult });
            }
        }

        /// <summary>
        /// 安全地线程异步 保存短信设置的返回
        /// </summary>
        /// <param name="bSuccess"></param>
        /// <param name="sendSMSInfoResult"></param>
        private void QuerySMSUserInfoResultToUIDelegateMethod(bool bSuccess, JaldaLio.SMS.SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            // Handles the answer to the save-time account check. Only a successful reply whose
            // strAffiliatedDealer equals SMSFunctionManager.ZENRAREN_JXT_SMS_ACCOUNT saves the
            // settings and closes the form.
            this.panelExBody.Enabled = true;
            this.circularProgressLoading.Visible = false;
            this.circularProgressLoading.IsRunning = false;

            string strMessage = string.Empty;
            if (bSuccess)
            {
                if (sendSMSInfoResult.strAffiliatedDealer == SMSFunctionManager.ZENRAREN_JXT_SMS_ACCOUNT)
                {
                    strMessage = "短信帐号保存成功！";
                    SaveSMSAccountInfo();
                    MessageBoxFunction.showInfoMessageBox(strMessage);
                    this.Close();
                    return;
                }
                else
                {
                    // A valid account with a different dealer is not saved, and the form stays
                    // open so the user can change it.
                    strMessage = "短信帐号保存失败，请检查是否为天之星软件开通的帐号，或联系天之星软件厂商！";
                }
            }
            else
            {
                // A request failure shows the server's errmsg and saves nothing.
                MessageBoxFunction.showInfoMessageBox("短信帐号保存失败，原因为：" + sendSMSInfoResult.errmsg + "\r\n请联系代理商或天之星软件厂商确认！");
                return;
            }
            MessageBoxFunction.showInfoMessageBox(strMessage);
        }

        /// <summary>
        /// 保存到软件服务端
        /// </summary>
        private void SaveSMSAccountInfo()
        {
            // Reads the current text box values without trimming. Each value is compared with its
            // cached m_ field, and only keys that differ are written. After a write the cache is
            // updated so a repeat save skips that key: if only the password was edited, exactly
            // one key is written.
            string strCurrentSMSAccountText = this.zenrarenTextBoxExSMSAccount.Text;
            string strCurrentSMSPasswordText = this.zenrarenTextBoxExSMSPassword.Text;
            string strCurrentSMSMessageSignaturesText = this.zenrarenTextBoxMessageSignatures.Text;

            if (!strCurrentSMSAccountText.Equals(this.m_v_member_jxt_sms_account))
            {
                MemberManagerParameterSetting.SetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_account, strCurrentSMSAccountText);
                this.m_v_member_jxt_sms_account = strCurrentSMSAccountText;                
            }
            if (!strCurrentSMSPasswordText.Equals(this.m_v_member_jxt_sms_password))
            {
                MemberManagerParameterSetting.SetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_password, strCurrentSMSPasswordText);
                this.m_v_member_jxt_sms_password = strCurrentSMSPasswordText;                
            }
            if(!strCurrentSMSMessageSignaturesText.Equals(this.m_v_member_jxt_sms_message_signatures))
            {
                MemberManagerParameterSetting.SetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_message_signatures, strCurrentSMSMessageSignaturesText);
                this.m_v_member_jxt_sms_message_signatures = strCurrentSMSMessageSignaturesText;
            }
        }

        /// <summary>
        /// Releases the designer components, then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Load event and the Click handlers of the save, test-send
        /// and balance buttons; the exit button has DialogResult.Cancel and is the form's
        /// CancelButton, so Esc closes the dialog. The spinner starts hidden and the balance box is
        /// read-only with "0.00". The signature box holds at most 10 characters, brackets included,
        /// and starts as "【】".
        /// </summary>
        private void InitializeComponent()
        {
            this.panelExBody = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zenrarenTextBoxMessageSignatures = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.circularProgressLoading = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.zenrarenTextBoxTestMobileNumber = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox();
            this.zenrarenButtonExQuerySMSBalance = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenTextBoxExSMSBalance = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.zenrarenButtonExSendTestSMS = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.zenrarenTextBoxExSMSPassword = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.zenrarenTextBoxExSMSAccount = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonXSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonXESC = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelExBody.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBody.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelExBody.Controls.Add(this.labelX3);
            this.panelExBody.Controls.Add(this.groupBox1);
            this.panelExBody.Controls.Add(this.buttonXSave);
            this.panelExBody.Controls.Add(this.buttonXESC);
            this.panelExBody.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExBody.Location = new System.Drawing.Point(0, 0);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(504, 342);
            this.panelExBody.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBody.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelExBody.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelExBody.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExBody.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBody.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBody.Style.GradientAngle = 90;
            this.panelExBody.TabIndex = 2;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.Color.DarkRed;
            this.labelX3.Location = new System.Drawing.Point(12, 291);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(280, 40);
            this.labelX3.TabIndex = 41;
            this.labelX3.Text = "注：短信配置的帐号密码请联系您的经销商获取。";
            this.labelX3.WordWrap = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.zenrarenTextBoxMessageSignatures);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.circularProgressLoading);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxTestMobileNumber);
            this.groupBox1.Controls.Add(this.zenrarenButtonExQuerySMSBalance);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExSMSBalance);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.zenrarenButtonExSendTestSMS);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExSMSPassword);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExSMSAccount);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 272);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "短信配置参数";
            // 
            // zenrarenTextBoxMessageSignatures
            // 
            this.zenrarenTextBoxMessageSignatures.AllInputType = ZENRARENControlLibrary.TextBoxEx.InputType.String;
            this.zenrarenTextBoxMessageSignatures.BackColor = System.Drawing.Color.White;
            this.zenrarenTextBoxMessageSignatures.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxMessageSignatures.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenTextBoxMessageSignatures.IconPadding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.zenrarenTextBoxMessageSignatures.LeftIcon = null;
            this.zenrarenTextBoxMessageSignatures.Lines = new string[] { "【】" };
            this.zenrarenTextBoxMessageSignatures.Location = new System.Drawing.Point(153, 232);
            this.zenrarenTextBoxMessageSignatures.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenTextBoxMessageSignatures.MaxLength = 10;
            this.zenrarenTextBoxMessageSignatures.Multiline = false;
            this.zenrarenTextBoxMessageSignatures.Name = "zenrarenTextBoxMessageSignatures";
            this.zenrarenTextBoxMessageSignatures.NullText = "";
            this.zenrarenTextBoxMessageSignatures.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxMessageSignatures.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxMessageSignatures.PasswordChar = '\0';
            this.zenrarenTextBoxMessageSignatures.ReadOnly = false;
            this.zenrarenTextBoxMessageSignatures.RightIcon = null;
            this.zenrarenTextBoxMessageSignatures.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.zenrarenTextBoxMessageSignatures.SelectedText = "";
            this.zenrarenTextBoxMessageSignatures.SelectionLength = 0;
            this.zenrarenTextBoxMessageSignatures.SelectionStart = 0;
            this.zenrarenTextBoxMessageSignatures.Size = new System.Drawing.Size(158, 29);
            this.zenrarenTextBoxMessageSignatures.TabIndex = 62;
            this.zenrarenTextBoxMessageSignatures.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.zenrarenTextBoxMessageSignatures.TextValue = "【】";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(313, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(173, 20);
            this.label5.TabIndex = 63;
            this.label5.Text = "(请将签名内容加在【】中)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(57, 235);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.label4.TabIndex = 63;
            this.label4.Text = "短信签名：";
            // 
            // circularProgressLoading
            // 
            this.circularProgressLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularProgressLoading.BackgroundStyle.BackgroundImageAlpha = ((byte)(64));
            this.circularProgressLoading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressLoading.FocusCuesEnabled = false;
            this.circularProgressLoading.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.circularProgressLoading.Location = new System.Drawing.Point(195, 91);
            this.circularProgressLoading.Name = "circularProgressLoading";
            this.circularProgressLoading.PieBorderDark = System.Drawing.Color.White;
            this.circularProgressLoading.ProgressColor = System.Drawing.Color.FromArgb(40, 131, 207);
            this.circularProgressLoading.ProgressTextColor = System.Drawing.Color.White;
            this.circularProgressLoading.Size = new System.Drawing.Size(90, 90);
            this.circularProgressLoading.SpokeBorderDark = System.Drawing.Color.White;
            this.circularProgressLoading.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressLoading.TabIndex = 61;
            this.circularProgressLoading.Value = 100;
            this.circularProgressLoading.Visible = false;
            // 
            // zenrarenTextBoxTestMobileNumber
            // 
            this.zenrarenTextBoxTestMobileNumber.AllInputType = ZENRARENControlLibrary.TextBoxEx.InputType.Number;
            this.zenrarenTextBoxTestMobileNumber.BackColor = System.Drawing.Color.White;
            this.zenrarenTextBoxTestMobileNumber.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxTestMobileNumber.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenTextBoxTestMobileNumber.IconPadding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.zenrarenTextBoxTestMobileNumber.LeftIcon = null;
            this.zenrarenTextBoxTestMobileNumber.Lines = new string[0];
            this.zenrarenTextBoxTestMobileNumber.Location = new System.Drawing.Point(153, 134);
            this.zenrarenTextBoxTestMobileNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenTextBoxTestMobileNumber.MaxLength = 15;
            this.zenrarenTextBoxTestMobileNumber.Multiline = false;
            this.zenrarenTextBoxTestMobileNumber.Name = "zenrarenTextBoxTestMobileNumber";
            this.zenrarenTextBoxTestMobileNumber.NullText = "手机号码";
            this.zenrarenTextBoxTestMobileNumber.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxTestMobileNumber.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxTestMobileNumber.PasswordChar = '\0';
            this.zenrarenTextBoxTestMobileNumber.ReadOnly = false;
            this.zenrarenTextBoxTestMobileNumber.RightIcon = null;
            this.zenrarenTextBoxTestMobileNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.zenrarenTextBoxTestMobileNumber.SelectedText = "";
            this.zenrarenTextBoxTestMobileNumber.SelectionLength = 0;
            this.zenrarenTextBoxTestMobileNumber.SelectionStart = 0;
            this.zenrarenTextBoxTestMobileNumber.Size = new System.Drawing.Size(158, 29);
            this.zenrarenTextBoxTestMobileNumber.TabIndex = 3;
            this.zenrarenTextBoxTestMobileNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.zenrarenTextBoxTestMobileNumber.TextValue = "";
            // 
            // zenrarenButtonExQuerySMSBalance
            // 
            this.zenrarenButtonExQuerySMSBalance.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExQuerySMSBalance.AutoSize = true;
            this.zenrarenButtonExQuerySMSBalance.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.zenrarenButtonExQuerySMSBalance.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.zenrarenButtonExQuerySMSBalance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenButtonExQuerySMSBalance.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExQuerySMSBalance.ImageTextSpace = 5;
            this.zenrarenButtonExQuerySMSBalance.Location = new System.Drawing.Point(317, 178);
            this.zenrarenButtonExQuerySMSBalance.Name = "zenrarenButtonExQuerySMSBalance";
            this.zenrarenButtonExQuerySMSBalance.Size = new System.Drawing.Size(116, 36);
            this.zenrarenButtonExQuerySMSBalance.TabIndex = 5;
            this.zenrarenButtonExQuerySMSBalance.Text = "查询最新余额";
            this.zenrarenButtonExQuerySMSBalance.Click += new System.EventHandler(this.zenrarenButtonExQuerySMSBalance_Click);
            // 
            // zenrarenTextBoxExSMSBalance
            // 
            this.zenrarenTextBoxExSMSBalance.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExSMSBalance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenTextBoxExSMSBalance.HasBorder = true;
            this.zenrarenTextBoxExSMSBalance.ItemHeight = 0;
            this.zenrarenTextBoxExSMSBalance.Location = new System.Drawing.Point(153, 183);
            this.zenrarenTextBoxExSMSBalance.MaxLength = 15;
            this.zenrarenTextBoxExSMSBalance.Name = "zenrarenTextBoxExSMSBalance";
            this.zenrarenTextBoxExSMSBalance.NullText = "";
            this.zenrarenTextBoxExSMSBalance.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExSMSBalance.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxExSMSBalance.ReadOnly = true;
            this.zenrarenTextBoxExSMSBalance.Size = new System.Drawing.Size(158, 29);
            this.zenrarenTextBoxExSMSBalance.TabIndex = 22;
            this.zenrarenTextBoxExSMSBalance.Text = "0.00";
            this.zenrarenTextBoxExSMSBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(57, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 23;
            this.label3.Text = "剩余金额：";
            // 
            // zenrarenButtonExSendTestSMS
            // 
            this.zenrarenButtonExSendTestSMS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExSendTestSMS.AutoSize = true;
            this.zenrarenButtonExSendTestSMS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.zenrarenButtonExSendTestSMS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.zenrarenButtonExSendTestSMS.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenButtonExSendTestSMS.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExSendTestSMS.ImageTextSpace = 5;
            this.zenrarenButtonExSendTestSMS.Location = new System.Drawing.Point(317, 127);
            this.zenrarenButtonExSendTestSMS.Name = "zenrarenButtonExSendTestSMS";
            this.zenrarenButtonExSendTestSMS.Size = new System.Drawing.Size(116, 36);
            this.zenrarenButtonExSendTestSMS.TabIndex = 4;
            this.zenrarenButtonExSendTestSMS.Text = "发送测试短信";
            this.zenrarenButtonExSendTestSMS.Click += new System.EventHandler(this.zenrarenButtonExSendTestSMS_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(41, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 21);
            this.label2.TabIndex = 20;
            this.label2.Text = "测试手机号：";
            // 
            // zenrarenTextBoxExSMSPassword
            // 
            this.zenrarenTextBoxExSMSPassword.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExSMSPassword.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenTextBoxExSMSPassword.HasBorder = true;
            this.zenrarenTextBoxExSMSPassword.ItemHeight = 0;
            this.zenrarenTextBoxExSMSPassword.Location = new System.Drawing.Point(153, 85);
            this.zenrarenTextBoxExSMSPassword.MaxLength = 20;
            this.zenrarenTextBoxExSMSPassword.Name = "zenrarenTextBoxExSMSPassword";
            this.zenrarenTextBoxExSMSPassword.NullText = "";
            this.zenrarenTextBoxExSMSPassword.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExSMSPassword.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxExSMSPassword.PasswordChar = '*';
            this.zenrarenTextBoxExSMSPassword.Size = new System.Drawing.Size(158, 29);
            this.zenrarenTextBoxExSMSPassword.TabIndex = 2;
            this.zenrarenTextBoxExSMSPassword.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(25, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 18;
            this.label1.Text = "短信配置密码：";
            // 
            // zenrarenTextBoxExSMSAccount
            // 
            this.zenrarenTextBoxExSMSAccount.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExSMSAccount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenTextBoxExSMSAccount.HasBorder = true;
            this.zenrarenTextBoxExSMSAccount.ItemHeight = 0;
            this.zenrarenTextBoxExSMSAccount.Location = new System.Drawing.Point(153, 36);
            this.zenrarenTextBoxExSMSAccount.MaxLength = 20;
            this.zenrarenTextBoxExSMSAccount.Name = "zenrarenTextBoxExSMSAccount";
            this.zenrarenTextBoxExSMSAccount.NullText = "";
            this.zenrarenTextBoxExSMSAccount.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExSMSAccount.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxExSMSAccount.Size = new System.Drawing.Size(158, 29);
            this.zenrarenTextBoxExSMSAccount.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Location = new System.Drawing.Point(25, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 21);
            this.label6.TabIndex = 16;
            this.label6.Text = "短信配置帐号：";
            // 
            // buttonXSave
            // 
            this.buttonXSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonXSave.ForeColor = System.Drawing.Color.White;
            this.buttonXSave.ImageTextSpace = 5;
            this.buttonXSave.Location = new System.Drawing.Point(314, 291);
            this.buttonXSave.Name = "buttonXSave";
            this.buttonXSave.Size = new System.Drawing.Size(86, 40);
            this.buttonXSave.TabIndex = 6;
            this.buttonXSave.Text = "保存";
            this.buttonXSave.Click += new System.EventHandler(this.buttonXSave_Click);
            // 
            // buttonXESC
            // 
            this.buttonXESC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXESC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXESC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXESC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXESC.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonXESC.ForeColor = System.Drawing.Color.White;
            this.buttonXESC.ImageTextSpace = 5;
            this.buttonXESC.Location = new System.Drawing.Point(406, 291);
            this.buttonXESC.Name = "buttonXESC";
            this.buttonXESC.Size = new System.Drawing.Size(86, 40);
            this.buttonXESC.TabIndex = 7;
            this.buttonXESC.Text = "退出";
            // 
            // MemberSMSSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonXESC;
            this.ClientSize = new System.Drawing.Size(504, 342);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemberSMSSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员发送短信设置";
            this.Load += new System.EventHandler(this.MemberSMSSettingForm_Load);
            this.panelExBody.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
