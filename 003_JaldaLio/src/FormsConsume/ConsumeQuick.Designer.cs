using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeQuick
    {
        public ConsumeQuick()
        {
            this.CurrentCardID = "";
            this.expenseTime = "";
            this.m_consumeTime = DateTime.Now;
            InitializeComponent();
        }

        /// <summary>Places a control of the form at (x, y) with the given text.</summary>
        private T Put<T>(Control parent, T control, string name, string text, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, 23);
            parent.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx { Name = "panelEx1", Dock = DockStyle.Fill };
            this.groupBox_Query = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "groupBox_Query", "会员信息", 8, 8, 584);
            this.groupBox_Query.Height = 170;
            this.searchMemberControl = Put(this.groupBox_Query, new JaldaLio.Controls.ZenrarenSearchMember(), "searchMemberControl", "", 10, 20, 400);
            this.searchMemberControl.Height = 40;
            this.myMemberPhoto = Put(this.groupBox_Query, new JaldaLio.Controls.MemberPhoto(), "myMemberPhoto", "", 460, 20, 110);
            this.myMemberPhoto.Height = 130;
            this.checkBox_NoMember = Put(this.groupBox_Query, new CheckBox(), "checkBox_NoMember", "散客", 410, 20, 50);
            this.lblFingerinfo = Put(this.groupBox_Query, new Label(), "lblFingerinfo", "", 10, 64, 120);
            this.btnVerifyFingerCode = Put(this.groupBox_Query, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnVerifyFingerCode", "指纹", 130, 62, 60);
            this.label1 = Put(this.groupBox_Query, new Label(), "label1", "姓名:", 10, 90, 60);
            this.label_MemName = Put(this.groupBox_Query, new Label(), "label_MemName", "", 70, 90, 140);
            this.label2 = Put(this.groupBox_Query, new Label(), "label2", "等级:", 220, 90, 60);
            this.label_MemLevel = Put(this.groupBox_Query, new Label(), "label_MemLevel", "", 280, 90, 170);
            this.label3 = Put(this.groupBox_Query, new Label(), "label3", "余额:", 10, 115, 60);
            this.label_MemMoney = Put(this.groupBox_Query, new Label(), "label_MemMoney", "", 70, 115, 140);
            this.label7 = Put(this.groupBox_Query, new Label(), "label7", "积分:", 220, 115, 60);
            this.labPoint = Put(this.groupBox_Query, new Label(), "labPoint", "", 280, 115, 170);
            this.label8 = Put(this.groupBox_Query, new Label(), "label8", "累计消费:", 10, 140, 60);
            this.labTotalMoney = Put(this.groupBox_Query, new Label(), "labTotalMoney", "", 70, 140, 140);
            this.label9 = Put(this.groupBox_Query, new Label(), "label9", "时间:", 220, 140, 60);
            this.label_CurrentTime = Put(this.groupBox_Query, new Label(), "label_CurrentTime", "", 280, 140, 170);

            this.label21 = Put(this.panelEx1, new Label(), "label21", "消费金额:", 10, 190, 80);
            this.TextBox_PointMoney1 = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox(), "TextBox_PointMoney1", "", 90, 188, 150);
            this.label22 = Put(this.panelEx1, new Label(), "label22", "元", 245, 190, 30);
            this.label23 = Put(this.panelEx1, new Label(), "label23", "应付金额:", 290, 190, 80);
            this.TextBox_PointMoney2 = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox(), "TextBox_PointMoney2", "", 370, 188, 150);
            this.label24 = Put(this.panelEx1, new Label(), "label24", "元", 525, 190, 30);
            this.label25 = Put(this.panelEx1, new Label(), "label25", "获得积分:", 10, 220, 80);
            this.TextBox_PointPoint = Put(this.panelEx1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "TextBox_PointPoint", "0", 90, 218, 150);
            this.label27 = Put(this.panelEx1, new Label(), "label27", "备注:", 290, 220, 80);
            this.txt_Beizhu = Put(this.panelEx1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "txt_Beizhu", "", 370, 218, 210);
            this.label28 = Put(this.panelEx1, new Label(), "label28", "", 10, 250, 10);
            this.lblPromptTime = Put(this.panelEx1, new Label(), "lblPromptTime", "计时消费", 10, 250, 80);
            this.lblTime = Put(this.panelEx1, new Label(), "lblTime", "", 90, 250, 200);
            this.lblTimeRule = Put(this.panelEx1, new Label(), "lblTimeRule", "", 290, 250, 290);
            this.lblPromptTime.Visible = this.lblTime.Visible = this.lblTimeRule.Visible = false;
            this.label4 = Put(this.panelEx1, new Label(), "label4", "", 10, 275, 10);
            this.label5 = Put(this.panelEx1, new Label(), "label5", "", 10, 275, 10);
            this.label6 = Put(this.panelEx1, new Label(), "label6", "", 10, 275, 10);
            this.checkBox_PrintPoint = Put(this.panelEx1, new CheckBox(), "checkBox_PrintPoint", "打印小票", 10, 280, 100);
            this.cbx_SmsQuickConsume = Put(this.panelEx1, new CheckBox(), "cbx_SmsQuickConsume", "发送短信", 120, 280, 100);
            this.button_Expense = Put(this.panelEx1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "button_Expense", "结算", 380, 278, 95);
            this.buttonX1 = Put(this.panelEx1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "buttonX1", "关闭", 485, 278, 95);

            this.Panl_Staff = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "Panl_Staff", "员工提成", 8, 310, 584);
            this.Panl_Staff.Height = 50;
            this.label30 = Put(this.Panl_Staff, new Label(), "label30", "员工:", 10, 20, 40);
            this.label16 = Put(this.Panl_Staff, new Label(), "label16", "", 10, 20, 1);
            this.label29 = Put(this.Panl_Staff, new Label(), "label29", "", 10, 20, 1);
            this.cbxStaff1 = Put(this.Panl_Staff, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbxStaff1", "", 50, 18, 160);
            this.cbxStaff2 = Put(this.Panl_Staff, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbxStaff2", "", 220, 18, 160);
            this.cbxStaff3 = Put(this.Panl_Staff, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbxStaff3", "", 390, 18, 160);

            this.timerClock = new Timer(this.components) { Interval = 1000, Enabled = true };
            this.timerClock.Tick += this.timer_Tick;
            this.checkBox_NoMember.CheckedChanged += this.checkBox_NoMember_CheckedChanged;
            this.TextBox_PointMoney1.TextChanged += this.TextBox_PointMoney1_TextChanged;
            this.TextBox_PointMoney2.TextChanged += this.TextBox_PointMoney1_TextChanged;
            this.TextBox_PointMoney1.KeyPress += this.TextBox_PointMoney1_KeyPress;
            this.button_Expense.Click += this.button_Expense_Click;
            this.buttonX1.Click += delegate { this.Close(); };
            this.btnVerifyFingerCode.Click += this.btnVerifyFingerCode_Click;
            this.label_CurrentTime.Click += this.label_CurrentTime_Click;
            this.searchMemberControl.EventMemberSelected += this.searchMemberControl_EventMemberSelected;
            this.searchMemberControl.ShanKeSelected += this.searchMemberControl_ShanKeSelected;

            this.ClientSize = new Size(600, 370);
            this.Controls.Add(this.panelEx1);
            this.Name = "ConsumeQuick";
            this.Text = "快速消费";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += this.ConsumeQuick_Load;
            this.Activated += this.ConsumeQuick_Activated;
        }
    }
}
