/*
 * Shows a member card's name, balance, points, remaining count, total spending and level after it
 * is found through the embedded search control. When that control raises its selection event, the
 * handler stores the card in a field, rejects it if expiry is switched on and the expiry time has
 * passed, and otherwise copies its values into the labels. Each time the form is activated it
 * registers F2 and F3 as hotkeys with ids 1020 and 1030. ProcessHotkey sends F2 to the card box or
 * to an IC card reader window, and F3 to the member list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using ZENRARENCommonFunction;

using ZENRARENControlLibrary.ButtonEx;

using JaldaLio.Modules;
using JaldaLio.Common.HotKey;
using JaldaLio.CysaLix.Model;
using JaldaLio.ZENRARENControls;
using JaldaLio.Controls;

namespace JaldaLio.FormsMember
{
    public class frmCardCheck : KeyShortcutForm
    {
        /// <summary>
        /// Holds the card being shown. It is set to null when an expired card is rejected.
        /// </summary>
        private JaldaLio.CysaLix.Model.ModelMemCard m_modelMemberCardInfo;
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZenrarenButtonEx buttonXCancel;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private JaldaLio.Controls.ZenrarenSearchMember searchMemberControl;
        private Label label8;
        private Label label7;
        private Label label_MemPoint;
        private Label label_MemTotalMoney;
        private Label label_MemMoney;
        private Label label2;
        private Label label_MemName;
        private Label label9;
        private Label lbl_cishu;
        private Label label1;
        private Label label_MemLevel;
        private Label label3;

        public frmCardCheck()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired to the search control's selection event in InitializeComponent. Each selection
        /// replaces the card shown before.
        /// </summary>
        private void searchMemberControl_EventMemberSelected(JaldaLio.CysaLix.Model.ModelMemCard selectedMemInfo)
        {
            this.m_modelMemberCardInfo = selectedMemInfo;
            this.showMemberInfo();
        }

        private void showMemberInfo()
        {
            // Expiry is checked only when IsPast is 1. A card whose PastTime equals the current
            // time already counts as expired. On rejection the card box is emptied and the labels
            // are left as they were.
            if (this.m_modelMemberCardInfo.IsPast == 1 && this.m_modelMemberCardInfo.PastTime <= DateTime.Now)
            {
                this.m_modelMemberCardInfo = null;
                MessageBox.Show("对不起,此会员卡有效期限已过.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.searchMemberControl.CardID = "";
                return;
            }
            this.ShowSearchMemberInfo();
        }

        private void ShowSearchMemberInfo()
        {
            if (this.m_modelMemberCardInfo == null)
            {
                return;
            }
            this.searchMemberControl.CardID = (string)this.m_modelMemberCardInfo.CardID;
            this.label_MemName.Text = (string)this.m_modelMemberCardInfo.Name;
            // Amounts use two decimals, so 12.5 shows as "12.50". The level label shows the level
            // name followed by its percent in parentheses, such as "name(0.95)".
            this.label_MemMoney.Text = this.m_modelMemberCardInfo.Money.ToString("0.00");
            this.label_MemPoint.Text = this.m_modelMemberCardInfo.Point.ToString();
            this.lbl_cishu.Text = this.m_modelMemberCardInfo.OverCount.ToString();
            this.label_MemTotalMoney.Text = this.m_modelMemberCardInfo.TotalMoney.ToString("0.00");
            this.label_MemLevel.Text = (string)Program.LevelIDToName(this.m_modelMemberCardInfo.LevelID) + "(" + this.m_modelMemberCardInfo.LevelPercent.ToString("0.00") + ")";
        }

        private void frmCardCheck_Load(object sender, EventArgs e)
        {
            // Clears the designer's placeholder texts so the labels stay blank until a card is
            // selected.
            this.label_MemName.Text = "";
            this.label_MemMoney.Text = "";
            this.label_MemPoint.Text = "";
            this.lbl_cishu.Text = "";
            this.label_MemTotalMoney.Text = "";
            this.label_MemLevel.Text = "";
        }

        private void frmCardCheck_Activated(object sender, EventArgs e)
        {
            // The ids 1020 and 1030 are the values that ProcessHotkey later compares as the
            // strings "1020" and "1030".
            this.AddHotKey(this.Handle, 1020, KeyModifiers.None, Keys.F2);
            this.AddHotKey(this.Handle, 1030, KeyModifiers.None, Keys.F3);
        }

        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == "1020")
            {
                // A setting of 0 means no IC card reader is used, so F2 only focuses the typed
                // card box and selects its text.
                if ((int)ZENRARENConfig.Sys_UseICCard == 0)
                {
                    this.searchMemberControl.txtCardNumber.Focus();
                    this.searchMemberControl.txtCardNumber.SelectAll();
                    return;
                }
                // Each F2 press creates a new reader window with its own subscription to the
                // card-read event.
                ICCardMgr mgr = new ICCardMgr();
                mgr.ICCardReaded += new ICCardReadDelegateFunction(this.ic_ICCardReaded);
                mgr.Show();
                return;
            }
            if (hotKeyID == "1030")
            {
                this.searchMemberControl.ShowMemberList();
            }
        }

        /// <summary>
        /// Puts the card number that was read into the search box, then calls the control's
        /// card-input handler.
        /// </summary>
        public void ic_ICCardReaded(string cardID)
        {
            this.searchMemberControl.txtCardNumber.Text = cardID;
            this.searchMemberControl.CardInputKeyDown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cancel button carries DialogResult.Cancel, which closes the form when it is shown
        /// modally. The Load, Activated and member-selection handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label_MemLevel = new Label();
            this.buttonXCancel = new ZenrarenButtonEx();
            this.label3 = new Label();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label_MemPoint = new Label();
            this.label_MemTotalMoney = new Label();
            this.lbl_cishu = new Label();
            this.label_MemMoney = new Label();
            this.label2 = new Label();
            this.label_MemName = new Label();
            this.label1 = new Label();
            this.label9 = new Label();
            this.panelEx1.SuspendLayout();
            this.groupBox_Query.SuspendLayout();
            this.SuspendLayout();
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupBox_Query);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12f);
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(560, 223);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            this.groupBox_Query.BackColor = Color.Transparent;
            this.groupBox_Query.BorderColor = Color.Gainsboro;
            this.groupBox_Query.Controls.Add(this.label_MemLevel);
            this.groupBox_Query.Controls.Add(this.buttonXCancel);
            this.groupBox_Query.Controls.Add(this.label3);
            this.groupBox_Query.Controls.Add(this.searchMemberControl);
            this.groupBox_Query.Controls.Add(this.label8);
            this.groupBox_Query.Controls.Add(this.label7);
            this.groupBox_Query.Controls.Add(this.label_MemPoint);
            this.groupBox_Query.Controls.Add(this.label_MemTotalMoney);
            this.groupBox_Query.Controls.Add(this.lbl_cishu);
            this.groupBox_Query.Controls.Add(this.label_MemMoney);
            this.groupBox_Query.Controls.Add(this.label2);
            this.groupBox_Query.Controls.Add(this.label_MemName);
            this.groupBox_Query.Controls.Add(this.label1);
            this.groupBox_Query.Controls.Add(this.label9);
            this.groupBox_Query.Location = new Point(5, 9);
            this.groupBox_Query.Name = "groupBox_Query";
            this.groupBox_Query.Size = new Size(547, 196);
            this.groupBox_Query.TabIndex = 43;
            this.groupBox_Query.TabStop = false;
            this.groupBox_Query.Text = "查找会员";
            this.label_MemLevel.AutoSize = true;
            this.label_MemLevel.ForeColor = Color.Black;
            this.label_MemLevel.Location = new Point(93, 134);
            this.label_MemLevel.Name = "label_MemLevel";
            this.label_MemLevel.Size = new Size(131, 21);
            this.label_MemLevel.TabIndex = 1019;
            this.label_MemLevel.Text = "label_MemLevel";
            this.buttonXCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXCancel.DialogResult = DialogResult.Cancel;
            this.buttonXCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.buttonXCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.buttonXCancel.ForeColor = Color.White;
            this.buttonXCancel.ImageTextSpace = 5;
            this.buttonXCancel.Location = new Point(439, 15);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new Size(86, 40);
            this.buttonXCancel.TabIndex = 5;
            this.buttonXCancel.Text = "退出";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(19, 134);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 21);
            this.label3.TabIndex = 1018;
            this.label3.Text = "当前等级:";
            this.searchMemberControl.BackColor = Color.Transparent;
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.searchMemberControl.IsSmallControl = true;
            this.searchMemberControl.Location = new Point(13, 22);
            this.searchMemberControl.Margin = new Padding(0);
            this.searchMemberControl.MemberCardNumber = 0;
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new Padding(1);
            this.searchMemberControl.Size = new Size(323, 33);
            this.searchMemberControl.TabIndex = 1017;
            this.searchMemberControl.EventMemberSelected += new EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(258, 100);
            this.label8.Name = "label8";
            this.label8.Size = new Size(78, 21);
            this.label8.TabIndex = 1005;
            this.label8.Text = "累计消费:";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(19, 100);
            this.label7.Name = "label7";
            this.label7.Size = new Size(78, 21);
            this.label7.TabIndex = 1006;
            this.label7.Text = "当前积分:";
            this.label_MemPoint.AutoSize = true;
            this.label_MemPoint.Location = new Point(93, 100);
            this.label_MemPoint.Name = "label_MemPoint";
            this.label_MemPoint.Size = new Size(133, 21);
            this.label_MemPoint.TabIndex = 1011;
            this.label_MemPoint.Text = "label_MemPoint";
            this.label_MemTotalMoney.AutoSize = true;
            this.label_MemTotalMoney.ForeColor = Color.Red;
            this.label_MemTotalMoney.Location = new Point(332, 100);
            this.label_MemTotalMoney.Name = "label_MemTotalMoney";
            this.label_MemTotalMoney.Size = new Size(184, 21);
            this.label_MemTotalMoney.TabIndex = 1010;
            this.label_MemTotalMoney.Text = "label_MemTotalMoney";
            this.lbl_cishu.AutoSize = true;
            this.lbl_cishu.ForeColor = Color.Red;
            this.lbl_cishu.Location = new Point(332, 134);
            this.lbl_cishu.Name = "lbl_cishu";
            this.lbl_cishu.Size = new Size(140, 21);
            this.lbl_cishu.TabIndex = 1009;
            this.lbl_cishu.Text = "label_MemCount";
            this.label_MemMoney.AutoSize = true;
            this.label_MemMoney.ForeColor = Color.Red;
            this.label_MemMoney.Location = new Point(332, 67);
            this.label_MemMoney.Name = "label_MemMoney";
            this.label_MemMoney.Size = new Size(146, 21);
            this.label_MemMoney.TabIndex = 1009;
            this.label_MemMoney.Text = "label_MemMoney";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(19, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 21);
            this.label2.TabIndex = 1002;
            this.label2.Text = "会员姓名:";
            this.label_MemName.AutoSize = true;
            this.label_MemName.Location = new Point(93, 67);
            this.label_MemName.Name = "label_MemName";
            this.label_MemName.Size = new Size(139, 21);
            this.label_MemName.TabIndex = 1007;
            this.label_MemName.Text = "label_MemName";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(258, 134);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 21);
            this.label1.TabIndex = 1004;
            this.label1.Text = "剩余次数:";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(258, 67);
            this.label9.Name = "label9";
            this.label9.Size = new Size(78, 21);
            this.label9.TabIndex = 1004;
            this.label9.Text = "账户余额:";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 223);
            this.Controls.Add(this.panelEx1);
            this.Name = "frmCardCheck";
            this.Text = "会员余额查询";
            this.Activated += new EventHandler(this.frmCardCheck_Activated);
            this.Load += new EventHandler(this.frmCardCheck_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupBox_Query.ResumeLayout(false);
            this.groupBox_Query.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
