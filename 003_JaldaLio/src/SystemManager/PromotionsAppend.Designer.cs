namespace JaldaLio.SystemManager
{
    partial class PromotionsAppend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.textBox_Title = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.radioButton_Time_Birthday = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Month = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Week = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Only = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label_Goods_Hidden = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Remark = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.panel_Date2 = new System.Windows.Forms.Panel();
            this.txtDateEnun = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.panel_Order = new System.Windows.Forms.Panel();
            this.textBox_Order_Gave = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.checkBox_Order_Double = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label_Recharge = new System.Windows.Forms.Label();
            this.label_Order_Unit = new System.Windows.Forms.Label();
            this.label_Order_Sign = new System.Windows.Forms.Label();
            this.textBox_Order_Reach = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.comboBox_Order_Type = new System.Windows.Forms.ComboBox();
            this.panel_Goods = new System.Windows.Forms.Panel();
            this.comboBox_Order_Class = new System.Windows.Forms.ComboBox();
            this.label_GoodsOrClass_ID = new System.Windows.Forms.Label();
            this.label_GoodsInfo = new System.Windows.Forms.Label();
            this.linkLabel_ChooseGoods = new System.Windows.Forms.LinkLabel();
            this.radioButton_Order_Goods = new System.Windows.Forms.RadioButton();
            this.radioButton_Order_Class = new System.Windows.Forms.RadioButton();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.panel_Money = new System.Windows.Forms.Panel();
            this.textBox_Money_Gave = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.checkBox_Money_Double = new System.Windows.Forms.CheckBox();
            this.textBox_Money_Reach = new TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton_Type_Goods = new System.Windows.Forms.RadioButton();
            this.radioButton_Type_Order = new System.Windows.Forms.RadioButton();
            this.radioButton_Type_Money = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Save = new TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.btnExit = new TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Date2.SuspendLayout();
            this.panel_Order.SuspendLayout();
            this.panel_Goods.SuspendLayout();
            this.panel_Date.SuspendLayout();
            this.panel_Money.SuspendLayout();
            this.contextMenuStrip_Right.SuspendLayout();
            this.SuspendLayout();
            // panelEx11
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.button_Save);
            this.panelEx11.Controls.Add(this.textBox_Title);
            this.panelEx11.Controls.Add(this.panel_Goods);
            this.panelEx11.Controls.Add(this.radioButton_Type_Goods);
            this.panelEx11.Controls.Add(this.panel_Date);
            this.panelEx11.Controls.Add(this.textBox_Remark);
            this.panelEx11.Controls.Add(this.label13);
            this.panelEx11.Controls.Add(this.panel1);
            this.panelEx11.Controls.Add(this.panel_Money);
            this.panelEx11.Controls.Add(this.label1);
            this.panelEx11.Controls.Add(this.radioButton_Type_Order);
            this.panelEx11.Controls.Add(this.radioButton_Type_Money);
            this.panelEx11.Controls.Add(this.label6);
            this.panelEx11.Controls.Add(this.panel_Date2);
            this.panelEx11.Controls.Add(this.label12);
            this.panelEx11.Controls.Add(this.panel_Order);
            this.panelEx11.Controls.Add(this.label8);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(656, 427);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 18;
            // textBox_Title
            this.textBox_Title.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Title.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Title.IsEnterToTab = true;
            this.textBox_Title.LeftMargin = 0;
            this.textBox_Title.Location = new System.Drawing.Point(145, 21);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.PromptText = "";
            this.textBox_Title.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Title.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Title.Size = new System.Drawing.Size(411, 29);
            this.textBox_Title.TabIndex = 35;
            // radioButton_Time_Birthday
            this.radioButton_Time_Birthday.AutoSize = true;
            this.radioButton_Time_Birthday.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Time_Birthday.Location = new System.Drawing.Point(283, 6);
            this.radioButton_Time_Birthday.Name = "radioButton_Time_Birthday";
            this.radioButton_Time_Birthday.Size = new System.Drawing.Size(124, 25);
            this.radioButton_Time_Birthday.TabIndex = 10;
            this.radioButton_Time_Birthday.Tag = "Birthday";
            this.radioButton_Time_Birthday.Text = "会员生日当天";
            this.radioButton_Time_Birthday.UseVisualStyleBackColor = false;
            this.radioButton_Time_Birthday.Click += new System.EventHandler(this.radioButton_Time_Only_CheckedChanged);
            // radioButton_Time_Month
            this.radioButton_Time_Month.AutoSize = true;
            this.radioButton_Time_Month.Location = new System.Drawing.Point(201, 6);
            this.radioButton_Time_Month.Name = "radioButton_Time_Month";
            this.radioButton_Time_Month.Size = new System.Drawing.Size(76, 25);
            this.radioButton_Time_Month.TabIndex = 9;
            this.radioButton_Time_Month.Tag = "Month";
            this.radioButton_Time_Month.Text = "按每月";
            this.radioButton_Time_Month.UseVisualStyleBackColor = true;
            this.radioButton_Time_Month.Click += new System.EventHandler(this.radioButton_Time_Only_CheckedChanged);
            // radioButton_Time_Week
            this.radioButton_Time_Week.AutoSize = true;
            this.radioButton_Time_Week.Location = new System.Drawing.Point(119, 6);
            this.radioButton_Time_Week.Name = "radioButton_Time_Week";
            this.radioButton_Time_Week.Size = new System.Drawing.Size(76, 25);
            this.radioButton_Time_Week.TabIndex = 8;
            this.radioButton_Time_Week.Tag = "Week";
            this.radioButton_Time_Week.Text = "按每周";
            this.radioButton_Time_Week.UseVisualStyleBackColor = true;
            this.radioButton_Time_Week.Click += new System.EventHandler(this.radioButton_Time_Only_CheckedChanged);
            // radioButton_Time_Only
            this.radioButton_Time_Only.AutoSize = true;
            this.radioButton_Time_Only.Checked = true;
            this.radioButton_Time_Only.Location = new System.Drawing.Point(5, 6);
            this.radioButton_Time_Only.Name = "radioButton_Time_Only";
            this.radioButton_Time_Only.Size = new System.Drawing.Size(108, 25);
            this.radioButton_Time_Only.TabIndex = 7;
            this.radioButton_Time_Only.TabStop = true;
            this.radioButton_Time_Only.Tag = "Only";
            this.radioButton_Time_Only.Text = "固定时间段";
            this.radioButton_Time_Only.UseVisualStyleBackColor = true;
            this.radioButton_Time_Only.CheckedChanged += new System.EventHandler(this.radioButton_Time_Only_CheckedChanged);
            // panel1
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radioButton_Time_Only);
            this.panel1.Controls.Add(this.radioButton_Time_Week);
            this.panel1.Controls.Add(this.radioButton_Time_Month);
            this.panel1.Controls.Add(this.radioButton_Time_Birthday);
            this.panel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(146, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 37);
            this.panel1.TabIndex = 38;
            // label8
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(48, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 21);
            this.label8.TabIndex = 33;
            this.label8.Text = "活动内容：";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(142, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 21);
            this.label7.TabIndex = 16;
            this.label7.Text = "—";
            // dtpEnd
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(180, 5);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(129, 29);
            this.dtpEnd.TabIndex = 15;
            // dtpStart
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(6, 5);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(124, 29);
            this.dtpStart.TabIndex = 14;
            // label_Goods_Hidden
            this.label_Goods_Hidden.AutoSize = true;
            this.label_Goods_Hidden.Location = new System.Drawing.Point(270, 37);
            this.label_Goods_Hidden.Name = "label_Goods_Hidden";
            this.label_Goods_Hidden.Size = new System.Drawing.Size(46, 21);
            this.label_Goods_Hidden.TabIndex = 9;
            this.label_Goods_Hidden.Text = "label";
            this.label_Goods_Hidden.Visible = false;
            // label12
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(16, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 21);
            this.label12.TabIndex = 34;
            this.label12.Text = "优惠活动标题：";
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(48, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label6.TabIndex = 31;
            this.label6.Text = "活动期限：";
            // textBox_Remark
            this.textBox_Remark.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Remark.IsEnterToTab = true;
            this.textBox_Remark.LeftMargin = 0;
            this.textBox_Remark.Location = new System.Drawing.Point(145, 269);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.PromptText = "";
            this.textBox_Remark.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Remark.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Remark.Size = new System.Drawing.Size(423, 83);
            this.textBox_Remark.TabIndex = 40;
            // label13
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(80, 269);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 21);
            this.label13.TabIndex = 39;
            this.label13.Text = "备注：";
            // panel_Date2
            this.panel_Date2.BackColor = System.Drawing.Color.Transparent;
            this.panel_Date2.Controls.Add(this.txtDateEnun);
            this.panel_Date2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Date2.Location = new System.Drawing.Point(147, 99);
            this.panel_Date2.Name = "panel_Date2";
            this.panel_Date2.Size = new System.Drawing.Size(409, 39);
            this.panel_Date2.TabIndex = 41;
            this.panel_Date2.Visible = false;
            // txtDateEnun
            this.txtDateEnun.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateEnun.IsEnterToTab = true;
            this.txtDateEnun.LeftMargin = 0;
            this.txtDateEnun.Location = new System.Drawing.Point(4, 5);
            this.txtDateEnun.Name = "txtDateEnun";
            this.txtDateEnun.PromptText = "请输入月份或者周(0代表周日)，例如：1,2,3";
            this.txtDateEnun.PromptTextFont = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDateEnun.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtDateEnun.Size = new System.Drawing.Size(402, 29);
            this.txtDateEnun.TabIndex = 14;
            // panel_Order
            this.panel_Order.BackColor = System.Drawing.Color.Transparent;
            this.panel_Order.Controls.Add(this.textBox_Order_Gave);
            this.panel_Order.Controls.Add(this.comboBox_Order_Type);
            this.panel_Order.Controls.Add(this.checkBox_Order_Double);
            this.panel_Order.Controls.Add(this.label_Order_Unit);
            this.panel_Order.Controls.Add(this.label_Order_Sign);
            this.panel_Order.Controls.Add(this.textBox_Order_Reach);
            this.panel_Order.Controls.Add(this.label11);
            this.panel_Order.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Order.Location = new System.Drawing.Point(146, 195);
            this.panel_Order.Name = "panel_Order";
            this.panel_Order.Size = new System.Drawing.Size(504, 44);
            this.panel_Order.TabIndex = 32;
            this.panel_Order.Visible = false;
            // textBox_Order_Gave
            this.textBox_Order_Gave.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Order_Gave.IsEnterToTab = true;
            this.textBox_Order_Gave.LeftMargin = 0;
            this.textBox_Order_Gave.Location = new System.Drawing.Point(297, 7);
            this.textBox_Order_Gave.MaxLength = 8;
            this.textBox_Order_Gave.Name = "textBox_Order_Gave";
            this.textBox_Order_Gave.PromptText = "";
            this.textBox_Order_Gave.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Order_Gave.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Order_Gave.Size = new System.Drawing.Size(50, 29);
            this.textBox_Order_Gave.TabIndex = 12;
            this.textBox_Order_Gave.Text = "0";
            this.textBox_Order_Gave.Enter += new System.EventHandler(this.textBox_Money_Reach_Enter);
            this.textBox_Order_Gave.Leave += new System.EventHandler(this.textBox_Money_Reach_Leave);
            // checkBox_Order_Double
            this.checkBox_Order_Double.AutoSize = true;
            this.checkBox_Order_Double.Location = new System.Drawing.Point(382, 9);
            this.checkBox_Order_Double.Name = "checkBox_Order_Double";
            this.checkBox_Order_Double.Size = new System.Drawing.Size(125, 25);
            this.checkBox_Order_Double.TabIndex = 10;
            this.checkBox_Order_Double.Text = "金额自动翻倍";
            this.checkBox_Order_Double.UseVisualStyleBackColor = true;
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(109, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(58, 21);
            this.label11.TabIndex = 5;
            this.label11.Text = "消费满";
            // label_Recharge
            this.label_Recharge.AutoSize = true;
            this.label_Recharge.Location = new System.Drawing.Point(8, 13);
            this.label_Recharge.Name = "label_Recharge";
            this.label_Recharge.Size = new System.Drawing.Size(58, 21);
            this.label_Recharge.TabIndex = 0;
            this.label_Recharge.Text = "充值满";
            // label_Order_Unit
            this.label_Order_Unit.AutoSize = true;
            this.label_Order_Unit.Location = new System.Drawing.Point(351, 11);
            this.label_Order_Unit.Name = "label_Order_Unit";
            this.label_Order_Unit.Size = new System.Drawing.Size(26, 21);
            this.label_Order_Unit.TabIndex = 9;
            this.label_Order_Unit.Text = "元";
            // label_Order_Sign
            this.label_Order_Sign.AutoSize = true;
            this.label_Order_Sign.Location = new System.Drawing.Point(226, 11);
            this.label_Order_Sign.Name = "label_Order_Sign";
            this.label_Order_Sign.Size = new System.Drawing.Size(68, 21);
            this.label_Order_Sign.TabIndex = 7;
            this.label_Order_Sign.Text = "元  赠送";
            // textBox_Order_Reach
            this.textBox_Order_Reach.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Order_Reach.IsEnterToTab = true;
            this.textBox_Order_Reach.LeftMargin = 0;
            this.textBox_Order_Reach.Location = new System.Drawing.Point(171, 8);
            this.textBox_Order_Reach.MaxLength = 8;
            this.textBox_Order_Reach.Name = "textBox_Order_Reach";
            this.textBox_Order_Reach.PromptText = "";
            this.textBox_Order_Reach.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Order_Reach.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Order_Reach.Size = new System.Drawing.Size(50, 29);
            this.textBox_Order_Reach.TabIndex = 6;
            this.textBox_Order_Reach.Text = "0";
            this.textBox_Order_Reach.Enter += new System.EventHandler(this.textBox_Money_Reach_Enter);
            this.textBox_Order_Reach.Leave += new System.EventHandler(this.textBox_Money_Reach_Leave);
            // comboBox_Order_Type
            this.comboBox_Order_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Order_Type.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Order_Type.FormattingEnabled = true;
            this.comboBox_Order_Type.Location = new System.Drawing.Point(6, 7);
            this.comboBox_Order_Type.Name = "comboBox_Order_Type";
            this.comboBox_Order_Type.Size = new System.Drawing.Size(99, 28);
            this.comboBox_Order_Type.TabIndex = 11;
            this.comboBox_Order_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Order_Type_SelectedIndexChanged);
            // panel_Goods
            this.panel_Goods.BackColor = System.Drawing.Color.Transparent;
            this.panel_Goods.Controls.Add(this.label_Goods_Hidden);
            this.panel_Goods.Controls.Add(this.label_GoodsOrClass_ID);
            this.panel_Goods.Controls.Add(this.label_GoodsInfo);
            this.panel_Goods.Controls.Add(this.linkLabel_ChooseGoods);
            this.panel_Goods.Controls.Add(this.comboBox_Order_Class);
            this.panel_Goods.Controls.Add(this.radioButton_Order_Goods);
            this.panel_Goods.Controls.Add(this.radioButton_Order_Class);
            this.panel_Goods.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Goods.Location = new System.Drawing.Point(145, 191);
            this.panel_Goods.Name = "panel_Goods";
            this.panel_Goods.Size = new System.Drawing.Size(432, 70);
            this.panel_Goods.TabIndex = 30;
            this.panel_Goods.Visible = false;
            // comboBox_Order_Class
            this.comboBox_Order_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Order_Class.Enabled = false;
            this.comboBox_Order_Class.FormattingEnabled = true;
            this.comboBox_Order_Class.Location = new System.Drawing.Point(91, 33);
            this.comboBox_Order_Class.Name = "comboBox_Order_Class";
            this.comboBox_Order_Class.Size = new System.Drawing.Size(121, 29);
            this.comboBox_Order_Class.TabIndex = 5;
            this.comboBox_Order_Class.SelectedIndexChanged += new System.EventHandler(this.comboBox_Order_Class_SelectedIndexChanged);
            // label_GoodsOrClass_ID
            this.label_GoodsOrClass_ID.AutoSize = true;
            this.label_GoodsOrClass_ID.Location = new System.Drawing.Point(218, 37);
            this.label_GoodsOrClass_ID.Name = "label_GoodsOrClass_ID";
            this.label_GoodsOrClass_ID.Size = new System.Drawing.Size(46, 21);
            this.label_GoodsOrClass_ID.TabIndex = 8;
            this.label_GoodsOrClass_ID.Text = "label";
            this.label_GoodsOrClass_ID.Visible = false;
            // label_GoodsInfo
            this.label_GoodsInfo.AutoSize = true;
            this.label_GoodsInfo.Location = new System.Drawing.Point(212, 7);
            this.label_GoodsInfo.Name = "label_GoodsInfo";
            this.label_GoodsInfo.Size = new System.Drawing.Size(46, 21);
            this.label_GoodsInfo.TabIndex = 7;
            this.label_GoodsInfo.Text = "label";
            // linkLabel_ChooseGoods
            this.linkLabel_ChooseGoods.AutoSize = true;
            this.linkLabel_ChooseGoods.Location = new System.Drawing.Point(123, 7);
            this.linkLabel_ChooseGoods.Name = "linkLabel_ChooseGoods";
            this.linkLabel_ChooseGoods.Size = new System.Drawing.Size(74, 21);
            this.linkLabel_ChooseGoods.TabIndex = 6;
            this.linkLabel_ChooseGoods.TabStop = true;
            this.linkLabel_ChooseGoods.Text = "选择产品";
            this.linkLabel_ChooseGoods.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ChooseGoods_LinkClicked);
            // radioButton_Order_Goods
            this.radioButton_Order_Goods.AutoSize = true;
            this.radioButton_Order_Goods.Checked = true;
            this.radioButton_Order_Goods.Location = new System.Drawing.Point(9, 5);
            this.radioButton_Order_Goods.Name = "radioButton_Order_Goods";
            this.radioButton_Order_Goods.Size = new System.Drawing.Size(108, 25);
            this.radioButton_Order_Goods.TabIndex = 3;
            this.radioButton_Order_Goods.TabStop = true;
            this.radioButton_Order_Goods.Text = "按单个产品";
            this.radioButton_Order_Goods.UseVisualStyleBackColor = true;
            this.radioButton_Order_Goods.CheckedChanged += new System.EventHandler(this.radioButton_Order_Goods_CheckedChanged);
            // radioButton_Order_Class
            this.radioButton_Order_Class.AutoSize = true;
            this.radioButton_Order_Class.Location = new System.Drawing.Point(9, 33);
            this.radioButton_Order_Class.Name = "radioButton_Order_Class";
            this.radioButton_Order_Class.Size = new System.Drawing.Size(76, 25);
            this.radioButton_Order_Class.TabIndex = 4;
            this.radioButton_Order_Class.Text = "按类别";
            this.radioButton_Order_Class.UseVisualStyleBackColor = true;
            this.radioButton_Order_Class.CheckedChanged += new System.EventHandler(this.radioButton_Order_Goods_CheckedChanged);
            // panel_Date
            this.panel_Date.BackColor = System.Drawing.Color.Transparent;
            this.panel_Date.Controls.Add(this.label7);
            this.panel_Date.Controls.Add(this.dtpEnd);
            this.panel_Date.Controls.Add(this.dtpStart);
            this.panel_Date.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Date.Location = new System.Drawing.Point(147, 99);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(319, 39);
            this.panel_Date.TabIndex = 37;
            // panel_Money
            this.panel_Money.BackColor = System.Drawing.Color.Transparent;
            this.panel_Money.Controls.Add(this.checkBox_Money_Double);
            this.panel_Money.Controls.Add(this.label5);
            this.panel_Money.Controls.Add(this.textBox_Money_Gave);
            this.panel_Money.Controls.Add(this.label4);
            this.panel_Money.Controls.Add(this.textBox_Money_Reach);
            this.panel_Money.Controls.Add(this.label_Recharge);
            this.panel_Money.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Money.Location = new System.Drawing.Point(148, 191);
            this.panel_Money.Name = "panel_Money";
            this.panel_Money.Size = new System.Drawing.Size(464, 45);
            this.panel_Money.TabIndex = 29;
            // textBox_Money_Gave
            this.textBox_Money_Gave.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Money_Gave.IsEnterToTab = true;
            this.textBox_Money_Gave.LeftMargin = 0;
            this.textBox_Money_Gave.Location = new System.Drawing.Point(238, 9);
            this.textBox_Money_Gave.MaxLength = 8;
            this.textBox_Money_Gave.Name = "textBox_Money_Gave";
            this.textBox_Money_Gave.PromptText = "";
            this.textBox_Money_Gave.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Money_Gave.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Money_Gave.Size = new System.Drawing.Size(50, 29);
            this.textBox_Money_Gave.TabIndex = 3;
            this.textBox_Money_Gave.Text = "0";
            this.textBox_Money_Gave.Enter += new System.EventHandler(this.textBox_Money_Reach_Enter);
            this.textBox_Money_Gave.Leave += new System.EventHandler(this.textBox_Money_Reach_Leave);
            // checkBox_Money_Double
            this.checkBox_Money_Double.AutoSize = true;
            this.checkBox_Money_Double.Location = new System.Drawing.Point(331, 11);
            this.checkBox_Money_Double.Name = "checkBox_Money_Double";
            this.checkBox_Money_Double.Size = new System.Drawing.Size(125, 25);
            this.checkBox_Money_Double.TabIndex = 11;
            this.checkBox_Money_Double.Text = "金额自动翻倍";
            this.checkBox_Money_Double.UseVisualStyleBackColor = true;
            // textBox_Money_Reach
            this.textBox_Money_Reach.EditBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_Money_Reach.IsEnterToTab = true;
            this.textBox_Money_Reach.LeftMargin = 0;
            this.textBox_Money_Reach.Location = new System.Drawing.Point(72, 9);
            this.textBox_Money_Reach.MaxLength = 8;
            this.textBox_Money_Reach.Name = "textBox_Money_Reach";
            this.textBox_Money_Reach.PromptText = "";
            this.textBox_Money_Reach.PromptTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Money_Reach.PromptTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.textBox_Money_Reach.Size = new System.Drawing.Size(57, 29);
            this.textBox_Money_Reach.TabIndex = 1;
            this.textBox_Money_Reach.Text = "0";
            this.textBox_Money_Reach.Enter += new System.EventHandler(this.textBox_Money_Reach_Enter);
            this.textBox_Money_Reach.Leave += new System.EventHandler(this.textBox_Money_Reach_Leave);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(294, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 21);
            this.label5.TabIndex = 4;
            this.label5.Text = "元";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 21);
            this.label4.TabIndex = 2;
            this.label4.Text = "元       赠送";
            // radioButton_Type_Goods
            this.radioButton_Type_Goods.AutoSize = true;
            this.radioButton_Type_Goods.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Type_Goods.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Type_Goods.Location = new System.Drawing.Point(392, 152);
            this.radioButton_Type_Goods.Name = "radioButton_Type_Goods";
            this.radioButton_Type_Goods.Size = new System.Drawing.Size(220, 25);
            this.radioButton_Type_Goods.TabIndex = 36;
            this.radioButton_Type_Goods.TabStop = true;
            this.radioButton_Type_Goods.Tag = "Goods";
            this.radioButton_Type_Goods.Text = "按产品或分类设置消费优惠";
            this.radioButton_Type_Goods.UseVisualStyleBackColor = false;
            this.radioButton_Type_Goods.Visible = false;
            this.radioButton_Type_Goods.CheckedChanged += new System.EventHandler(this.radioButton_Type_Money_CheckedChanged);
            // radioButton_Type_Order
            this.radioButton_Type_Order.AutoSize = true;
            this.radioButton_Type_Order.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Type_Order.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Type_Order.Location = new System.Drawing.Point(255, 152);
            this.radioButton_Type_Order.Name = "radioButton_Type_Order";
            this.radioButton_Type_Order.Size = new System.Drawing.Size(124, 25);
            this.radioButton_Type_Order.TabIndex = 27;
            this.radioButton_Type_Order.TabStop = true;
            this.radioButton_Type_Order.Tag = "Consume";
            this.radioButton_Type_Order.Text = "整单消费优惠";
            this.radioButton_Type_Order.UseVisualStyleBackColor = false;
            this.radioButton_Type_Order.CheckedChanged += new System.EventHandler(this.radioButton_Type_Money_CheckedChanged);
            // radioButton_Type_Money
            this.radioButton_Type_Money.AutoSize = true;
            this.radioButton_Type_Money.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Type_Money.Checked = true;
            this.radioButton_Type_Money.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Type_Money.Location = new System.Drawing.Point(151, 152);
            this.radioButton_Type_Money.Name = "radioButton_Type_Money";
            this.radioButton_Type_Money.Size = new System.Drawing.Size(92, 25);
            this.radioButton_Type_Money.TabIndex = 26;
            this.radioButton_Type_Money.TabStop = true;
            this.radioButton_Type_Money.Tag = "Recharge";
            this.radioButton_Type_Money.Text = "充值优惠";
            this.radioButton_Type_Money.UseVisualStyleBackColor = false;
            this.radioButton_Type_Money.CheckedChanged += new System.EventHandler(this.radioButton_Type_Money_CheckedChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(48, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 28;
            this.label1.Text = "优惠类型：";
            // button_Save
            this.button_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Save.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.button_Save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.button_Save.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Save.ForeColor = System.Drawing.Color.White;
            this.button_Save.ImageTextSpace = 5;
            this.button_Save.Location = new System.Drawing.Point(451, 378);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(86, 37);
            this.button_Save.TabIndex = 81;
            this.button_Save.Text = "保存";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // btnExit
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnExit.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new System.Drawing.Point(543, 377);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 38);
            this.btnExit.TabIndex = 82;
            this.btnExit.Text = "退出";
            // toolTip
            this.toolTip.AutoPopDelay = 500000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // contextMenuStrip_Right
            this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip_Right.Name = "contextMenuStrip_Right";
            this.contextMenuStrip_Right.Size = new System.Drawing.Size(137, 48);
            // ToolStripMenuItem_Edit
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_Edit.Text = "编辑此条件";
            // ToolStripMenuItem_Delete
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_Delete.Text = "删除此条件";
            // PromotionsAppend
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 427);
            this.Controls.Add(this.panelEx11);
            this.Name = "PromotionsAppend";
            this.Text = "新增优惠活动";
            this.Load += new System.EventHandler(this.PromotionsAppend_Load);
            this.contextMenuStrip_Right.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panel_Goods.ResumeLayout(false);
            this.panel_Goods.PerformLayout();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Money.ResumeLayout(false);
            this.panel_Money.PerformLayout();
            this.panel_Date2.ResumeLayout(false);
            this.panel_Date2.PerformLayout();
            this.panel_Order.ResumeLayout(false);
            this.panel_Order.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.Panel panel_Money;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_Money_Double;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton_Type_Goods;
        private System.Windows.Forms.RadioButton radioButton_Type_Order;
        private System.Windows.Forms.RadioButton radioButton_Type_Money;
        private TZXControlLibrary.ButtonEx.TzxButtonEx button_Save;
        private TZXControlLibrary.ButtonEx.TzxButtonEx btnExit;
        private System.Windows.Forms.Panel panel_Goods;
        private System.Windows.Forms.Label label_GoodsOrClass_ID;
        private System.Windows.Forms.Label label_GoodsInfo;
        private System.Windows.Forms.LinkLabel linkLabel_ChooseGoods;
        private System.Windows.Forms.RadioButton radioButton_Order_Goods;
        private System.Windows.Forms.RadioButton radioButton_Order_Class;
        private System.Windows.Forms.Panel panel_Order;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Order_Gave;
        private System.Windows.Forms.CheckBox checkBox_Order_Double;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_Recharge;
        private System.Windows.Forms.Label label_Order_Unit;
        private System.Windows.Forms.Label label_Order_Sign;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Order_Reach;
        private System.Windows.Forms.ComboBox comboBox_Order_Type;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Money_Gave;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Money_Reach;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Goods_Hidden;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButton_Time_Birthday;
        private System.Windows.Forms.RadioButton radioButton_Time_Month;
        private System.Windows.Forms.RadioButton radioButton_Time_Week;
        private System.Windows.Forms.RadioButton radioButton_Time_Only;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Title;
        private System.Windows.Forms.Label label12;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_Remark;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panel_Date2;
        private TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtDateEnun;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Order_Class;
    }
}
