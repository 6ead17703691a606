using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraTab;
using JaldaLio.Controls;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        public RechargeMoney()
        {
            InitializeComponent();
            ActDate = DateTime.Now;
            m_countInfoList = new List<TempCountInfo>();
        }

        /// <summary>
        /// Opens the window on the member with this ID; the lookup panel is then hidden.
        /// </summary>
        public RechargeMoney(int memberID) : this()
        {
            m_modelMemberCardInfo = new CysaLix.BLL.MemCard().GetModel(memberID);
        }

        private static Label NewLabel(Control parent, string name, string text, int x, int y)
        {
            Label label = new Label { Name = name, Text = text, AutoSize = true, Location = new Point(x, y), BackColor = Color.Transparent };
            parent.Controls.Add(label);
            return label;
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int w, int h) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(w, h);
            parent.Controls.Add(control);
            return control;
        }

        private static DataGridViewTextBoxColumn Column(string header, int width)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header, Width = width };
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            panelEx11 = new PanelEx { Name = "panelEx11", Dock = DockStyle.Fill };
            xtraTabControl1 = Place(panelEx11, new XtraTabControl(), "xtraTabControl1", 0, 0, 760, 560);
            xtraTabControl1.Dock = DockStyle.Fill;
            tabPage_Pay = new XtraTabPage { Name = "tabPage_Pay", Text = "马上充值" };
            tabPage_His = new XtraTabPage { Name = "tabPage_His", Text = "历史充值记录" };
            xtraTabControl1.TabPages.Add(tabPage_Pay);
            xtraTabControl1.TabPages.Add(tabPage_His);
            xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);

            // Member lookup and details
            panelEx1 = Place(tabPage_Pay, new PanelEx(), "panelEx1", 0, 0, 750, 530);
            panel_Query = Place(panelEx1, new Panel(), "panel_Query", 10, 5, 730, 40);
            searchMemberControl = Place(panel_Query, new ZenrarenSearchMember(), "searchMemberControl", 0, 3, 320, 33);
            searchMemberControl.EventMemberSelected += new EventMemberSelectedHandler(searchMember_EventMemberSelected);
            lblFingerinfo = NewLabel(panel_Query, "lblFingerinfo", "", 340, 10);
            btnVerifyFingerCode = Place(panel_Query, new ZenrarenButtonEx { Text = "指纹" }, "btnVerifyFingerCode", 480, 3, 80, 32);
            btnVerifyFingerCode.Click += new EventHandler(btnVerifyFingerCode_Click);
            panelEx2 = Place(panelEx1, new PanelEx(), "panelEx2", 10, 50, 730, 130);
            groupBox1 = Place(panelEx2, new GroupBox { Text = "会员信息" }, "groupBox1", 0, 0, 730, 130);
            memberPhoto1 = Place(groupBox1, new MemberPhoto(), "memberPhoto1", 620, 18, 100, 105);
            label1 = NewLabel(groupBox1, "label1", "卡号:", 10, 22); label_CardID = NewLabel(groupBox1, "label_CardID", "", 80, 22);
            label16 = NewLabel(groupBox1, "label16", "姓名:", 210, 22); label_Name = NewLabel(groupBox1, "label_Name", "", 280, 22);
            label4 = NewLabel(groupBox1, "label4", "等级:", 410, 22); label_Level = NewLabel(groupBox1, "label_Level", "", 480, 22);
            label6 = NewLabel(groupBox1, "label6", "余额:", 10, 52); label_Money = NewLabel(groupBox1, "label_Money", "", 80, 52);
            label8 = NewLabel(groupBox1, "label8", "累计充值:", 210, 52); label_TotalMoney = NewLabel(groupBox1, "label_TotalMoney", "", 280, 52);
            label12 = NewLabel(groupBox1, "label12", "积分:", 410, 52); label_Point = NewLabel(groupBox1, "label_Point", "", 480, 52);
            label14 = NewLabel(groupBox1, "label14", "生日:", 10, 82); label_Birthday = NewLabel(groupBox1, "label_Birthday", "", 80, 82);
            label10 = NewLabel(groupBox1, "label10", "有效期:", 210, 82); label_Time = NewLabel(groupBox1, "label_Time", "", 280, 82);
            label_ID = NewLabel(groupBox1, "label_ID", "label_ID", 480, 82); label_ID.Visible = false;

            // Money recharge
            groupBox_Recharge = Place(panelEx1, new GroupBox { Text = "充值" }, "groupBox_Recharge", 10, 185, 730, 280);
            label_Activity = NewLabel(groupBox_Recharge, "label_Activity", "优惠活动:", 10, 25);
            ComboBox_Activity = Place(groupBox_Recharge, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "ComboBox_Activity", 100, 22, 200, 25);
            ComboBox_Activity.SelectedIndexChanged += new EventHandler(ComboBox_Activity_SelectedIndexChanged);
            labelPromptMsg = NewLabel(groupBox_Recharge, "labelPromptMsg", "", 310, 25); labelPromptMsg.ForeColor = Color.Red;
            label17 = NewLabel(groupBox_Recharge, "label17", "充值金额:", 10, 60);
            textBox_Money = Place(groupBox_Recharge, new ZenrarenTextBoxEx { Text = "0.00" }, "textBox_Money", 100, 57, 150, 25);
            textBox_Money.Enter += new EventHandler(textBox_Money_Enter);
            textBox_Money.KeyDown += new KeyEventHandler(textBox_Money_KeyDown);
            textBox_Money.KeyPress += new KeyPressEventHandler(textBox_Money_KeyPress);
            textBox_Money.Leave += new EventHandler(textBox_Money_Leave);
            textBox_Money.TextChanged += new EventHandler(textBox_Money_TextChanged);
            label18 = NewLabel(groupBox_Recharge, "label18", "赠送金额:", 270, 60);
            textBox_GiveMoney = Place(groupBox_Recharge, new ZenrarenTextBoxEx { Text = "0.00" }, "textBox_GiveMoney", 360, 57, 150, 25);
            textBox_GiveMoney.Enter += new EventHandler(textBox_Money_Enter);
            textBox_GiveMoney.KeyDown += new KeyEventHandler(textBox_GiveMoney_KeyDown);
            textBox_GiveMoney.KeyPress += new KeyPressEventHandler(textBox_GiveMoney_KeyPress);
            textBox_GiveMoney.Leave += new EventHandler(textBox_Money_Leave);
            textBox_GiveMoney.TextChanged += new EventHandler(textBox_GiveMoney_TextChanged);
            label20 = NewLabel(groupBox_Recharge, "label20", "合计:", 530, 60);
            label_AllMoney = NewLabel(groupBox_Recharge, "label_AllMoney", "0.00", 580, 60); label_AllMoney.ForeColor = Color.Red;
            label_ActivityMsg = NewLabel(groupBox_Recharge, "label_ActivityMsg", "", 10, 90);
            lblAllowRate = NewLabel(groupBox_Recharge, "lblAllowRate", "提成员工:", 10, 120);
            cbx_StaffList = Place(groupBox_Recharge, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbx_StaffList", 100, 117, 150, 25);
            lblratemoney = NewLabel(groupBox_Recharge, "lblratemoney", "提成金额:", 270, 120);
            txtRateMoney = Place(groupBox_Recharge, new ZenrarenTextBoxEx { Text = "0.00" }, "txtRateMoney", 360, 117, 150, 25);
            label19 = NewLabel(groupBox_Recharge, "label19", "备注:", 10, 155);
            textBox_Remark1 = Place(groupBox_Recharge, new ZenrarenTextBoxEx(), "textBox_Remark1", 100, 152, 410, 25);
            textBox_Remark1.KeyDown += new KeyEventHandler(textBox_Remark1_KeyDown);
            textBox_Remark1.KeyPress += new KeyPressEventHandler(textBox_Remark1_KeyPress);
            cbx_SmsRechargeMoney = Place(groupBox_Recharge, new CheckBox { Text = "短信通知" }, "cbx_SmsRechargeMoney", 100, 190, 100, 24);
            CB_PrintMoney = Place(groupBox_Recharge, new CheckBox { Text = "打印小票" }, "CB_PrintMoney", 210, 190, 100, 24);
            label3 = NewLabel(groupBox_Recharge, "label3", "F2 读卡  F3 查询", 10, 225);
            button_Save = Place(groupBox_Recharge, new ZenrarenButtonEx { Text = "充值" }, "button_Save", 500, 220, 100, 40);
            button_Save.Click += new EventHandler(button_Save_Click);
            btnExit = Place(groupBox_Recharge, new ZenrarenButtonEx { Text = "退出", DialogResult = DialogResult.Cancel }, "btnExit", 610, 220, 100, 40);
            label_Err = NewLabel(panelEx1, "label_Err", "", 10, 470); label_Err.ForeColor = Color.Red;

            // Count recharge (CurrentRecType 2), shown in place of the money group
            tabControl_Count = Place(panelEx1, new TabControl(), "tabControl_Count", 10, 185, 730, 280);
            tabPage1 = new TabPage { Name = "tabPage1", Text = "充次项目" };
            tabPage2 = new TabPage { Name = "tabPage2", Text = "剩余次数" };
            tabControl_Count.TabPages.Add(tabPage1);
            tabControl_Count.TabPages.Add(tabPage2);
            dataGridViewCountListTemp = Place(tabPage1, new DataGridView(), "dataGridViewCountListTemp", 5, 5, 710, 170);
            dataGridViewTextBoxColumn1 = Column("Guid", 5); dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn2 = Column("产品/类别", 150); dataGridViewTextBoxColumn5 = Column("类型", 80);
            dataGridViewTextBoxColumn15 = Column("次数", 80); dataGridViewTextBoxColumn16 = Column("单号", 120);
            dataGridViewTextBoxColumn17 = Column("支付金额", 90); dataGridViewTextBoxColumn18 = Column("提成员工", 90);
            dataGridViewCountListTemp.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn15, dataGridViewTextBoxColumn16, dataGridViewTextBoxColumn17, dataGridViewTextBoxColumn18 });
            dataGridViewCountHistory = Place(tabPage2, new DataGridView(), "dataGridViewCountHistory", 5, 5, 710, 240);
            dataGridViewTextBoxColumn19 = Column("ID", 5); dataGridViewTextBoxColumn19.Visible = false;
            dataGridViewTextBoxColumn20 = Column("产品/类别", 150); dataGridViewTextBoxColumn21 = Column("类型", 80);
            dataGridViewTextBoxColumn22 = Column("总次数", 80); dataGridViewTextBoxColumn23 = Column("剩余次数", 80);
            dataGridViewTextBoxColumn24 = Column("支付金额", 90); dataGridViewTextBoxColumn25 = Column("添加时间", 140);
            dataGridViewCountHistory.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn19, dataGridViewTextBoxColumn20, dataGridViewTextBoxColumn21, dataGridViewTextBoxColumn22, dataGridViewTextBoxColumn23, dataGridViewTextBoxColumn24, dataGridViewTextBoxColumn25 });
            foreach (DataGridView grid in new[] { dataGridViewCountListTemp, dataGridViewCountHistory })
            {
                grid.AllowUserToAddRows = false;
                grid.MultiSelect = false;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            contextMenuStrip_Count = new ContextMenuStrip(components) { Name = "contextMenuStrip_Count" };
            ToolStripMenuItem_DeleteCount = new ToolStripMenuItem("删除") { Name = "ToolStripMenuItem_DeleteCount" };
            contextMenuStrip_Count.Items.Add(ToolStripMenuItem_DeleteCount);
            dataGridViewCountListTemp.ContextMenuStrip = contextMenuStrip_Count;
            linkLabel_Count_Add = Place(tabPage1, new LinkLabel { Text = "添加计次" }, "linkLabel_Count_Add", 5, 185, 80, 22);
            linkLabel_Count_Edit = Place(tabPage1, new LinkLabel { Text = "修改计次" }, "linkLabel_Count_Edit", 95, 185, 80, 22);
            linkLabel_Count_Del = Place(tabPage1, new LinkLabel { Text = "删除计次" }, "linkLabel_Count_Del", 185, 185, 80, 22);
            foreach (LinkLabel link in new[] { linkLabel_Count_Add, linkLabel_Count_Edit, linkLabel_Count_Del })
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_Count_Edit_LinkClicked);
            cbx_SmsRechargeCount = Place(tabPage1, new CheckBox { Text = "短信通知" }, "cbx_SmsRechargeCount", 280, 185, 90, 24);
            CB_PrintCount = Place(tabPage1, new CheckBox { Text = "打印小票" }, "CB_PrintCount", 380, 185, 90, 24);
            btnCHONG = Place(tabPage1, new ZenrarenButtonEx { Text = "充次" }, "btnCHONG", 500, 210, 100, 36);
            btnCHONG.Click += new EventHandler(btnCHONG_Click);
            zenrarenButtonExCountExit = Place(tabPage1, new ZenrarenButtonEx { Text = "退出", DialogResult = DialogResult.Cancel }, "zenrarenButtonExCountExit", 610, 210, 100, 36);

            // History
            dataGridView_His = Place(tabPage_His, new DataGridView(), "dataGridView_His", 0, 0, 750, 530);
            dataGridView_His.Dock = DockStyle.Fill;
            dataGridView_His.AllowUserToAddRows = false;
            dataGridView_His.ReadOnly = true;
            dataGridView_His.RowHeadersVisible = false;
            dataGridView_His.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_His.CellMouseClick += new DataGridViewCellMouseEventHandler(dataGridView_His_CellMouseClick);
            contextMenuStrip_Right = new ContextMenuStrip(components) { Name = "contextMenuStrip_Right" };
            ToolStripMenuItem_RePrint = new ToolStripMenuItem("重打小票") { Name = "ToolStripMenuItem_RePrint" };
            ToolStripMenuItem_CancelOrder = new ToolStripMenuItem("撤销") { Name = "ToolStripMenuItem_CancelOrder" };
            ToolStripMenuItem_RePrint.Click += new EventHandler(ToolStripMenuItem_RePrint_Click);
            ToolStripMenuItem_CancelOrder.Click += new EventHandler(ToolStripMenuItem_CancelOrder_Click);
            contextMenuStrip_Right.Items.AddRange(new ToolStripItem[] { ToolStripMenuItem_RePrint, ToolStripMenuItem_CancelOrder });
            contextMenuStrip_Right.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Right_Opening);
            dataGridView_His.ContextMenuStrip = contextMenuStrip_Right;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 560);
            this.Controls.Add(panelEx11);
            this.Name = "RechargeMoney";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "储值卡充值";
            this.CancelButton = btnExit;
            this.Load += new EventHandler(RechargeMoney_Load);
            this.Activated += new EventHandler(RechargeMoney_Activated);
            this.ResumeLayout(false);
        }
    }
}
