namespace JaldaLio.FormsConsume
{
    partial class ConsumePayPerViewService
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_Order = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
            this.label_TotalConsumeTitle = new System.Windows.Forms.Label();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.linkLabel_ChangeTime = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label_CurrentTime = new System.Windows.Forms.Label();
            this.label_MemPoint = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_MemTotalMoney = new System.Windows.Forms.Label();
            this.label_MemMoney = new System.Windows.Forms.Label();
            this.label_MemLevel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_MemName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblFingerinfo = new System.Windows.Forms.Label();
            this.button_Expense = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.groupBox3 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label_GOverCount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_Guid = new System.Windows.Forms.Label();
            this.label_GPoint = new System.Windows.Forms.Label();
            this.label_GNumber = new System.Windows.Forms.Label();
            this.label_GPrice = new System.Windows.Forms.Label();
            this.label_GName = new System.Windows.Forms.Label();
            this.textBox_Number = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label_OTPoint = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label_OTNumber = new System.Windows.Forms.Label();
            this.label_TotalNumberTitle = new System.Windows.Forms.Label();
            this.cbx_SmsCountConsume = new System.Windows.Forms.CheckBox();
            this.checkBox_Print = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView_List = new System.Windows.Forms.DataGridView();
            this.Column_Guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_List_CountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox_Remark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.groupBox5 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.dataGridView_Goods = new System.Windows.Forms.DataGridView();
            this.Column_CountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Choose = new System.Windows.Forms.DataGridViewLinkColumn();
            this.button_query_goods = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.Panl_Staff = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbxStaff1 = new System.Windows.Forms.ComboBox();
            this.cbxStaff3 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.cbxStaff2 = new System.Windows.Forms.ComboBox();
            this.textBox_GoodsCode = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.contextMenuStrip_Order.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupBox_Query.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Goods)).BeginInit();
            this.Panl_Staff.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip_Order
            // 
            this.contextMenuStrip_Order.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip_Order.Name = "contextMenuStrip_Order";
            this.contextMenuStrip_Order.Size = new System.Drawing.Size(125, 48);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Edit.Text = "修改数量";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Edit_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Delete.Text = "删除产品";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Edit_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupBox_Query);
            this.panelEx1.Controls.Add(this.button_Expense);
            this.panelEx1.Controls.Add(this.Panl_Staff);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Controls.Add(this.groupBox3);
            this.panelEx1.Controls.Add(this.groupBox4);
            this.panelEx1.Controls.Add(this.cbx_SmsCountConsume);
            this.panelEx1.Controls.Add(this.checkBox_Print);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.dataGridView_List);
            this.panelEx1.Controls.Add(this.textBox_Remark);
            this.panelEx1.Controls.Add(this.groupBox5);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1180, 670);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // groupBox_Query
            // 
            this.groupBox_Query.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Query.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox_Query.Controls.Add(this.searchMemberControl);
            this.groupBox_Query.Controls.Add(this.label_TotalConsumeTitle);
            this.groupBox_Query.Controls.Add(this.btnVerifyFingerCode);
            this.groupBox_Query.Controls.Add(this.linkLabel_ChangeTime);
            this.groupBox_Query.Controls.Add(this.label7);
            this.groupBox_Query.Controls.Add(this.label_CurrentTime);
            this.groupBox_Query.Controls.Add(this.label_MemPoint);
            this.groupBox_Query.Controls.Add(this.label1);
            this.groupBox_Query.Controls.Add(this.label_MemTotalMoney);
            this.groupBox_Query.Controls.Add(this.label_MemMoney);
            this.groupBox_Query.Controls.Add(this.label_MemLevel);
            this.groupBox_Query.Controls.Add(this.label2);
            this.groupBox_Query.Controls.Add(this.label_MemName);
            this.groupBox_Query.Controls.Add(this.label3);
            this.groupBox_Query.Controls.Add(this.label9);
            this.groupBox_Query.Controls.Add(this.lblFingerinfo);
            this.groupBox_Query.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Query.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Query.Name = "groupBox_Query";
            this.groupBox_Query.Size = new System.Drawing.Size(1154, 89);
            this.groupBox_Query.TabIndex = 41;
            this.groupBox_Query.TabStop = false;
            this.groupBox_Query.Text = "查找会员";
            // 
            // searchMemberControl
            // 
            this.searchMemberControl.BackColor = System.Drawing.Color.Transparent;
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMemberControl.Location = new System.Drawing.Point(13, 17);
            this.searchMemberControl.Margin = new System.Windows.Forms.Padding(0);
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new System.Windows.Forms.Padding(1);
            this.searchMemberControl.Size = new System.Drawing.Size(318, 33);
            this.searchMemberControl.TabIndex = 1019;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            // 
            // label_TotalConsumeTitle
            // 
            this.label_TotalConsumeTitle.AutoSize = true;
            this.label_TotalConsumeTitle.Location = new System.Drawing.Point(880, 58);
            this.label_TotalConsumeTitle.Name = "label_TotalConsumeTitle";
            this.label_TotalConsumeTitle.Size = new System.Drawing.Size(79, 20);
            this.label_TotalConsumeTitle.TabIndex = 5;
            this.label_TotalConsumeTitle.Text = "累计消费：";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageIndex = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(474, 12);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(86, 40);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            this.btnVerifyFingerCode.Click += new System.EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // linkLabel_ChangeTime
            // 
            this.linkLabel_ChangeTime.AutoSize = true;
            this.linkLabel_ChangeTime.Location = new System.Drawing.Point(939, 22);
            this.linkLabel_ChangeTime.Name = "linkLabel_ChangeTime";
            this.linkLabel_ChangeTime.Size = new System.Drawing.Size(65, 20);
            this.linkLabel_ChangeTime.TabIndex = 1004;
            this.linkLabel_ChangeTime.TabStop = true;
            this.linkLabel_ChangeTime.Text = "历史消费";
            this.linkLabel_ChangeTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ChangeTime_LinkClicked);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(664, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "当前积分：";
            // 
            // label_CurrentTime
            // 
            this.label_CurrentTime.AutoSize = true;
            this.label_CurrentTime.Location = new System.Drawing.Point(770, 22);
            this.label_CurrentTime.Name = "label_CurrentTime";
            this.label_CurrentTime.Size = new System.Drawing.Size(143, 20);
            this.label_CurrentTime.TabIndex = 1003;
            this.label_CurrentTime.Text = "2010-08-21 20:30:52";
            // 
            // label_MemPoint
            // 
            this.label_MemPoint.AutoSize = true;
            this.label_MemPoint.Location = new System.Drawing.Point(749, 58);
            this.label_MemPoint.Name = "label_MemPoint";
            this.label_MemPoint.Size = new System.Drawing.Size(119, 20);
            this.label_MemPoint.TabIndex = 12;
            this.label_MemPoint.Text = "label_MemPoint";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(686, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 1002;
            this.label1.Text = "消费日期：";
            // 
            // label_MemTotalMoney
            // 
            this.label_MemTotalMoney.AutoSize = true;
            this.label_MemTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemTotalMoney.Location = new System.Drawing.Point(965, 58);
            this.label_MemTotalMoney.Name = "label_MemTotalMoney";
            this.label_MemTotalMoney.Size = new System.Drawing.Size(164, 20);
            this.label_MemTotalMoney.TabIndex = 11;
            this.label_MemTotalMoney.Text = "label_MemTotalMoney";
            // 
            // label_MemMoney
            // 
            this.label_MemMoney.AutoSize = true;
            this.label_MemMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemMoney.Location = new System.Drawing.Point(522, 58);
            this.label_MemMoney.Name = "label_MemMoney";
            this.label_MemMoney.Size = new System.Drawing.Size(130, 20);
            this.label_MemMoney.TabIndex = 10;
            this.label_MemMoney.Text = "label_MemMoney";
            // 
            // label_MemLevel
            // 
            this.label_MemLevel.AutoSize = true;
            this.label_MemLevel.ForeColor = System.Drawing.Color.Blue;
            this.label_MemLevel.Location = new System.Drawing.Point(312, 58);
            this.label_MemLevel.Name = "label_MemLevel";
            this.label_MemLevel.Size = new System.Drawing.Size(117, 20);
            this.label_MemLevel.TabIndex = 8;
            this.label_MemLevel.Text = "label_MemLevel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员姓名：";
            // 
            // label_MemName
            // 
            this.label_MemName.AutoSize = true;
            this.label_MemName.Location = new System.Drawing.Point(94, 58);
            this.label_MemName.Name = "label_MemName";
            this.label_MemName.Size = new System.Drawing.Size(123, 20);
            this.label_MemName.TabIndex = 7;
            this.label_MemName.Text = "label_MemName";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(226, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "当前等级：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(437, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "账户余额：";
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Location = new System.Drawing.Point(347, 22);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(121, 20);
            this.lblFingerinfo.TabIndex = 1018;
            this.lblFingerinfo.Text = "输入指纹请点击：";
            // 
            // button_Expense
            // 
            this.button_Expense.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Expense.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_Expense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_Expense.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Expense.ForeColor = System.Drawing.Color.White;
            this.button_Expense.ImageIndex = 5;
            this.button_Expense.Location = new System.Drawing.Point(475, 616);
            this.button_Expense.Name = "button_Expense";
            this.button_Expense.Size = new System.Drawing.Size(102, 40);
            this.button_Expense.TabIndex = 5;
            this.button_Expense.Text = "结算";
            this.button_Expense.Click += new System.EventHandler(this.button_Expense_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageIndex = 5;
            this.buttonX1.Location = new System.Drawing.Point(602, 616);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox3.Controls.Add(this.label_GOverCount);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label_Guid);
            this.groupBox3.Controls.Add(this.label_GPoint);
            this.groupBox3.Controls.Add(this.label_GNumber);
            this.groupBox3.Controls.Add(this.label_GPrice);
            this.groupBox3.Controls.Add(this.label_GName);
            this.groupBox3.Controls.Add(this.textBox_Number);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(383, 99);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(783, 69);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            // 
            // label_GOverCount
            // 
            this.label_GOverCount.AutoSize = true;
            this.label_GOverCount.Location = new System.Drawing.Point(300, 41);
            this.label_GOverCount.Name = "label_GOverCount";
            this.label_GOverCount.Size = new System.Drawing.Size(42, 20);
            this.label_GOverCount.TabIndex = 15;
            this.label_GOverCount.Text = "label";
            this.label_GOverCount.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(215, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 14;
            this.label15.Text = "剩余次数：";
            this.label15.Visible = false;
            // 
            // label_Guid
            // 
            this.label_Guid.AutoSize = true;
            this.label_Guid.Location = new System.Drawing.Point(201, 17);
            this.label_Guid.Name = "label_Guid";
            this.label_Guid.Size = new System.Drawing.Size(80, 20);
            this.label_Guid.TabIndex = 13;
            this.label_Guid.Text = "label_Guid";
            this.label_Guid.Visible = false;
            // 
            // label_GPoint
            // 
            this.label_GPoint.AutoSize = true;
            this.label_GPoint.Location = new System.Drawing.Point(440, 41);
            this.label_GPoint.Name = "label_GPoint";
            this.label_GPoint.Size = new System.Drawing.Size(94, 20);
            this.label_GPoint.TabIndex = 12;
            this.label_GPoint.Text = "label_GPoint";
            // 
            // label_GNumber
            // 
            this.label_GNumber.AutoSize = true;
            this.label_GNumber.Location = new System.Drawing.Point(96, 41);
            this.label_GNumber.Name = "label_GNumber";
            this.label_GNumber.Size = new System.Drawing.Size(113, 20);
            this.label_GNumber.TabIndex = 11;
            this.label_GNumber.Text = "label_GNumber";
            // 
            // label_GPrice
            // 
            this.label_GPrice.AutoSize = true;
            this.label_GPrice.ForeColor = System.Drawing.Color.Red;
            this.label_GPrice.Location = new System.Drawing.Point(440, 17);
            this.label_GPrice.Name = "label_GPrice";
            this.label_GPrice.Size = new System.Drawing.Size(91, 20);
            this.label_GPrice.TabIndex = 10;
            this.label_GPrice.Text = "label_GPrice";
            // 
            // label_GName
            // 
            this.label_GName.AutoSize = true;
            this.label_GName.Location = new System.Drawing.Point(96, 17);
            this.label_GName.Name = "label_GName";
            this.label_GName.Size = new System.Drawing.Size(98, 20);
            this.label_GName.TabIndex = 9;
            this.label_GName.Text = "label_GName";
            // 
            // textBox_Number
            // 
            this.textBox_Number.BackColor = System.Drawing.Color.White;
            this.textBox_Number.HasBorder = true;
            this.textBox_Number.LeftPadding = 0;
            this.textBox_Number.Location = new System.Drawing.Point(289, 12);
            this.textBox_Number.Name = "textBox_Number";
            this.textBox_Number.NullText = "";
            this.textBox_Number.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Number.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Number.Size = new System.Drawing.Size(60, 26);
            this.textBox_Number.TabIndex = 4;
            this.textBox_Number.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(355, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 20);
            this.label14.TabIndex = 5;
            this.label14.Text = "产品积分：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 20);
            this.label12.TabIndex = 3;
            this.label12.Text = "库存数量：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(355, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.TabIndex = 2;
            this.label11.Text = "销售价格：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "产品名称：";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox4.Controls.Add(this.label_OTPoint);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label_OTNumber);
            this.groupBox4.Controls.Add(this.label_TotalNumberTitle);
            this.groupBox4.Location = new System.Drawing.Point(383, 550);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(783, 43);
            this.groupBox4.TabIndex = 40;
            this.groupBox4.TabStop = false;
            // 
            // label_OTPoint
            // 
            this.label_OTPoint.AutoSize = true;
            this.label_OTPoint.Location = new System.Drawing.Point(307, 16);
            this.label_OTPoint.Name = "label_OTPoint";
            this.label_OTPoint.Size = new System.Drawing.Size(103, 20);
            this.label_OTPoint.TabIndex = 28;
            this.label_OTPoint.Text = "label_OTPoint";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(222, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 20);
            this.label19.TabIndex = 19;
            this.label19.Text = "所得积分：";
            // 
            // label_OTNumber
            // 
            this.label_OTNumber.AutoSize = true;
            this.label_OTNumber.Location = new System.Drawing.Point(94, 15);
            this.label_OTNumber.Name = "label_OTNumber";
            this.label_OTNumber.Size = new System.Drawing.Size(122, 20);
            this.label_OTNumber.TabIndex = 27;
            this.label_OTNumber.Text = "label_OTNumber";
            // 
            // label_TotalNumberTitle
            // 
            this.label_TotalNumberTitle.AutoSize = true;
            this.label_TotalNumberTitle.Location = new System.Drawing.Point(9, 15);
            this.label_TotalNumberTitle.Name = "label_TotalNumberTitle";
            this.label_TotalNumberTitle.Size = new System.Drawing.Size(79, 20);
            this.label_TotalNumberTitle.TabIndex = 18;
            this.label_TotalNumberTitle.Text = "数量合计：";
            // 
            // cbx_SmsCountConsume
            // 
            this.cbx_SmsCountConsume.AutoSize = true;
            this.cbx_SmsCountConsume.BackColor = System.Drawing.Color.Transparent;
            this.cbx_SmsCountConsume.Location = new System.Drawing.Point(135, 616);
            this.cbx_SmsCountConsume.Name = "cbx_SmsCountConsume";
            this.cbx_SmsCountConsume.Size = new System.Drawing.Size(84, 24);
            this.cbx_SmsCountConsume.TabIndex = 44;
            this.cbx_SmsCountConsume.Text = "发送短信";
            this.cbx_SmsCountConsume.UseVisualStyleBackColor = false;
            // 
            // checkBox_Print
            // 
            this.checkBox_Print.AutoSize = true;
            this.checkBox_Print.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Print.Location = new System.Drawing.Point(17, 616);
            this.checkBox_Print.Name = "checkBox_Print";
            this.checkBox_Print.Size = new System.Drawing.Size(112, 24);
            this.checkBox_Print.TabIndex = 39;
            this.checkBox_Print.Text = "打印消费小票";
            this.checkBox_Print.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(381, 513);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 20);
            this.label4.TabIndex = 42;
            this.label4.Text = "备注：";
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_List.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Guid,
            this.Column_GoodsName,
            this.Column_Price,
            this.Column_Number,
            this.Column_Point,
            this.Column_List_CountID});
            this.dataGridView_List.Location = new System.Drawing.Point(383, 174);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.RowHeadersWidth = 20;
            this.dataGridView_List.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView_List.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.dataGridView_List.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_List.RowTemplate.Height = 23;
            this.dataGridView_List.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new System.Drawing.Size(783, 273);
            this.dataGridView_List.TabIndex = 37;
            this.dataGridView_List.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_List_CellBeginEdit);
            this.dataGridView_List.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellClick);
            this.dataGridView_List.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellEndEdit);
            this.dataGridView_List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
            // 
            // Column_Guid
            // 
            this.Column_Guid.HeaderText = "Guid";
            this.Column_Guid.Name = "Column_Guid";
            this.Column_Guid.ReadOnly = true;
            this.Column_Guid.Visible = false;
            // 
            // Column_GoodsName
            // 
            this.Column_GoodsName.HeaderText = "产品名称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            this.Column_GoodsName.ReadOnly = true;
            this.Column_GoodsName.Width = 170;
            // 
            // Column_Price
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "0.00";
            this.Column_Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_Price.HeaderText = "单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            this.Column_Price.Width = 80;
            // 
            // Column_Number
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Number.HeaderText = "数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.Width = 70;
            // 
            // Column_Point
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Point.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Point.HeaderText = "积分";
            this.Column_Point.Name = "Column_Point";
            this.Column_Point.ReadOnly = true;
            this.Column_Point.Width = 70;
            // 
            // Column_List_CountID
            // 
            this.Column_List_CountID.HeaderText = "CountID";
            this.Column_List_CountID.Name = "Column_List_CountID";
            this.Column_List_CountID.ReadOnly = true;
            this.Column_List_CountID.Visible = false;
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.BackColor = System.Drawing.Color.White;
            this.textBox_Remark.HasBorder = true;
            this.textBox_Remark.LeftPadding = 0;
            this.textBox_Remark.Location = new System.Drawing.Point(438, 512);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.NullText = "";
            this.textBox_Remark.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Remark.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Remark.Size = new System.Drawing.Size(728, 38);
            this.textBox_Remark.TabIndex = 43;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox5.Controls.Add(this.dataGridView_Goods);
            this.groupBox5.Controls.Add(this.button_query_goods);
            this.groupBox5.Controls.Add(this.textBox_GoodsCode);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(12, 99);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(363, 495);
            this.groupBox5.TabIndex = 34;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "消费项目";
            // 
            // dataGridView_Goods
            // 
            this.dataGridView_Goods.AllowUserToAddRows = false;
            this.dataGridView_Goods.AllowUserToDeleteRows = false;
            this.dataGridView_Goods.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Goods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Goods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Goods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CountID,
            this.Column_GoodsID,
            this.Column_Name,
            this.Column_Quantity,
            this.Column_Choose});
            this.dataGridView_Goods.Location = new System.Drawing.Point(5, 52);
            this.dataGridView_Goods.Name = "dataGridView_Goods";
            this.dataGridView_Goods.ReadOnly = true;
            this.dataGridView_Goods.RowHeadersWidth = 20;
            this.dataGridView_Goods.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView_Goods.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.dataGridView_Goods.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_Goods.RowTemplate.Height = 23;
            this.dataGridView_Goods.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Goods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Goods.Size = new System.Drawing.Size(352, 437);
            this.dataGridView_Goods.TabIndex = 5;
            this.dataGridView_Goods.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Goods_CellContentClick);
            // 
            // Column_CountID
            // 
            this.Column_CountID.HeaderText = "CountID";
            this.Column_CountID.Name = "Column_CountID";
            this.Column_CountID.ReadOnly = true;
            this.Column_CountID.Visible = false;
            // 
            // Column_GoodsID
            // 
            this.Column_GoodsID.HeaderText = "GoodsID";
            this.Column_GoodsID.Name = "Column_GoodsID";
            this.Column_GoodsID.ReadOnly = true;
            this.Column_GoodsID.Visible = false;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "产品或分类";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 180;
            // 
            // Column_Quantity
            // 
            this.Column_Quantity.HeaderText = "剩余次数";
            this.Column_Quantity.Name = "Column_Quantity";
            this.Column_Quantity.ReadOnly = true;
            // 
            // Column_Choose
            // 
            this.Column_Choose.HeaderText = "选择";
            this.Column_Choose.LinkColor = System.Drawing.Color.Black;
            this.Column_Choose.Name = "Column_Choose";
            this.Column_Choose.ReadOnly = true;
            this.Column_Choose.Width = 70;
            // 
            // button_query_goods
            // 
            this.button_query_goods.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_query_goods.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_query_goods.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_query_goods.ForeColor = System.Drawing.Color.White;
            this.button_query_goods.ImageIndex = 5;
            this.button_query_goods.Location = new System.Drawing.Point(271, 17);
            this.button_query_goods.Name = "button_query_goods";
            this.button_query_goods.Size = new System.Drawing.Size(86, 32);
            this.button_query_goods.TabIndex = 5;
            this.button_query_goods.Text = "查找";
            this.button_query_goods.Click += new System.EventHandler(this.button_query_goods_Click);
            // 
            // Panl_Staff
            // 
            this.Panl_Staff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panl_Staff.BackColor = System.Drawing.Color.Transparent;
            this.Panl_Staff.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.Panl_Staff.Controls.Add(this.label30);
            this.Panl_Staff.Controls.Add(this.cbxStaff1);
            this.Panl_Staff.Controls.Add(this.cbxStaff3);
            this.Panl_Staff.Controls.Add(this.label16);
            this.Panl_Staff.Controls.Add(this.label29);
            this.Panl_Staff.Controls.Add(this.cbxStaff2);
            this.Panl_Staff.Location = new System.Drawing.Point(385, 453);
            this.Panl_Staff.Name = "Panl_Staff";
            this.Panl_Staff.Size = new System.Drawing.Size(781, 53);
            this.Panl_Staff.TabIndex = 1011;
            this.Panl_Staff.TabStop = false;
            this.Panl_Staff.Text = "提成";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(512, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(37, 20);
            this.label30.TabIndex = 1014;
            this.label30.Text = "员工";
            // 
            // cbxStaff1
            // 
            this.cbxStaff1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff1.FormattingEnabled = true;
            this.cbxStaff1.Location = new System.Drawing.Point(62, 17);
            this.cbxStaff1.Name = "cbxStaff1";
            this.cbxStaff1.Size = new System.Drawing.Size(195, 28);
            this.cbxStaff1.TabIndex = 1009;
            this.cbxStaff1.SelectedIndexChanged += new System.EventHandler(this.cbxStaff1_SelectedIndexChanged);
            // 
            // cbxStaff3
            // 
            this.cbxStaff3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff3.FormattingEnabled = true;
            this.cbxStaff3.Location = new System.Drawing.Point(555, 17);
            this.cbxStaff3.Name = "cbxStaff3";
            this.cbxStaff3.Size = new System.Drawing.Size(195, 28);
            this.cbxStaff3.TabIndex = 1013;
            this.cbxStaff3.SelectedIndexChanged += new System.EventHandler(this.cbxStaff3_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 20);
            this.label16.TabIndex = 1010;
            this.label16.Text = "员工";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(266, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 20);
            this.label29.TabIndex = 1012;
            this.label29.Text = "员工";
            // 
            // cbxStaff2
            // 
            this.cbxStaff2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff2.FormattingEnabled = true;
            this.cbxStaff2.Location = new System.Drawing.Point(309, 17);
            this.cbxStaff2.Name = "cbxStaff2";
            this.cbxStaff2.Size = new System.Drawing.Size(195, 28);
            this.cbxStaff2.TabIndex = 1011;
            this.cbxStaff2.SelectedIndexChanged += new System.EventHandler(this.cbxStaff2_SelectedIndexChanged);
            // 
            // textBox_GoodsCode
            // 
            this.textBox_GoodsCode.BackColor = System.Drawing.Color.White;
            this.textBox_GoodsCode.Font = new System.Drawing.Font("SimSun", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_GoodsCode.HasBorder = true;
            this.textBox_GoodsCode.LeftPadding = 0;
            this.textBox_GoodsCode.Location = new System.Drawing.Point(6, 20);
            this.textBox_GoodsCode.Name = "textBox_GoodsCode";
            this.textBox_GoodsCode.NullText = "";
            this.textBox_GoodsCode.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_GoodsCode.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_GoodsCode.Size = new System.Drawing.Size(253, 29);
            this.textBox_GoodsCode.TabIndex = 1;
            // 
            // ConsumePayPerViewService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 670);
            this.Controls.Add(this.panelEx1);
            this.Name = "ConsumePayPerViewService";
            this.Text = "计次消费";
            this.Activated += new System.EventHandler(this.ConsumePayPerViewService_Activated);
            this.Load += new System.EventHandler(this.ConsumePayPerViewService_Load);
            this.contextMenuStrip_Order.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupBox_Query.ResumeLayout(false);
            this.groupBox_Query.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Goods)).EndInit();
            this.Panl_Staff.ResumeLayout(false);
            this.Panl_Staff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_GoodsCode;
        private System.Windows.Forms.DataGridView dataGridView_Goods;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label_MemPoint;
        public System.Windows.Forms.Label label_MemName;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_query_goods;
        private System.Windows.Forms.CheckBox cbx_SmsCountConsume;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Remark;
        private System.Windows.Forms.Label label_GPrice;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label4;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Expense;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label_OTPoint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_MemMoney;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_Print;
        private System.Windows.Forms.Label lblFingerinfo;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cbxStaff1;
        public JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        public JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox5;
        public JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox3;
        public JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox4;
        public JaldaLio.ZENRARENControls.ZENRARENGroupBox Panl_Staff;
        private JaldaLio.Controls.ZenrarenSearchMember searchMemberControl;
        public System.Windows.Forms.Label label_OTNumber;
        public System.Windows.Forms.Label label_Guid;
        public System.Windows.Forms.Label label_GName;
        public System.Windows.Forms.LinkLabel linkLabel_ChangeTime;
        private System.Windows.Forms.Label label_CurrentTime;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.ComboBox cbxStaff2;
        private System.Windows.Forms.ComboBox cbxStaff3;
        public System.Windows.Forms.Label label_GPoint;
        private System.Windows.Forms.Label label_GNumber;
        public System.Windows.Forms.Label label_GOverCount;
        public ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Number;
        private System.Windows.Forms.Label label_TotalNumberTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_TotalConsumeTitle;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label_MemTotalMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Point;
        private System.Windows.Forms.DataGridViewLinkColumn Column_Choose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_List_CountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Order;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Quantity;
    }
}
