using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    public partial class MemberList
    {
        public MemberList()
        {
            this.m_pageSize = 20;
            this.m_queryWhere = "CardID <> '0'";
            this.m_memberGridList = new System.Collections.Generic.List<JaldaLio.FormsProduct.GridField>();
            this.m_stateDiagram = new FormStateDiagram();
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
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx { Name = "panelEx11", Dock = DockStyle.Fill };
            this.toolStrip_Menu = new ToolStrip { Name = "toolStrip_Menu", Dock = DockStyle.Top };
            this.toolStripButton_Add = new ToolStripButton { Name = "toolStripButton_Add", Text = "登记" };
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator1 = new ToolStripSeparator { Name = "toolStripSeparator1" };
            this.toolStripButton_Edit = new ToolStripButton { Name = "toolStripButton_Edit", Text = "编辑" };
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator2 = new ToolStripSeparator { Name = "toolStripSeparator2" };
            this.toolStripButton_Delete = new ToolStripButton { Name = "toolStripButton_Delete", Text = "删除" };
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator3 = new ToolStripSeparator { Name = "toolStripSeparator3" };
            this.toolStripButton_Pay = new ToolStripButton { Name = "toolStripButton_Pay", Text = "充值" };
            this.toolStripButton_Pay.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator4 = new ToolStripSeparator { Name = "toolStripSeparator4" };
            this.toolStripButton_PayCount = new ToolStripButton { Name = "toolStripButton_PayCount", Text = "充次" };
            this.toolStripButton_PayCount.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator5 = new ToolStripSeparator { Name = "toolStripSeparator5" };
            this.toolStripButton_Sms = new ToolStripButton { Name = "toolStripButton_Sms", Text = "短信" };
            this.toolStripButton_Sms.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator8 = new ToolStripSeparator { Name = "toolStripSeparator8" };
            this.toolStripButton_Print = new ToolStripButton { Name = "toolStripButton_Print", Text = "打印" };
            this.toolStripButton_Print.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator9 = new ToolStripSeparator { Name = "toolStripSeparator9" };
            this.toolStripButton_ListShow = new ToolStripButton { Name = "toolStripButton_ListShow", Text = "字段显示" };
            this.toolStripButton_ListShow.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator6 = new ToolStripSeparator { Name = "toolStripSeparator6" };
            this.toolStripButton_DataInput = new ToolStripButton { Name = "toolStripButton_DataInput", Text = "导入" };
            this.toolStripButton_DataInput.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStripSeparator7 = new ToolStripSeparator { Name = "toolStripSeparator7" };
            this.toolStripButton_DataExport = new ToolStripButton { Name = "toolStripButton_DataExport", Text = "导出" };
            this.toolStripButton_DataExport.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.tsbtnALL = new ToolStripButton { Name = "tsbtnALL", Text = "全选" };
            this.tsbtnALL.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.tsbtnRecover = new ToolStripButton { Name = "tsbtnRecover", Text = "反选" };
            this.tsbtnRecover.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.tsbtnAlldelete = new ToolStripButton { Name = "tsbtnAlldelete", Text = "批量删除" };
            this.tsbtnAlldelete.Click += new EventHandler(this.toolStripButton_Add_Click);
            this.toolStrip_Menu.Items.AddRange(new ToolStripItem[] { this.toolStripButton_Add, this.toolStripSeparator1, this.toolStripButton_Edit, this.toolStripSeparator2, this.toolStripButton_Delete, this.toolStripSeparator3, this.toolStripButton_Pay, this.toolStripSeparator4, this.toolStripButton_PayCount, this.toolStripSeparator5, this.toolStripButton_Sms, this.toolStripSeparator8, this.toolStripButton_Print, this.toolStripSeparator9, this.toolStripButton_ListShow, this.toolStripSeparator6, this.toolStripButton_DataInput, this.toolStripSeparator7, this.toolStripButton_DataExport, this.tsbtnALL, this.tsbtnRecover, this.tsbtnAlldelete });
            this.groupBox1 = Put(this.panelEx11, new GroupBox(), "groupBox1", "会员查询", 180, 30, 810);
            this.groupBox1.Height = 140;
            this.searchMemberControl = Put(this.groupBox1, new JaldaLio.Controls.ZenrarenSearchMember(), "searchMemberControl", "", 10, 18, 400);
            this.searchMemberControl.Height = 36;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMember1_EventMemberSelected);
            this.btnSel = Put(this.groupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnSel", "高级查询", 420, 20, 80);
            this.btnSel.Click += new EventHandler(this.btnSel_Click);
            this.alButton_exle = Put(this.groupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "alButton_exle", "导出Excel", 510, 20, 80);
            this.alButton_exle.Click += new EventHandler(this.alButton_exle_Click);
            this.btnExit = Put(this.groupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnExit", "关闭", 600, 20, 80);
            this.btnExit.Click += delegate { this.Close(); };
            this.label2 = Put(this.groupBox1, new Label(), "label2", "姓名", 10, 62, 40);
            this.query_Name = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_Name", "", 50, 60, 100);
            this.query_Name.KeyPress += new KeyPressEventHandler(this.query_Name_KeyPress);
            this.label3 = Put(this.groupBox1, new Label(), "label3", "等级", 160, 62, 40);
            this.query_level = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_level", "", 200, 60, 100);
            this.label4 = Put(this.groupBox1, new Label(), "label4", "状态", 310, 62, 40);
            this.query_State = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_State", "", 350, 60, 80);
            this.label5 = Put(this.groupBox1, new Label(), "label5", "积分", 440, 62, 40);
            this.query_sign_Point = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_sign_Point", "", 480, 60, 45);
            this.query_Point = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_Point", "", 530, 60, 60);
            this.label6 = Put(this.groupBox1, new Label(), "label6", "余额", 600, 62, 40);
            this.query_sign_Money = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_sign_Money", "", 640, 60, 45);
            this.query_Money = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_Money", "", 690, 60, 60);
            this.label7 = Put(this.groupBox1, new Label(), "label7", "累计消费", 10, 102, 60);
            this.query_sign_TotalMoney = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_sign_TotalMoney", "", 70, 100, 45);
            this.query_TotalMoney = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_TotalMoney", "", 120, 100, 60);
            foreach (ComboBox sign in new ComboBox[] { this.query_sign_Point, this.query_sign_Money, this.query_sign_TotalMoney })
            {
                sign.Items.AddRange(new object[] { ">", "=", "<", ">=", "<=" });
            }
            this.label9 = Put(this.groupBox1, new Label(), "label9", "自定义", 190, 102, 50);
            this.query_type1 = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_type1", "", 240, 100, 80);
            this.query_type1_Key = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_type1_Key", "", 325, 100, 70);
            this.label10 = Put(this.groupBox1, new Label(), "label10", "自定义", 400, 102, 50);
            this.query_type2 = Put(this.groupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "query_type2", "", 450, 100, 80);
            this.query_type2_Key = Put(this.groupBox1, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "query_type2_Key", "", 535, 100, 70);
            this.button_Query = Put(this.groupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "button_Query", "查询", 620, 98, 70);
            this.button_Query.Click += new EventHandler(this.button_Query_Click);
            this.button_Reset = Put(this.groupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "button_Reset", "重置", 700, 98, 70);
            this.button_Reset.Click += new EventHandler(this.button_Reset_Click);
            this.treeView_Class = Put(this.panelEx11, new TreeView(), "treeView_Class", "", 5, 30, 170);
            this.treeView_Class.Height = 610;
            this.treeView_Class.AfterSelect += new TreeViewEventHandler(this.treeView_Class_AfterSelect);
            this.xtraTabControl1 = Put(this.panelEx11, new DevExpress.XtraTab.XtraTabControl(), "xtraTabControl1", "", 180, 175, 810);
            this.xtraTabControl1.Height = 380;
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage { Name = "xtraTabPage1", Text = "会员列表" };
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage { Name = "xtraTabPage2", Text = "全部会员" };
            this.xtraTabControl1.TabPages.AddRange(new TabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabControl1.SelectedIndexChanged += new EventHandler(this.xtraTabControl1_SelectedIndexChanged);
            this.dataGridView_List = new DataGridView { Name = "dataGridView_List", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.CheckBox = new DataGridViewCheckBoxColumn { Name = "CheckBox", HeaderText = "选择", Tag = "CheckBox" };
            this.ID = new DataGridViewTextBoxColumn { Name = "ID", HeaderText = "编号", Tag = "ID" };
            this.CardID = new DataGridViewTextBoxColumn { Name = "CardID", HeaderText = "卡号", Tag = "CardID" };
            this.MemName = new DataGridViewTextBoxColumn { Name = "MemName", HeaderText = "姓名", Tag = "MemName" };
            this.CardmianID = new DataGridViewTextBoxColumn { Name = "CardmianID", HeaderText = "卡面号", Tag = "CardmianID" };
            this.Mobile = new DataGridViewTextBoxColumn { Name = "Mobile", HeaderText = "手机", Tag = "Mobile" };
            this.Email = new DataGridViewTextBoxColumn { Name = "Email", HeaderText = "邮箱", Tag = "Email" };
            this.dataGridView_List.Columns.AddRange(new DataGridViewColumn[] { this.CheckBox, this.ID, this.CardID, this.MemName, this.CardmianID, this.Mobile, this.Email });
            this.xtraTabPage1.Controls.Add(this.dataGridView_List);
            this.dgvOne = new DataGridView { Name = "dgvOne", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.CheckBox1 = new DataGridViewCheckBoxColumn { Name = "CheckBox1", HeaderText = "选择" };
            this.ID1 = new DataGridViewTextBoxColumn { Name = "ID1", HeaderText = "编号", DataPropertyName = "ID" };
            this.CardID1 = new DataGridViewTextBoxColumn { Name = "CardID1", HeaderText = "卡号", DataPropertyName = "CardID" };
            this.MemName1 = new DataGridViewTextBoxColumn { Name = "MemName1", HeaderText = "姓名", DataPropertyName = "Name" };
            this.CardmianID1 = new DataGridViewTextBoxColumn { Name = "CardmianID1", HeaderText = "卡面号", DataPropertyName = "CardmianID" };
            this.Mobile1 = new DataGridViewTextBoxColumn { Name = "Mobile1", HeaderText = "手机", DataPropertyName = "Mobile" };
            this.Email1 = new DataGridViewTextBoxColumn { Name = "Email1", HeaderText = "邮箱", DataPropertyName = "Email" };
            this.dgvOne.Columns.AddRange(new DataGridViewColumn[] { this.CheckBox1, this.ID1, this.CardID1, this.MemName1, this.CardmianID1, this.Mobile1, this.Email1 });
            this.xtraTabPage2.Controls.Add(this.dgvOne);
            this.dataGridView_List.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_List_CellValueNeeded);
            this.dataGridView_List.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_List_CellValuePushed);
            this.dataGridView_List.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_List_CellContentClick);
            this.dataGridView_List.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
            this.dataGridView_List.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_List_CellDoubleClick);
            this.dgvOne.ReadOnly = true;
            this.groupBox2 = Put(this.panelEx11, new GroupBox(), "groupBox2", "", 180, 560, 810);
            this.groupBox2.Height = 45;
            this.pager_List = Put(this.groupBox2, new JaldaLio.Controls.Pager(), "pager_List", "", 440, 12, 370);
            this.pager_List.Height = 28;
            this.pager_List.EventPaging += new JaldaLio.Controls.EventPagingHandler(this.pager_List_EventPaging);
            this.linkLabel_Check1 = Put(this.groupBox2, new LinkLabel(), "linkLabel_Check1", "全选", 10, 16, 45);
            this.linkLabel_Check1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.linkLabel_Check2 = Put(this.groupBox2, new LinkLabel(), "linkLabel_Check2", "反选", 60, 16, 45);
            this.linkLabel_Check2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.likAllRecharge = Put(this.groupBox2, new LinkLabel(), "likAllRecharge", "批量充值", 110, 16, 65);
            this.likAllRecharge.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.lnkRechargeCount = Put(this.groupBox2, new LinkLabel(), "lnkRechargeCount", "批量充次", 180, 16, 65);
            this.lnkRechargeCount.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.likAllDelete = Put(this.groupBox2, new LinkLabel(), "likAllDelete", "批量删除", 250, 16, 65);
            this.likAllDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.linkLabel_PointDel = Put(this.groupBox2, new LinkLabel(), "linkLabel_PointDel", "积分清零", 320, 16, 65);
            this.linkLabel_PointDel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.linkLabel_AllDelPoint = Put(this.groupBox2, new LinkLabel(), "linkLabel_AllDelPoint", "全部积分清零", 390, 16, 65);
            this.linkLabel_AllDelPoint.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Check1_LinkClicked);
            this.groupBox3 = Put(this.panelEx11, new GroupBox(), "groupBox3", "", 180, 605, 810);
            this.groupBox3.Height = 40;
            this.panel1 = Put(this.groupBox3, new Panel(), "panel1", "", 5, 12, 800);
            this.label13 = Put(this.panel1, new Label(), "label13", "会员数:", 0, 2, 55);
            this.labelTotalMemberCount = Put(this.panel1, new Label(), "labelTotalMemberCount", "", 55, 2, 90);
            this.label8 = Put(this.panel1, new Label(), "label8", "积分:", 150, 2, 40);
            this.lbl_jifen = Put(this.panel1, new Label(), "lbl_jifen", "", 190, 2, 100);
            this.lbl_yue = Put(this.panel1, new Label(), "lbl_yue", "余额:", 300, 2, 40);
            this.lbl_Totalyue = Put(this.panel1, new Label(), "lbl_Totalyue", "", 340, 2, 120);
            this.label11 = Put(this.panel1, new Label(), "label11", "", 470, 2, 100);
            this.contextMenuStrip_Header = new ContextMenuStrip(this.components) { Name = "contextMenuStrip_Header" };
            this.ToolStripMenuItem_Edit = new ToolStripMenuItem { Name = "ToolStripMenuItem_Edit", Text = "编辑会员" };
            this.ToolStripMenuItem_Edit.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.toolStripMenuItem_ChangePwd = new ToolStripMenuItem { Name = "toolStripMenuItem_ChangePwd", Text = "修改密码" };
            this.toolStripMenuItem_ChangePwd.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.toolStripMenuItem_Delete = new ToolStripMenuItem { Name = "toolStripMenuItem_Delete", Text = "删除会员" };
            this.toolStripMenuItem_Delete.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_Recharge = new ToolStripMenuItem { Name = "ToolStripMenuItem_Recharge", Text = "充值" };
            this.ToolStripMenuItem_Recharge.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_RechargeCount = new ToolStripMenuItem { Name = "ToolStripMenuItem_RechargeCount", Text = "充次" };
            this.ToolStripMenuItem_RechargeCount.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_LossLock = new ToolStripMenuItem { Name = "ToolStripMenuItem_LossLock", Text = "挂失解锁" };
            this.ToolStripMenuItem_LossLock.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_Transfer = new ToolStripMenuItem { Name = "ToolStripMenuItem_Transfer", Text = "会员转账" };
            this.ToolStripMenuItem_Transfer.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.toolStripMenuItem_Zero = new ToolStripMenuItem { Name = "toolStripMenuItem_Zero", Text = "积分清零" };
            this.toolStripMenuItem_Zero.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_Order = new ToolStripMenuItem { Name = "ToolStripMenuItem_Order", Text = "消费" };
            this.ToolStripMenuItem_Order.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.toolStripMenuItem_RechargeLog = new ToolStripMenuItem { Name = "toolStripMenuItem_RechargeLog", Text = "充值记录" };
            this.toolStripMenuItem_RechargeLog.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_OrderLog = new ToolStripMenuItem { Name = "ToolStripMenuItem_OrderLog", Text = "消费记录" };
            this.ToolStripMenuItem_OrderLog.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_Sms_Checked = new ToolStripMenuItem { Name = "ToolStripMenuItem_Sms_Checked", Text = "发送给勾选的会员" };
            this.ToolStripMenuItem_Sms_Checked.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.ToolStripMenuItem_Sms_All = new ToolStripMenuItem { Name = "ToolStripMenuItem_Sms_All", Text = "发送给查询出的会员" };
            this.ToolStripMenuItem_Sms_All.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            this.contextMenuStrip_Header.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem_Edit, this.toolStripMenuItem_ChangePwd, this.toolStripMenuItem_Delete, this.ToolStripMenuItem_Recharge, this.ToolStripMenuItem_RechargeCount, this.ToolStripMenuItem_LossLock, this.ToolStripMenuItem_Transfer, this.toolStripMenuItem_Zero, this.ToolStripMenuItem_Order, this.toolStripMenuItem_RechargeLog, this.ToolStripMenuItem_OrderLog });
            this.contextMenuStrip_Sms = new ContextMenuStrip(this.components) { Name = "contextMenuStrip_Sms" };
            this.contextMenuStrip_Sms.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem_Sms_Checked, this.ToolStripMenuItem_Sms_All });
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ExportExcel);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ExportProgress);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ExportFinish);
            this.panelEx11.Controls.Add(this.toolStrip_Menu);
            this.Controls.Add(this.panelEx11);
            this.ClientSize = new Size(1000, 650);
            this.Name = "MemberList";
            this.Text = "会员列表";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.MemberList_Load);
            this.Activated += new EventHandler(this.MemberList_Activated);
        }
    }
}
