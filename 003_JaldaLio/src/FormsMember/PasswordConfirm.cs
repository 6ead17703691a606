/*
 * A dialog that confirms a member's password, either typed in or proven by a fingerprint, and on a
 * match raises eventEnter(true) and closes. The stored password comes from CurrentMember when it
 * is set, otherwise it is looked up by CurrentCardID. The fingerprint check starts on a background
 * thread, and the reader manager's callbacks are marshalled onto the UI thread before they touch
 * controls. A fingerprint match loads the member record for that print and then reuses
 * VerifyUserPasswrod with bFingerprint set, so both paths share one success and failure branch.
 * Callers set CurrentCardID or CurrentMember before the form loads.
 */
using System;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common.DEncrypt;
using JaldaLio.Modules;
using System.Collections.Generic;
using System.Threading;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 密码确认
    /// </summary>
    public class PasswordConfirm : KeyShortcutForm
    {
        /// <summary>
        /// Member record for the last identified fingerprint. It is assigned just before
        /// VerifyUserPasswrod(true) reads it, and it stays null until a print has been identified.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfoByFingerprint;

        /// <summary>
        /// Card whose stored password is fetched through MemCard when CurrentMember is null.
        /// </summary>
        public string CurrentCardID;

        private ModelMemCard dk;
        /// <summary>
        /// When set, its Password and CardID take priority over CurrentCardID.
        /// </summary>
        public ModelMemCard CurrentMember
        {
            get { return dk; }
            set { dk = value; }
        }

        /// <summary>
        /// 验证事件
        /// </summary>
        public event EnterHandler eventEnter = null;

        private System.ComponentModel.IContainer components = null;

        public PasswordConfirm()
        {
            this.InitializeComponent();
        }

        private void PasswordConfirm_Load(object sender, EventArgs e)
        {
            this.Text = "密码验证";
            // Close is requested when neither identifier was supplied, but the rest of this
            // handler still runs afterwards.
            if (CurrentCardID == "" && CurrentMember == null)
            {
                MessageBox.Show("参数错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            // The fingerprint button and its hint text appear only when the system setting for
            // fingerprint passwords is on.
            this.btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFingerPwd;
            lblFingerinfo.Text = ZENRARENConfig.SysIsFingerPwd ? "输入指纹请点击【验证指纹】按钮" : "";
            textBox_Pwd.Select();
            textBox_Pwd.SelectAll();
            textBox_Pwd.Focus();
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            this.VerifyUserPasswrod(false);
        }

        /// <summary>
        /// 验证用户密码
        /// </summary>
        private void VerifyUserPasswrod(bool bFingerprint)
        {
            string dataPwd;
            if (null != this.CurrentMember)
            {
                dataPwd = this.CurrentMember.Password;
            }
            else
            {
                dataPwd = new MemCard().GetMemberPwd(this.CurrentCardID);
            }
            string verifyPwd;
            // A stored password that begins with "-" is treated as hashed, so the typed text is
            // hashed the same way before the compare. For example, with a stored value "-<hash>"
            // and input "123", the compared value is "-" + MD5("123"). Any other stored value is
            // compared with the raw text.
            if (dataPwd.IndexOf("-") != 0)
            {
                verifyPwd = this.textBox_Pwd.Text;
            }
            else
            {
                verifyPwd = "-" + DESEncrypt.MD5(this.textBox_Pwd.Text);
            }
            bool bVerified;
            if (bFingerprint)
            {
                // On the fingerprint path the typed text is ignored. It passes only when the
                // record found for the print has the card ID being confirmed and the same stored
                // password value.
                bVerified = this.m_modelMemberCardInfoByFingerprint.CardID == (null != this.CurrentMember ? this.CurrentMember.CardID : this.CurrentCardID)
                    && this.m_modelMemberCardInfoByFingerprint.Password == dataPwd;
            }
            else
            {
                bVerified = verifyPwd == dataPwd;
            }
            if (bVerified)
            {
                // With no subscriber the form simply closes.
                if (null != this.eventEnter)
                {
                    this.eventEnter(true);
                }
                this.Close();
                return;
            }
            if (bFingerprint)
            {
                // The button was disabled when the fingerprint check started, so a failed match
                // enables it again to allow a retry.
                this.btnVerifyFingerCode.Enabled = true;
                MessageBox.Show("指纹验证错误，请重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("密码输入错误，请重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.textBox_Pwd.Focus();
            this.textBox_Pwd.SelectAll();
        }

        #region  指纹验证
        /// <summary>
        /// 验证指纹
        /// </summary>
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            // The button stays disabled while a read is in progress, and a failure callback
            // enables it again.
            this.btnVerifyFingerCode.Enabled = false;
            Thread t = new Thread(new ThreadStart(this.VerifyFingerprintInformation));
            t.IsBackground = true;
            t.Start();
            if (!t.IsAlive)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 验证指纹
        /// </summary>
        private void VerifyFingerprintInformation()
        {
            // Runs on the background thread. The enrolled prints are handed to the reader manager
            // for matching, and when there are none the button is enabled again through
            // BeginInvoke without showing any message.
            List<string> fingerprints = MemberProfileManager.Instance.getFingerMemberFingerList();
            if (null != fingerprints && fingerprints.Count > 0)
            {
                FingerReaderManager.FingerprintVerification(fingerprints, this.SafeSendFingerprintVerificationCompleteToUI, this.FingerprintStartInputDelegateMethod);
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.btnVerifyFingerCode.Enabled = true; }));
            }
        }

        /// <summary>
        /// 验证指纹返回
        /// </summary>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Only calls made off the UI thread are forwarded, synchronously, to
            // FingerprintVerificationCompleteDelegate.
            if (this.InvokeRequired)
            {
                this.Invoke(new SendFingerprintVerificationCompleteToUIDelegate(this.FingerprintVerificationCompleteDelegate), new Object[] { bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore });
            }
        }

        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);

        /// <summary>
        /// 验证指纹完成
        /// </summary>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Only the length of the fingerprint data is logged, not the data itself.
            string strLog = string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, strIdentifyFingerprintBase64 != null ? strIdentifyFingerprintBase64.Length : 0, nIdentifyScore);
            LogHelper.WriteDebugLog(typeof(PasswordConfirm), strLog);

            if (bVerificationSuccess)
            {
                // If the reader reports success but gives empty print data, nothing happens and
                // the button stays disabled.
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    this.m_modelMemberCardInfoByFingerprint = MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
                    this.VerifyUserPasswrod(true);
                }
            }
            else
            {                
                this.btnVerifyFingerCode.Enabled = true;
                MessageBoxFunction.showWarningMessageBox("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
            }
        }

        /// <summary>
        /// 开始输入指纹
        /// </summary>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Forwards the device-open result to the UI thread the same way as the verification
            // callback.
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenFingerprintDeviceCompleteDelegate(this.OpenFingerprintDeviceCompleteDelegateMethod), new Object[] { openCode });
            }
        }

        /// <summary>
        /// 指纹设备是否打开
        /// </summary>
        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // On a successful open nothing is done here, and the match result arrives later
            // through the verification callback.
            if (FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess != openCode)
            {
                btnVerifyFingerCode.Enabled = true;
                MessageBoxFunction.showInfoMessageBox("指纹设备打开失败，请检查指纹设备");
                return;
            }
        }

        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);
        #endregion

        /// <summary>
        /// Disposes the designer container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lblFingerinfo = new System.Windows.Forms.Label();
            this.textBox_Pwd = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnEnter = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(299, 179);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.lblFingerinfo);
            this.panelEx1.Controls.Add(this.textBox_Pwd);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.btnVerifyFingerCode);
            this.panelEx1.Controls.Add(this.btnEnter);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(413, 245);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.BackColor = System.Drawing.Color.Transparent;
            this.lblFingerinfo.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFingerinfo.ForeColor = System.Drawing.Color.Red;
            this.lblFingerinfo.Location = new System.Drawing.Point(36, 104);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(219, 20);
            this.lblFingerinfo.TabIndex = 1024;
            this.lblFingerinfo.Text = "输入指纹请点击【验证指纹】按钮";
            // 
            // textBox_Pwd
            // 
            this.textBox_Pwd.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_Pwd.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Pwd.HasBorder = true;
            this.textBox_Pwd.ItemHeight = 0;
            this.textBox_Pwd.Location = new System.Drawing.Point(35, 63);
            this.textBox_Pwd.Name = "textBox_Pwd";
            this.textBox_Pwd.NullText = "";
            this.textBox_Pwd.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Pwd.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Pwd.PasswordChar = '*';
            this.textBox_Pwd.Size = new System.Drawing.Size(339, 29);
            this.textBox_Pwd.TabIndex = 1023;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(31, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 25);
            this.label1.TabIndex = 1022;
            this.label1.Text = "请会员输入账户密码：";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageTextSpace = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(191, 179);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(102, 40);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            this.btnVerifyFingerCode.Click += new EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEnter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnEnter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnEnter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.ImageTextSpace = 5;
            this.btnEnter.Location = new System.Drawing.Point(83, 179);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(102, 40);
            this.btnEnter.TabIndex = 5;
            this.btnEnter.Text = "确认";
            this.btnEnter.Click += btnEnter_Click;
            // 
            // PasswordConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 245);
            this.Controls.Add(this.panelEx1);
            this.Name = "PasswordConfirm";
            this.Text = "密码验证";
            this.Load += new EventHandler(this.PasswordConfirm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Its DialogResult is Cancel, so when the form is shown modally this button closes it
        /// without raising eventEnter.
        /// </summary>
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.Label lblFingerinfo;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Pwd;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnEnter;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
    }
}
