/*
 * Lets an operator choose a member card and add points to it or subtract points from it. A card
 * can be chosen in four ways: a preset card ID read on Load, the search control's selection event,
 * an IC card read through a hotkey, or a fingerprint match. Each path stores the card in
 * m_modelMemberCardInfo and calls showMemberInfo, which rejects expired cards and fills the
 * labels. Button_Save_Click then validates the input, asks for confirmation and calls
 * MemCard.PointChange. On success it reloads the card, passes it to Program.UpdateMemberLevel and
 * writes a point log and an operation log. After any attempt it clears the selection. Fingerprint
 * verification runs on a background thread, and its callbacks are marshalled back to the UI thread
 * with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Controls;
using JaldaLio.Common;
using JaldaLio.Modules;
using ZENRARENCommonFunction.Log;
using JaldaLio.ZENRARENControls;
using System.Threading;

namespace JaldaLio.FormsMember
{
    public class PointModify : KeyShortcutForm
    {
        /// <summary>
        /// Optional card ID set by the caller before the form loads; it is read only in
        /// PointModify_Load, and an empty value starts the form in search mode.
        /// </summary>
        public string m_strCurrentCardID;
        /// <summary>
        /// The currently selected card; null means no member is chosen. Save refuses to run while
        /// it is null, and it is reset to null after every save attempt and whenever an expired
        /// card is rejected.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        /// <summary>
        /// Signature used with Control.Invoke to bring the fingerprint verification result from the
        /// worker thread onto the UI thread.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);
        /// <summary>
        /// Signature used with Control.Invoke to bring the fingerprint device open result onto the
        /// UI thread.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);
        #region 初始化

        public PointModify()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件

        private void PointModify_Load(object sender, EventArgs e)
        {
            // The fingerprint button and its prompt appear only when fingerprint support is
            // enabled in configuration.
            btnVerifyFingerCode.Visible = Modules.ZENRARENConfig.SysIsFinger;
            lblFingerinfo.Text = (Modules.ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "");
            if (!string.IsNullOrEmpty(m_strCurrentCardID))
            {
                MemCard memCardBll = new MemCard();
                // When no card matches the preset ID, the model stays null and nothing is shown.
                m_modelMemberCardInfo = (ModelMemCard)memCardBll.GetModel(m_strCurrentCardID);

                if (m_modelMemberCardInfo != null)
                {
                    showMemberInfo();
                }
            }
            else
            {
                // With no preset card, focus goes to the search box and the designer placeholder
                // texts are blanked.
                searchMemberControl.Select();
                ClearFormLabel();
            }
        }

        /// <summary>
        /// Resets every member label and both input boxes; the point box becomes empty rather than
        /// the designer default of "0".
        /// </summary>
        public void ClearFormLabel()
        {
            lblFingerinfo.Text = (Modules.ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "");
            label_MemLevel.Text = "";
            label_MemPoint.Text = "";
            label_MemMoney.Text = "";
            label_MemTotalMoney.Text = "";
            label_MemName.Text = "";
            textBox_Remark.Text = "";
            textBox_Point.Text = "";
        }

        private void ShowSearchMemberInfo()
        {            
            if (m_modelMemberCardInfo != null)
            {
                searchMemberControl.CardID = m_modelMemberCardInfo.CardID;
                label_MemName.Text = m_modelMemberCardInfo.Name;
                label_MemMoney.Text = m_modelMemberCardInfo.Money.ToString("0.00");
                label_MemPoint.Text = m_modelMemberCardInfo.Point.ToString();
                label_MemTotalMoney.Text = m_modelMemberCardInfo.TotalMoney.ToString("0.00");
                // The level shows as name plus the percent to two decimals; for example, a
                // LevelPercent of 0.9 renders as "(0.90)".
                label_MemLevel.Text = Program.LevelIDToName(m_modelMemberCardInfo.LevelID) + "(" + m_modelMemberCardInfo.LevelPercent.ToString("0.00") + ")";
            }
        }
        

        /// <summary>
        /// 确定按钮事件
        /// </summary>    
        private void Button_Save_Click(object sender, EventArgs e)
        {
            // 0 means add points and 1 means subtract, as chosen by the rdoAdd radio button.
            int nYesNo;
            decimal decPoint;
            string strRe = "";

            // Accepts one or more digits only, so signs, decimals and spaces are all rejected.
            strRe = "^\\d+$";

            if (m_modelMemberCardInfo == null)
            {
                MessageBox.Show("请输入会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox_Point.SelectAll();
                textBox_Point.Focus();
                return;
            }

            // Any state other than Normal blocks the change; every non-Locked state is reported
            // with the second label.
            if (m_modelMemberCardInfo.State != CardState.Normal)
            {
                string strState;

                if (m_modelMemberCardInfo.State == CardState.Locked)
                {
                    strState = "锁定";
                }
                else
                {
                    strState = "挂失";
                }

                MessageBox.Show("当前会员状态为:" + strState + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (textBox_Point.Text == "" || textBox_Point.Text == "0")
            {
                MessageBox.Show("请输入你要变动的积分!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox_Point.SelectAll();
                textBox_Point.Focus();
                return;
            }

            // The regex runs on the untrimmed text, so an entry such as " 30" fails here even
            // though the parse below trims.
            if (!System.Text.RegularExpressions.Regex.IsMatch(textBox_Point.Text, strRe))
            {
                MessageBox.Show("对不起!只能输入数字.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox_Point.SelectAll();
                textBox_Point.Focus();
                return;
            }

            // Int32.Parse cannot overflow here because textBox_Point has MaxLength 8, so the
            // largest value is 99,999,999.
            if (Int32.Parse(textBox_Point.Text) < 0)
            {
                MessageBox.Show("请输入正确数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox_Point.SelectAll();
                textBox_Point.Focus();
                return;
            }

            if (this.rdoAdd.Checked)
            {
                nYesNo = 0;
            }
            else
            {
                nYesNo = 1;
            }

            decPoint = decimal.Parse(textBox_Point.Text.Trim());

            if (nYesNo == 1)
            {                
                // Example: with a balance of 50, a request of 80 gives -30 and is refused, while a
                // request of 50 leaves 0 and is allowed.
                if (m_modelMemberCardInfo.Point - int.Parse(textBox_Point.Text) < 0)
                {
                    MessageBox.Show("对不起!该会员积分不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Answering No returns before any data changes and keeps the current member selected.
            if (MessageBox.Show("您确定要执行该操作么?", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            MemCard memberBll = new MemCard();
            if (memberBll.PointChange(m_modelMemberCardInfo, nYesNo, decPoint))
            {
                MessageBox.Show("操作成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The card is reloaded by ID so the level update and both logs see the balance
                // after the change.
                m_modelMemberCardInfo = memberBll.GetModel(m_modelMemberCardInfo.ID);
                Program.UpdateMemberLevel(1, m_modelMemberCardInfo);
                /***************** 增减积分日志*********************/
                if (nYesNo == 0)
                {
                    strRe = "增加积分";
                    // strRe now holds the operation name for the system log; an added amount is
                    // logged as a positive value.
                    new PointLog().Add(new ModelPointLog(m_modelMemberCardInfo.CardID, m_modelMemberCardInfo.Name, decPoint, PointLogType.MasterChangePoint, "手动进行增加积分,积分变动:" + decPoint + "备注:" + textBox_Remark.Text.Trim(), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), "", m_modelMemberCardInfo.CardID));
                }
                else
                {
                    strRe = "减少积分";
                    // A subtracted amount is logged negated, so removing 30 records -30, while the
                    // message text still shows 30.
                    new PointLog().Add(new ModelPointLog(m_modelMemberCardInfo.CardID, m_modelMemberCardInfo.Name, decPoint * -1, PointLogType.MasterChangePoint, "手动进行减去积分,积分变动:" + decPoint + "备注:" + textBox_Remark.Text.Trim(), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), "", m_modelMemberCardInfo.CardID));
                }

                // Example: adding 30 with remark "x" produces a log line of the form
                // "会员卡号：<card>，增加积分30分  x".
                SystemLogManager.writeOperationLog(strRe, ManagerType.ManagerMember, string.Format("会员卡号：{0}，" + strRe + "{1}分  {2}", m_modelMemberCardInfo.CardID, decPoint, textBox_Remark.Text));
                /***************** 增减积分日志*********************/
            }
            else
            {
                MessageBox.Show("操作失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Runs after both success and failure, so the next operation must select a member
            // again.
            m_modelMemberCardInfo = null;
            searchMemberControl.CardID = "";
            searchMemberControl.Focus();
            searchMemberControl.Select();
            ClearFormLabel();
        }

        /// <summary>
        /// The string IDs match the numeric IDs registered in PointModify_Activated: "20" is F5
        /// (save), "1020" is F2 (card input) and "1030" is F3 (member list).
        /// </summary>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == null)
            {
                return;
            }

            if (hotKeyID == "20")
            {
                // Button_Save_Click ignores its sender and args, so passing null is harmless.
                Button_Save_Click(null, null);
            }
            else if (hotKeyID == "1020")
            {                
                if (Modules.ZENRARENConfig.Sys_UseICCard != 0)
                {                    
                    // A new reader window is created and subscribed on each key press; the card
                    // number it reads comes back through OnICCardReaded.
                    ICCardMgr iccard = new ICCardMgr();
                    iccard.ICCardReaded += new ICCardReadDelegateFunction(OnICCardReaded);
                    iccard.Show();
                }
                else
                {
                    // Without an IC card reader, F2 just moves focus to the card number box.
                    searchMemberControl.txtCardNumber.Focus();
                    searchMemberControl.txtCardNumber.SelectAll();
                }
            }
            else if (hotKeyID == "1030")
            {
                searchMemberControl.ShowMemberList();
            }
        }

        /// <summary>
        /// Puts the read card number into the search box and hands it to the search control's
        /// card-input handling, as if it had been typed.
        /// </summary>
        private void OnICCardReaded(string strCardNumber)
        {
            searchMemberControl.txtCardNumber.Text = strCardNumber;
            searchMemberControl.CardInputKeyDown();
        }

        private void PointModify_Activated(object sender, EventArgs e)
        {
            // The hotkeys are registered each time the form is activated, under the handle of this
            // form.
            AddHotKey(this.Handle, 20, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
            AddHotKey(this.Handle, 1020, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
            AddHotKey(this.Handle, 1030, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F3);
        }


        /// <summary>
        /// A member picked in the search control replaces the current card, which then goes through
        /// the expiry check in showMemberInfo.
        /// </summary>
        private void searchMemberControl_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            m_modelMemberCardInfo = selectedMemInfo;
            showMemberInfo();
        }

        #endregion

        #region 数据处理
        /// <summary>
        /// 显示会员详细信息
        /// </summary>
        private void showMemberInfo()
        {
            // Expiry is checked only when IsPast is 1. A PastTime equal to the current time
            // already counts as expired.
            if (m_modelMemberCardInfo.IsPast == 1)
            {
                if (m_modelMemberCardInfo.PastTime <= DateTime.Now)
                {
                    m_modelMemberCardInfo = null;
                    MessageBox.Show("对不起,此会员卡有效期限已过,无法进行加减积分.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    searchMemberControl.CardID = "";
                    return;
                }
            }

            // Inputs are cleared before a new member is shown, so an amount typed for a previous
            // member does not carry over.
            textBox_Point.Text = "";
            textBox_Remark.Text = "";
            ShowSearchMemberInfo();
            textBox_Point.Focus();
        }

        #endregion        

        /// <summary>
        /// 验证指纹信息
        /// </summary>
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {          
            // The button stays disabled until a callback re-enables it, either on a verification
            // result or on a device open failure.
            btnVerifyFingerCode.Enabled = false;
            Thread thread = new Thread(VerifyFingerprintInformation);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.IsAlive)
            {
                System.Threading.Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Runs on the background thread and loads the enrolled fingerprint templates. Verification
        /// starts only when the list is non-null and non-empty, and it reports back through the two
        /// callbacks below.
        /// </summary>
        private void VerifyFingerprintInformation()
        {
            List<string> FingerprintBase64List = ((MemberProfileManager)MemberProfileManager.Instance).getFingerMemberFingerList();
            if (FingerprintBase64List == null)
            {
                return;
            }
            if (FingerprintBase64List.Count > 0)
            {
                FingerReaderManager.FingerprintVerification(FingerprintBase64List, SafeSendFingerprintVerificationCompleteToUI, FingerprintStartInputDelegateMethod);
            }
        }

        /// <summary>
        /// Forwards the result to the UI thread only when called off that thread.
        /// </summary>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate), new object[] { bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore});
            }
        }


        /// <summary>
        /// Logs the template's length rather than its content, then looks the member up by the
        /// matched template when verification succeeded.
        /// </summary>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            btnVerifyFingerCode.Enabled = true;
            string strLogInfo = string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, (strIdentifyFingerprintBase64 == null ? 0 : strIdentifyFingerprintBase64.Length), nIdentifyScore);
            LogHelper.WriteDebugLog(typeof(PointModify), strLogInfo);
            if (!bVerificationSuccess)
            {
                MessageBoxFunction.showWarningMessageBox("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
            }
            else
            {
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    m_modelMemberCardInfo = (ModelMemCard)MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
                    showMemberInfo();
                }
            }
        }

        /// <summary>
        /// Device open callback from the fingerprint reader, forwarded to the UI thread only when
        /// called off that thread.
        /// </summary>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), new object[] { openCode });
            }
        }

        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Only a failed open re-enables the button. On success the button stays disabled while
            // it waits for the verification result.
            if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                btnVerifyFingerCode.Enabled = true;
                MessageBoxFunction.showInfoMessageBox("指纹设备打开失败，请检查指纹设备");
            }
        }


        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolStripMenuItem_CopyOrderCode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CancelGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_His = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ChangeNum = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.Button_Save = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.lblFingerinfo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_MemPoint = new System.Windows.Forms.Label();
            this.label_MemTotalMoney = new System.Windows.Forms.Label();
            this.label_MemMoney = new System.Windows.Forms.Label();
            this.label_MemLevel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_MemName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.myGroupBox4 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.rdoSmail = new System.Windows.Forms.RadioButton();
            this.rdoAdd = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Remark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.textBox_Point = new JaldaLio.ZENRARENControls.ZENRARENNumberTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.contextMenuStrip_His.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupBox_Query.SuspendLayout();
            this.myGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripMenuItem_CopyOrderCode
            // 
            this.ToolStripMenuItem_CopyOrderCode.Name = "ToolStripMenuItem_CopyOrderCode";
            this.ToolStripMenuItem_CopyOrderCode.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_CopyOrderCode.Text = "复制订单号";
            // 
            // ToolStripMenuItem_CancelGoods
            // 
            this.ToolStripMenuItem_CancelGoods.Name = "ToolStripMenuItem_CancelGoods";
            this.ToolStripMenuItem_CancelGoods.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_CancelGoods.Text = "将此产品退货";
            // 
            // contextMenuStrip_His
            // 
            this.contextMenuStrip_His.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_CancelGoods,
            this.ToolStripMenuItem_CopyOrderCode});
            this.contextMenuStrip_His.Name = "contextMenuStrip_His";
            this.contextMenuStrip_His.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Delete.Text = "删除此项目";
            // 
            // ToolStripMenuItem_ChangeNum
            // 
            this.ToolStripMenuItem_ChangeNum.Name = "ToolStripMenuItem_ChangeNum";
            this.ToolStripMenuItem_ChangeNum.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_ChangeNum.Text = "修改退货数量";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ChangeNum,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.Button_Save);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Controls.Add(this.groupBox_Query);
            this.panelEx1.Controls.Add(this.myGroupBox4);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(703, 430);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // Button_Save
            // 
            this.Button_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Button_Save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.Button_Save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.Button_Save.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Button_Save.ForeColor = System.Drawing.Color.White;
            this.Button_Save.ImageTextSpace = 5;
            this.Button_Save.Location = new System.Drawing.Point(471, 374);
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.Size = new System.Drawing.Size(102, 40);
            this.Button_Save.TabIndex = 5;
            this.Button_Save.Text = "确定";
            this.Button_Save.Click += new System.EventHandler(this.Button_Save_Click);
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
            this.buttonX1.Location = new System.Drawing.Point(581, 374);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // groupBox_Query
            // 
            this.groupBox_Query.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Query.BorderColor = System.Drawing.Color.Gainsboro;
            this.groupBox_Query.Controls.Add(this.searchMemberControl);
            this.groupBox_Query.Controls.Add(this.btnVerifyFingerCode);
            this.groupBox_Query.Controls.Add(this.lblFingerinfo);
            this.groupBox_Query.Controls.Add(this.label8);
            this.groupBox_Query.Controls.Add(this.label7);
            this.groupBox_Query.Controls.Add(this.label_MemPoint);
            this.groupBox_Query.Controls.Add(this.label_MemTotalMoney);
            this.groupBox_Query.Controls.Add(this.label_MemMoney);
            this.groupBox_Query.Controls.Add(this.label_MemLevel);
            this.groupBox_Query.Controls.Add(this.label2);
            this.groupBox_Query.Controls.Add(this.label_MemName);
            this.groupBox_Query.Controls.Add(this.label3);
            this.groupBox_Query.Controls.Add(this.label9);
            this.groupBox_Query.Location = new System.Drawing.Point(13, 12);
            this.groupBox_Query.Name = "groupBox_Query";
            this.groupBox_Query.Size = new System.Drawing.Size(677, 133);
            this.groupBox_Query.TabIndex = 42;
            this.groupBox_Query.TabStop = false;
            this.groupBox_Query.Text = "查找会员";
            // 
            // searchMemberControl
            // 
            this.searchMemberControl.BackColor = System.Drawing.Color.Transparent;
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMemberControl.IsSmallControl = true;
            this.searchMemberControl.Location = new System.Drawing.Point(13, 22);
            this.searchMemberControl.Margin = new System.Windows.Forms.Padding(0);
            this.searchMemberControl.MemberCardNumber = 0;
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new System.Windows.Forms.Padding(1);
            this.searchMemberControl.Size = new System.Drawing.Size(315, 33);
            this.searchMemberControl.TabIndex = 1017;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageTextSpace = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(458, 21);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(86, 34);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            this.btnVerifyFingerCode.Click += new System.EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Location = new System.Drawing.Point(331, 29);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(121, 20);
            this.lblFingerinfo.TabIndex = 1016;
            this.lblFingerinfo.Text = "输入指纹请点击：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(432, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 1005;
            this.label8.Text = "累计消费:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 1006;
            this.label7.Text = "当前积分:";
            // 
            // label_MemPoint
            // 
            this.label_MemPoint.AutoSize = true;
            this.label_MemPoint.Location = new System.Drawing.Point(93, 100);
            this.label_MemPoint.Name = "label_MemPoint";
            this.label_MemPoint.Size = new System.Drawing.Size(119, 20);
            this.label_MemPoint.TabIndex = 1011;
            this.label_MemPoint.Text = "label_MemPoint";
            // 
            // label_MemTotalMoney
            // 
            this.label_MemTotalMoney.AutoSize = true;
            this.label_MemTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemTotalMoney.Location = new System.Drawing.Point(506, 100);
            this.label_MemTotalMoney.Name = "label_MemTotalMoney";
            this.label_MemTotalMoney.Size = new System.Drawing.Size(164, 20);
            this.label_MemTotalMoney.TabIndex = 1010;
            this.label_MemTotalMoney.Text = "label_MemTotalMoney";
            // 
            // label_MemMoney
            // 
            this.label_MemMoney.AutoSize = true;
            this.label_MemMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemMoney.Location = new System.Drawing.Point(296, 67);
            this.label_MemMoney.Name = "label_MemMoney";
            this.label_MemMoney.Size = new System.Drawing.Size(130, 20);
            this.label_MemMoney.TabIndex = 1009;
            this.label_MemMoney.Text = "label_MemMoney";
            // 
            // label_MemLevel
            // 
            this.label_MemLevel.AutoSize = true;
            this.label_MemLevel.ForeColor = System.Drawing.Color.Black;
            this.label_MemLevel.Location = new System.Drawing.Point(296, 100);
            this.label_MemLevel.Name = "label_MemLevel";
            this.label_MemLevel.Size = new System.Drawing.Size(117, 20);
            this.label_MemLevel.TabIndex = 1008;
            this.label_MemLevel.Text = "label_MemLevel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 1002;
            this.label2.Text = "会员姓名:";
            // 
            // label_MemName
            // 
            this.label_MemName.AutoSize = true;
            this.label_MemName.Location = new System.Drawing.Point(93, 67);
            this.label_MemName.Name = "label_MemName";
            this.label_MemName.Size = new System.Drawing.Size(123, 20);
            this.label_MemName.TabIndex = 1007;
            this.label_MemName.Text = "label_MemName";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 1003;
            this.label3.Text = "当前等级:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(222, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 1004;
            this.label9.Text = "账户余额:";
            // 
            // myGroupBox4
            // 
            this.myGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox4.BorderColor = System.Drawing.Color.Gainsboro;
            this.myGroupBox4.Controls.Add(this.rdoSmail);
            this.myGroupBox4.Controls.Add(this.rdoAdd);
            this.myGroupBox4.Controls.Add(this.label1);
            this.myGroupBox4.Controls.Add(this.label10);
            this.myGroupBox4.Controls.Add(this.textBox_Remark);
            this.myGroupBox4.Controls.Add(this.textBox_Point);
            this.myGroupBox4.Controls.Add(this.label16);
            this.myGroupBox4.Location = new System.Drawing.Point(13, 151);
            this.myGroupBox4.Name = "myGroupBox4";
            this.myGroupBox4.Size = new System.Drawing.Size(677, 177);
            this.myGroupBox4.TabIndex = 41;
            this.myGroupBox4.TabStop = false;
            this.myGroupBox4.Text = "积分信息";
            // 
            // rdoSmail
            // 
            this.rdoSmail.AutoSize = true;
            this.rdoSmail.Location = new System.Drawing.Point(218, 24);
            this.rdoSmail.Name = "rdoSmail";
            this.rdoSmail.Size = new System.Drawing.Size(83, 24);
            this.rdoSmail.TabIndex = 16;
            this.rdoSmail.Text = "减少积分";
            this.rdoSmail.UseVisualStyleBackColor = true;
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Checked = true;
            this.rdoAdd.Location = new System.Drawing.Point(123, 24);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.Size = new System.Drawing.Size(83, 24);
            this.rdoAdd.TabIndex = 15;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "增加积分";
            this.rdoAdd.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "操作类型：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "备注信息：";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_Remark.HasBorder = true;
            this.textBox_Remark.ItemHeight = 0;
            this.textBox_Remark.Location = new System.Drawing.Point(123, 97);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.NullText = "";
            this.textBox_Remark.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Remark.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Remark.Size = new System.Drawing.Size(492, 74);
            this.textBox_Remark.TabIndex = 12;
            // 
            // textBox_Point
            // 
            this.textBox_Point.Location = new System.Drawing.Point(123, 55);
            this.textBox_Point.MaxLength = 8;
            this.textBox_Point.Name = "textBox_Point";
            this.textBox_Point.Size = new System.Drawing.Size(186, 26);
            this.textBox_Point.TabIndex = 11;
            this.textBox_Point.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(107, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "变动积分数量：";
            // 
            // PointModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 430);
            this.Controls.Add(this.panelEx1);
            this.Name = "PointModify";
            this.Text = "会员加、减积分";
            this.Activated += new System.EventHandler(this.PointModify_Activated);
            this.Load += new System.EventHandler(this.PointModify_Load);
            this.contextMenuStrip_His.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.groupBox_Query.ResumeLayout(false);
            this.groupBox_Query.PerformLayout();
            this.myGroupBox4.ResumeLayout(false);
            this.myGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container owned by this form for designer components such as the context menus, and
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.Label lblFingerinfo;
        
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_MemPoint;
        private System.Windows.Forms.Label label_MemTotalMoney;
        private System.Windows.Forms.Label label_MemMoney;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_MemName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CopyOrderCode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CancelGoods;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_His;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChangeNum;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.RadioButton rdoSmail;
        private System.Windows.Forms.RadioButton rdoAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Remark;
        /// <summary>
        /// Point amount input; its MaxLength of 8 is what keeps Int32.Parse in Button_Save_Click
        /// within range.
        /// </summary>
        private JaldaLio.ZENRARENControls.ZENRARENNumberTextBox textBox_Point;
        private System.Windows.Forms.Label label16;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox myGroupBox4;
        private System.Windows.Forms.Label label3;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx Button_Save;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        /// <summary>
        /// Member search control that raises EventMemberSelected and receives the card number from
        /// hotkeys and the IC reader.
        /// </summary>
        private ZenrarenSearchMember searchMemberControl;
    }
}
