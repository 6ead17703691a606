using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 开台主界面 layout: the toolbar (its buttons' Tags are the cases of tbtnArea_Click), the
    /// station area (status filter, area list, area-class tabs), the selected station's details
    /// with its goods, and the status bar.
    /// </summary>
    public partial class PatternMain
    {
        public PatternMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelExStatusBar = new DevComponents.DotNetBar.PanelEx();
            this.toolStrip_Menu = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tbtnArea = new ToolStripButton();
            this.tsbtnAreaClass = new ToolStripButton();
            this.tsbtnRule = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripButton();
            this.labelXSystemTime = new DevComponents.DotNetBar.LabelX();
            this.tslblCount = new DevComponents.DotNetBar.LabelX();
            this.tslblName = new DevComponents.DotNetBar.LabelX();
            this.labelXDBServerInfo = new DevComponents.DotNetBar.LabelX();
            this.labelXOperator = new DevComponents.DotNetBar.LabelX();
            this.tslblStop = new DevComponents.DotNetBar.LabelX();
            this.tslbluseIng = new DevComponents.DotNetBar.LabelX();
            this.tslblLeisure = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.splitContainer3 = new SplitContainer();
            this.splitContainer4 = new SplitContainer();
            this.splitContainer5 = new SplitContainer();
            this.splitContainer6 = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsmtShowStatus = new ToolStripComboBox();
            this.tsbtnSX = new ToolStripButton();
            this.groupBox2 = new GroupBox();
            this.rbtnALL = new RadioButton();
            this.rbtnKX = new RadioButton();
            this.rbtnZY = new RadioButton();
            this.rbtnTY = new RadioButton();
            this.label4 = new Label();
            this.lblStop = new Label();
            this.label8 = new Label();
            this.lblLeisure = new Label();
            this.label10 = new Label();
            this.lblUseIng = new Label();
            this.zenrarenGridListViewExPayKind = new ZENRARENControlLibrary.List.ListView.ZenrarenGridListViewExBottom();
            this.tcAreaClass = new JaldaLio.ZENRARENControls.ZENRARENTabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.pictureBox1 = new PictureBox();
            this.lblCurrent = new Label();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.label1 = new Label();
            this.lblName = new Label();
            this.label3 = new Label();
            this.lblStartTime = new Label();
            this.label6 = new Label();
            this.lblUseTime = new Label();
            this.label5 = new Label();
            this.lblDeposit = new Label();
            this.label13 = new Label();
            this.textBox_Money = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.btnSel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.goodsListDataGridView = new DataGridView();
            this.goodsId = new DataGridViewTextBoxColumn();
            this.goodsCode = new DataGridViewTextBoxColumn();
            this.goodsName = new DataGridViewTextBoxColumn();
            this.goodsPrice = new DataGridViewTextBoxColumn();
            this.goodsNumber = new DataGridViewTextBoxColumn();
            this.discount = new DataGridViewTextBoxColumn();
            this.discountPrice = new DataGridViewTextBoxColumn();
            this.GoodsType = new DataGridViewTextBoxColumn();
            this.CheckBox = new DataGridViewCheckBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.CardID = new DataGridViewTextBoxColumn();
            this.CardmianID = new DataGridViewTextBoxColumn();
            this.MemName = new DataGridViewTextBoxColumn();
            this.Mobile = new DataGridViewTextBoxColumn();
            this.Email = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmiOpen = new ToolStripMenuItem();
            this.tsmiAdd = new ToolStripMenuItem();
            this.tsmiAccount = new ToolStripMenuItem();
            this.tsmiChange = new ToolStripMenuItem();
            this.tsmiReserve = new ToolStripMenuItem();
            this.tsmiStop = new ToolStripMenuItem();
            this.tsmiSetleisure = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.tsmiDeleteGoods = new ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelExStatusBar.SuspendLayout();
            this.toolStrip_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer4).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer5).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer6).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tcAreaClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.goodsListDataGridView).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_Menu: every button goes to tbtnArea_Click, which acts on its Tag
            // 
            SetToolStripBackColor(this.toolStrip_Menu, GetControlColor());
            SetToolStripGripStyle(this.toolStrip_Menu, ToolStripGripStyle.Hidden);
            this.toolStrip_Menu.ImageScalingSize = new Size(32, 32);
            this.toolStrip_Menu.Dock = DockStyle.Top;
            this.toolStrip_Menu.Name = "toolStrip_Menu";
            this.toolStrip_Menu.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4, this.toolStripSeparator1,
                this.toolStripButton5, this.toolStripButton6, this.toolStripButton7, this.toolStripSeparator2,
                this.tbtnArea, this.tsbtnAreaClass, this.tsbtnRule, this.toolStripSeparator3,
                this.toolStripButton8, this.toolStripSeparator4, this.toolStripButton9, this.toolStripSeparator7,
                this.toolStripButton10, this.toolStripSeparator8 });
            InitToolButton(this.toolStripButton1, "toolStripButton1", "开台", "kaitai", GetIdleImage(), "开台 (/)");
            InitToolButton(this.toolStripButton2, "toolStripButton2", "点单", "xiaof", GetConsumptionHistoryImage(), "加单消费 (*)");
            InitToolButton(this.toolStripButton3, "toolStripButton3", "结账", "jiez", GetReturnImage(), "结账 (+)");
            InitToolButton(this.toolStripButton4, "toolStripButton4", "打印账单", "PrintZD", null, "打印三联单");
            InitToolButton(this.toolStripButton5, "toolStripButton5", "办理会员", "MemAdd", GetNewMemberImage(), "办理会员");
            InitToolButton(this.toolStripButton6, "toolStripButton6", "会员充值", "MemMoney", GetMemberRechargeImage(), "会员充值");
            InitToolButton(this.toolStripButton7, "toolStripButton7", "计次消费", "jici", GetCountConsumptionImage(), "计次消费");
            InitToolButton(this.tbtnArea, "tbtnArea", "场地管理", "Area", GetVenueManagementImage(), "场地管理");
            InitToolButton(this.tsbtnAreaClass, "tsbtnAreaClass", "包间管理", "AreaClass", GetRoomManagementImage(), "包间管理");
            InitToolButton(this.tsbtnRule, "tsbtnRule", "计费规则", "Rule", GetVenueBillingRuleImage(), "场地计费规则管理");
            InitToolButton(this.toolStripButton8, "toolStripButton8", "会员查询", "SystemCX", GetStatisticsImage(), "会员卡查询");
            InitToolButton(this.toolStripButton9, "toolStripButton9", "系统设置", "SystemSet", GetGlobalSettingsImage(), "系统全局设置");
            InitToolButton(this.toolStripButton10, "toolStripButton10", "退出", "ExitSys", GetExitImage(), "退出");
            SetToolStripItemForeColor(this.toolStripButton10, GetRedColor());
            // 
            // panelExStatusBar
            // 
            SetPanelCanvasColor(this.panelExStatusBar, GetControlColor());
            SetPanelColorSchemeStyle(this.panelExStatusBar, DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled);
            SetPanelDisabledBackColor(this.panelExStatusBar, Color.Empty);
            SetItemStyleBorder(GetPanelStyle(this.panelExStatusBar), DevComponents.DotNetBar.eBorderType.SingleLine);
            SetItemStyleGradientAngle(GetPanelStyle(this.panelExStatusBar), 90);
            this.panelExStatusBar.Dock = DockStyle.Bottom;
            this.panelExStatusBar.Height = 26;
            this.panelExStatusBar.Name = "panelExStatusBar";
            InitStatusLabel(this.labelXOperator, "labelXOperator", "当前操作员:", 4);
            InitStatusLabel(this.tslblName, "tslblName", "", 80);
            InitStatusLabel(this.labelX1, "labelX1", "包间总数:", 200);
            InitStatusLabel(this.tslblCount, "tslblCount", "", 262);
            InitStatusLabel(this.labelX3, "labelX3", "占用:", 310);
            InitStatusLabel(this.tslbluseIng, "tslbluseIng", "", 348);
            InitStatusLabel(this.labelX5, "labelX5", "空闲:", 396);
            InitStatusLabel(this.tslblLeisure, "tslblLeisure", "", 434);
            InitStatusLabel(this.labelXDBServerInfo, "labelXDBServerInfo", "停用:", 482);
            InitStatusLabel(this.tslblStop, "tslblStop", "", 520);
            InitStatusLabel(this.labelXSystemTime, "labelXSystemTime", "", 600);
            this.panelExStatusBar.Controls.AddRange(new Control[] {
                this.labelXOperator, this.tslblName, this.labelX1, this.tslblCount, this.labelX3, this.tslbluseIng,
                this.labelX5, this.tslblLeisure, this.labelXDBServerInfo, this.tslblStop, this.labelXSystemTime });
            // 
            // panelEx1: the station area and the details side by side
            // 
            SetPanelCanvasColor(this.panelEx1, GetControlColor());
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Controls.Add(this.splitContainer3);
            SetSplitContainerDock(this.splitContainer3, DockStyle.Fill);
            SetSplitContainerOrientation(this.splitContainer3, Orientation.Vertical);
            SetSplitContainerFixedPanel(this.splitContainer3, FixedPanel.Panel2);
            SetSplitContainerBorderStyle(this.splitContainer3, BorderStyle.FixedSingle);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new Size(1024, 640);
            this.splitContainer3.SplitterDistance = 700;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            // 
            // splitContainer6: the status filter above, areas and stations below
            // 
            SetSplitContainerDock(this.splitContainer6, DockStyle.Fill);
            SetSplitContainerOrientation(this.splitContainer6, Orientation.Horizontal);
            SetSplitContainerFixedPanel(this.splitContainer6, FixedPanel.Panel1);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Size = new Size(700, 640);
            this.splitContainer6.SplitterDistance = 80;
            this.splitContainer6.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer5);
            // 
            // toolStrip1: status filter and refresh
            // 
            SetToolStripGripStyle(this.toolStrip1, ToolStripGripStyle.Hidden);
            this.toolStrip1.Dock = DockStyle.Top;
            this.toolStrip1.Name = "toolStrip1";
            this.tsmtShowStatus.Name = "tsmtShowStatus";
            this.tsmtShowStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsmtShowStatus.Size = new Size(121, 25);
            this.tsbtnSX.Name = "tsbtnSX";
            this.tsbtnSX.Text = "刷新";
            this.tsbtnSX.Image = (Image)GetRefreshImage();
            SetImageTransparentColor(this.tsbtnSX, GetMagentaColor());
            this.tsbtnSX.Click += new EventHandler(this.tsbtnSX_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsmtShowStatus, this.toolStripSeparator5, this.tsbtnSX, this.toolStripSeparator6 });
            // 
            // groupBox2: status radio buttons and the counts of the selected tab
            // 
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "显示区域";
            SetGroupBoxTabStop(this.groupBox2, false);
            InitRadio(this.rbtnALL, "rbtnALL", "全部", 10);
            InitRadio(this.rbtnKX, "rbtnKX", "空闲", 70);
            InitRadio(this.rbtnZY, "rbtnZY", "占用", 130);
            InitRadio(this.rbtnTY, "rbtnTY", "停用", 190);
            SetRadioButtonChecked(this.rbtnALL, true);
            SetRadioButtonTabStop(this.rbtnALL, true);
            AddRadioButtonCheckedChangedHandler(this.rbtnALL, new EventHandler(this.rbtnALL_CheckedChanged));
            AddRadioButtonCheckedChangedHandler(this.rbtnKX, new EventHandler(this.rbtnALL_CheckedChanged));
            AddRadioButtonCheckedChangedHandler(this.rbtnZY, new EventHandler(this.rbtnALL_CheckedChanged));
            AddRadioButtonCheckedChangedHandler(this.rbtnTY, new EventHandler(this.rbtnALL_CheckedChanged));
            InitCountLabel(this.label10, "label10", "占用:", 270);
            InitCountLabel(this.lblUseIng, "lblUseIng", "", 310);
            InitCountLabel(this.label8, "label8", "空闲:", 350);
            InitCountLabel(this.lblLeisure, "lblLeisure", "", 390);
            InitCountLabel(this.label4, "label4", "停用:", 430);
            InitCountLabel(this.lblStop, "lblStop", "", 470);
            SetControlForeColor(this.lblUseIng, c_Zhanyong);
            SetControlForeColor(this.lblStop, c_TingYong);
            this.groupBox2.Controls.AddRange(new Control[] {
                this.rbtnALL, this.rbtnKX, this.rbtnZY, this.rbtnTY,
                this.label10, this.lblUseIng, this.label8, this.lblLeisure, this.label4, this.lblStop });
            // 
            // splitContainer5: the area list (closed at load) and the area-class tabs
            // 
            SetSplitContainerDock(this.splitContainer5, DockStyle.Fill);
            SetSplitContainerOrientation(this.splitContainer5, Orientation.Vertical);
            SetSplitContainerPanel1MinSize(this.splitContainer5, 0);
            SetSplitContainerFixedPanel(this.splitContainer5, FixedPanel.Panel1);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new Size(700, 556);
            this.splitContainer5.SplitterDistance = 120;
            this.splitContainer5.Panel1.Controls.Add(this.zenrarenGridListViewExPayKind);
            this.splitContainer5.Panel2.Controls.Add(this.tcAreaClass);
            // 
            // zenrarenGridListViewExPayKind: "全部" and the areas of the selected tab
            // 
            this.zenrarenGridListViewExPayKind.Dock = DockStyle.Fill;
            this.zenrarenGridListViewExPayKind.Name = "zenrarenGridListViewExPayKind";
            SetListViewBorderColor(this.zenrarenGridListViewExPayKind, Color.Silver);
            SetListViewHasMore(this.zenrarenGridListViewExPayKind, false);
            SetListViewMulSelectedItem(this.zenrarenGridListViewExPayKind, false);
            SetListViewItemSize(this.zenrarenGridListViewExPayKind, new Size(100, 30));
            SetListViewSelectedItemBackColor(this.zenrarenGridListViewExPayKind, Color.FromArgb(79, 153, 215));
            SetListViewWordWrap(this.zenrarenGridListViewExPayKind, false);
            AddListViewItemClickHandler(this.zenrarenGridListViewExPayKind, new ZENRARENControlLibrary.List.ListView.ListviewItemClick(this.zenrarenGridListViewExPayKind_OnListviewItemClick));
            // 
            // tcAreaClass: one tab per area class, filled by the background load
            // 
            this.tcAreaClass.Dock = DockStyle.Fill;
            this.tcAreaClass.Name = "tcAreaClass";
            SetTabControlItemSize(this.tcAreaClass, new Size(90, 28));
            SetTabControlPadding(this.tcAreaClass, new Point(6, 3));
            SetTabControlPageBorderColor(this.tcAreaClass, Color.Silver);
            this.tcAreaClass.SizeMode = TabSizeMode.Fixed;
            this.tcAreaClass.Controls.Add(this.tabPage1);
            this.tcAreaClass.Controls.Add(this.tabPage2);
            this.tcAreaClass.TabIndexChanged += new EventHandler(this.TControl_TabIndexChanged);
            SetTabPageLocation(this.tabPage1, new Point(4, 32));
            SetControlPadding(this.tabPage1, new Padding(3));
            SetTabPageTabIndex(this.tabPage1, 0);
            SetTabPageUseVisualStyleBackColor(this.tabPage1, true);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "加载中...";
            SetTabPageLocation(this.tabPage2, new Point(4, 32));
            SetControlPadding(this.tabPage2, new Padding(3));
            SetTabPageTabIndex(this.tabPage2, 1);
            SetTabPageUseVisualStyleBackColor(this.tabPage2, true);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "";
            // 
            // splitContainer4: the selected station's details above its goods
            // 
            SetSplitContainerDock(this.splitContainer4, DockStyle.Fill);
            SetSplitContainerOrientation(this.splitContainer4, Orientation.Horizontal);
            SetSplitContainerFixedPanel(this.splitContainer4, FixedPanel.Panel1);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new Size(320, 640);
            this.splitContainer4.SplitterDistance = 230;
            this.splitContainer4.Panel1.Controls.Add(this.panelEx2);
            this.splitContainer4.Panel2.Controls.Add(this.goodsListDataGridView);
            // 
            // panelEx2: station details
            // 
            SetPanelCanvasColor(this.panelEx2, GetControlColor());
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Name = "panelEx2";
            this.pictureBox1.Location = new Point(10, 8);
            this.pictureBox1.Size = new Size(24, 24);
            this.pictureBox1.Name = "pictureBox1";
            SetPictureBoxImage(this.pictureBox1, GetIdleImage());
            SetPictureBoxSizeMode(this.pictureBox1, PictureBoxSizeMode.StretchImage);
            SetPictureBoxTabStop(this.pictureBox1, false);
            this.lblCurrent.Location = new Point(40, 10);
            this.lblCurrent.Size = new Size(260, 20);
            this.lblCurrent.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.lblCurrent.Name = "lblCurrent";
            this.line1.Location = new Point(8, 36);
            this.line1.Size = new Size(300, 6);
            this.line1.ForeColor = Color.Silver;
            this.line1.Name = "line1";
            InitDetail(this.label1, "label1", "会员姓名:", this.lblName, "lblName", 50);
            InitDetail(this.label3, "label3", "开始时间:", this.lblStartTime, "lblStartTime", 76);
            InitDetail(this.label6, "label6", "使用时长:", this.lblUseTime, "lblUseTime", 102);
            InitDetail(this.label5, "label5", "押金:", this.lblDeposit, "lblDeposit", 128);
            this.label13.Location = new Point(10, 160);
            this.label13.Size = new Size(80, 20);
            this.label13.Name = "label13";
            this.label13.Text = "金额:";
            this.textBox_Money.Location = new Point(90, 156);
            this.textBox_Money.Size = new Size(120, 26);
            this.textBox_Money.Name = "textBox_Money";
            SetTextBoxBorderColor(this.textBox_Money, GetDimGrayColor());
            SetTextBoxHasBorder(this.textBox_Money, true);
            SetTextBoxItemHeight(this.textBox_Money, 0);
            SetTextBoxNullText(this.textBox_Money, "");
            SetTextBoxNullTextForeColor(this.textBox_Money, Color.FromArgb(102, 102, 102));
            this.btnSel.Location = new Point(216, 155);
            this.btnSel.Size = new Size(70, 28);
            this.btnSel.Name = "btnSel";
            this.btnSel.Text = "选择";
            SetControlAccessibleRole(this.btnSel, AccessibleRole.PushButton);
            SetImageTextSpace(this.btnSel, 5);
            SetFlatAppearanceMouseDownBackColor(GetButtonFlatAppearance(this.btnSel), Color.FromArgb(79, 153, 215));
            SetFlatAppearanceMouseOverBackColor(GetButtonFlatAppearance(this.btnSel), Color.FromArgb(79, 153, 215));
            SetButtonUseVisualStyleBackColor(this.btnSel, true);
            AddClickHandler(this.btnSel, new EventHandler(this.btnSel_Click));
            this.panelEx2.Controls.AddRange(new Control[] {
                this.pictureBox1, this.lblCurrent, this.line1,
                this.label1, this.lblName, this.label3, this.lblStartTime, this.label6, this.lblUseTime,
                this.label5, this.lblDeposit, this.label13, this.textBox_Money, this.btnSel });
            // 
            // goodsListDataGridView: the goods of the selected station's order; price, number and
            // discount can be edited, the context menu returns a line
            // 
            InitGoodsColumn(this.goodsId, "goodsId", "编号", 40, true, false);
            InitGoodsColumn(this.goodsCode, "goodsCode", "商品编码", 80, true, true);
            InitGoodsColumn(this.goodsName, "goodsName", "商品名称", 110, true, true);
            InitGoodsColumn(this.goodsPrice, "goodsPrice", "单价", 60, false, true);
            InitGoodsColumn(this.goodsNumber, "goodsNumber", "数量", 50, false, true);
            InitGoodsColumn(this.discount, "discount", "折扣", 50, false, true);
            InitGoodsColumn(this.discountPrice, "discountPrice", "金额", 70, true, true);
            InitGoodsColumn(this.GoodsType, "GoodsType", "类型", 40, true, false);
            AddColumnRange(this.goodsListDataGridView.Columns, new DataGridViewColumn[] {
                this.goodsId, this.goodsCode, this.goodsName, this.goodsPrice, this.goodsNumber,
                this.discount, this.discountPrice, this.GoodsType });
            this.goodsListDataGridView.Dock = DockStyle.Fill;
            this.goodsListDataGridView.Name = "goodsListDataGridView";
            SetAllowUserToAddRows(this.goodsListDataGridView, false);
            SetAllowUserToDeleteRows(this.goodsListDataGridView, false);
            SetAllowUserToResizeRows(this.goodsListDataGridView, false);
            SetGridBackgroundColor(this.goodsListDataGridView, Color.White);
            SetGridBorderStyle(this.goodsListDataGridView, BorderStyle.None);
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            SetCellStyleAlignment(headerStyle, DataGridViewContentAlignment.MiddleCenter);
            SetCellStyleForeColor(headerStyle, GetWindowTextColor());
            SetCellStyleSelectionBackColor(headerStyle, GetHighlightColor());
            SetCellStyleSelectionForeColor(headerStyle, GetHighlightTextColor());
            SetCellStyleWrapMode(headerStyle, DataGridViewTriState.True);
            SetColumnHeadersDefaultCellStyle(this.goodsListDataGridView, headerStyle);
            SetColumnHeadersHeightSizeMode(this.goodsListDataGridView, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetContextMenuStrip(this.goodsListDataGridView, this.contextMenuStrip2);
            SetMultiSelect(this.goodsListDataGridView, false);
            SetRowHeadersVisible(this.goodsListDataGridView, false);
            SetRowHeadersWidth(this.goodsListDataGridView, 30);
            SetRowHeight(GetRowTemplate(this.goodsListDataGridView), 26);
            SetSelectionMode(this.goodsListDataGridView, DataGridViewSelectionMode.FullRowSelect);
            AddCellBeginEditHandler(this.goodsListDataGridView, new DataGridViewCellCancelEventHandler(this.dgvHis_CellBeginEdit));
            AddCellEndEditHandler(this.goodsListDataGridView, new DataGridViewCellEventHandler(this.dgvHis_CellEndEdit));
            // The member columns are declared by the form but shown in no grid.
            this.CheckBox.Name = "CheckBox";
            this.ID.Name = "ID";
            this.CardID.Name = "CardID";
            this.CardmianID.Name = "CardmianID";
            this.MemName.Name = "MemName";
            this.Mobile.Name = "Mobile";
            this.Email.Name = "Email";
            // 
            // contextMenuStrip1: actions on the selected station; the items' Tags are the cases of
            // tsmiAccount_Click, Opening shows those that fit its status
            // 
            InitMenuItem(this.tsmiOpen, "tsmiOpen", "开台", "Open");
            InitMenuItem(this.tsmiAdd, "tsmiAdd", "加单", "Add");
            InitMenuItem(this.tsmiAccount, "tsmiAccount", "结账", "Account");
            InitMenuItem(this.tsmiChange, "tsmiChange", "换台", "Change");
            InitMenuItem(this.tsmiReserve, "tsmiReserve", "预约", "Reserve");
            InitMenuItem(this.tsmiStop, "tsmiStop", "停用", "Stop");
            InitMenuItem(this.tsmiSetleisure, "tsmiSetleisure", "设为空闲", "Setleisure");
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsmiOpen, this.tsmiAdd, this.tsmiAccount, this.tsmiChange, this.tsmiReserve, this.tsmiStop, this.tsmiSetleisure });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextMenuStrip2: return a goods line
            // 
            this.tsmiDeleteGoods.Name = "tsmiDeleteGoods";
            this.tsmiDeleteGoods.Text = "退货";
            this.tsmiDeleteGoods.Image = (Image)GetReturnImage();
            this.tsmiDeleteGoods.Click += new EventHandler(this.tsmiDeleteGoods_Click);
            this.contextMenuStrip2.Items.Add(this.tsmiDeleteGoods);
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // backgroundWorker1: loads the area classes and reports them to build the tabs
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_0_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_0_ProgressChanged);
            // 
            // PatternMain
            // 
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(1024, 700));
            ((Control.ControlCollection)GetControls(this)).Add(this.panelEx1);
            ((Control.ControlCollection)GetControls(this)).Add(this.panelExStatusBar);
            ((Control.ControlCollection)GetControls(this)).Add(this.toolStrip_Menu);
            SetFormBorderStyle(this, FormBorderStyle.Sizable);
            SetMaximizeBox(this, true);
            SetMinimizeBox(this, true);
            SetName(this, "PatternMain");
            this.Text = "开台管理";
            this.StartPosition = FormStartPosition.CenterScreen;
            SetWindowState(this, FormWindowState.Maximized);
            AddActivatedHandler(this, new EventHandler(this.PatternMain_Activated));
            AddFormClosingHandler(this, new FormClosingEventHandler(this.PatternMain_FormClosing));
            AddFormClosedHandler(this, new FormClosedEventHandler(this.PatternMain_FormClosed));
            AddLoadHandler(this, new EventHandler(this.PatternMain_Load));
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelExStatusBar.ResumeLayout(false);
            this.toolStrip_Menu.ResumeLayout(false);
            this.toolStrip_Menu.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            EndInit(this.splitContainer3);
            ResumeControlLayout(this.splitContainer3, false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            EndInit(this.splitContainer4);
            ResumeControlLayout(this.splitContainer4, false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            EndInit(this.splitContainer5);
            ResumeControlLayout(this.splitContainer5, false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            EndInit(this.splitContainer6);
            ResumeControlLayout(this.splitContainer6, false);
            ResumeControlLayout(this.toolStrip1, false);
            PerformControlLayout(this.toolStrip1);
            ResumeControlLayout(this.groupBox2, false);
            this.tcAreaClass.ResumeLayout(false);
            EndInit(this.pictureBox1);
            EndInit(this.goodsListDataGridView);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ResumeFormLayout(this, false);
            PerformControlLayout(this);
        }

        private void InitToolButton(ToolStripButton button, string name, string text, string tag, object image, string toolTip)
        {
            button.Name = name;
            button.Text = text;
            button.Tag = tag;
            button.Image = (Image)image;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            SetImageScaling(button, ToolStripItemImageScaling.None);
            SetImageTransparentColor(button, GetMagentaColor());
            SetToolTipText(button, toolTip);
            button.Click += new EventHandler(this.tbtnArea_Click);
        }

        private static void InitStatusLabel(Label label, string name, string text, int x)
        {
            label.Name = name;
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, 6);
        }

        private static void InitRadio(RadioButton radio, string name, string text, int x)
        {
            radio.Name = name;
            radio.Text = text;
            SetControlAutoSize(radio, true);
            radio.Location = new Point(x, 20);
            SetButtonUseVisualStyleBackColor(radio, true);
        }

        private static void InitCountLabel(Label label, string name, string text, int x)
        {
            label.Name = name;
            label.Text = text;
            SetControlAutoSize(label, true);
            label.Location = new Point(x, 22);
        }

        private static void InitDetail(Label title, string titleName, string text, Label value, string valueName, int y)
        {
            title.Name = titleName;
            title.Text = text;
            title.Location = new Point(10, y);
            title.Size = new Size(80, 20);
            value.Name = valueName;
            value.Location = new Point(90, y);
            value.Size = new Size(210, 20);
        }

        private static void InitGoodsColumn(DataGridViewTextBoxColumn column, string name, string header, float weight, bool readOnly, bool visible)
        {
            column.Name = name;
            column.HeaderText = header;
            column.ReadOnly = readOnly;
            column.Visible = visible;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetColumnFillWeight(column, weight);
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void InitMenuItem(ToolStripMenuItem item, string name, string text, string tag)
        {
            item.Name = name;
            item.Text = text;
            item.Tag = tag;
            item.Click += new EventHandler(this.tsmiAccount_Click);
        }
    }
}
