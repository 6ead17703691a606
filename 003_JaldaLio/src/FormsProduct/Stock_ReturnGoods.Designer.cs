namespace JaldaLio.FormsProduct
{
    partial class Stock_ReturnGoods
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxSupplier = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelSupplier = new ZENRARENControlLibrary.ZenraRenForms.ZENRARENLable();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_End = new System.Windows.Forms.DateTimePicker();
            this.dateTime_Stock = new System.Windows.Forms.DateTimePicker();
            this.txtOrderCode = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.LabelOrderCode = new ZENRARENControlLibrary.ZenraRenForms.ZENRARENLable();
            this.labelTotalNumber = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.intButtonSelect = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.labelTotalMoney = new System.Windows.Forms.Label();
            this.myGroupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.intGroupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.dtOrderGoodsList = new System.Windows.Forms.DataGridView();
            this.ColumnGoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTotalMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxReturnDetail = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.dataGridViewReturn = new System.Windows.Forms.DataGridView();
            this.ReturnGoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailGoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnGoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnGoodsUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailNumbers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnNumNow = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.panelEx11.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.intGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtOrderGoodsList)).BeginInit();
            this.groupBoxReturnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReturn)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx11
            // 
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.groupBoxReturnDetail);
            this.panelEx11.Controls.Add(this.intGroupBox1);
            this.panelEx11.Controls.Add(this.myGroupBox1);
            this.panelEx11.Controls.Add(this.labelTotalMoney);
            this.panelEx11.Controls.Add(this.labelTotalNumber);
            this.panelEx11.Controls.Add(this.label3);
            this.panelEx11.Controls.Add(this.label2);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(953, 660);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 22;
            // 
            // comboBoxSupplier
            // 
            this.comboBoxSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSupplier.FormattingEnabled = true;
            this.comboBoxSupplier.Location = new System.Drawing.Point(98, 51);
            this.comboBoxSupplier.Name = "comboBoxSupplier";
            this.comboBoxSupplier.Size = new System.Drawing.Size(130, 28);
            this.comboBoxSupplier.TabIndex = 82;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 616);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 92;
            this.label2.Text = "总数量：";
            // 
            // LabelSupplier
            // 
            this.LabelSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LabelSupplier.AutoSize = true;
            this.LabelSupplier.Location = new System.Drawing.Point(338, 53);
            this.LabelSupplier.Name = "LabelSupplier";
            this.LabelSupplier.Size = new System.Drawing.Size(0, 20);
            this.LabelSupplier.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 40;
            this.label1.Text = "供货商：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(260, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 83;
            this.label4.Text = "结束日期：";
            // 
            // dtp_End
            // 
            this.dtp_End.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_End.Location = new System.Drawing.Point(345, 51);
            this.dtp_End.Name = "dtp_End";
            this.dtp_End.ShowCheckBox = true;
            this.dtp_End.Size = new System.Drawing.Size(138, 26);
            this.dtp_End.TabIndex = 84;
            this.dtp_End.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // dateTime_Stock
            // 
            this.dateTime_Stock.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTime_Stock.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTime_Stock.Location = new System.Drawing.Point(344, 16);
            this.dateTime_Stock.Name = "dateTime_Stock";
            this.dateTime_Stock.ShowCheckBox = true;
            this.dateTime_Stock.Size = new System.Drawing.Size(138, 26);
            this.dateTime_Stock.TabIndex = 75;
            this.dateTime_Stock.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderCode.BorderColor = System.Drawing.Color.DimGray;
            this.txtOrderCode.HasBorder = true;
            this.txtOrderCode.ItemHeight = 0;
            this.txtOrderCode.Location = new System.Drawing.Point(97, 18);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.NullText = "";
            this.txtOrderCode.NullTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOrderCode.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtOrderCode.Size = new System.Drawing.Size(130, 26);
            this.txtOrderCode.TabIndex = 80;
            this.txtOrderCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderCode_KeyDown);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 78;
            this.label5.Text = "采购单号：";
            // 
            // LabelOrderCode
            // 
            this.LabelOrderCode.AutoSize = true;
            this.LabelOrderCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelOrderCode.ForeColor = System.Drawing.Color.Red;
            this.LabelOrderCode.Location = new System.Drawing.Point(74, 51);
            this.LabelOrderCode.Name = "LabelOrderCode";
            this.LabelOrderCode.Size = new System.Drawing.Size(0, 16);
            this.LabelOrderCode.TabIndex = 43;
            // 
            // labelTotalNumber
            // 
            this.labelTotalNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalNumber.AutoSize = true;
            this.labelTotalNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelTotalNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTotalNumber.ForeColor = System.Drawing.Color.Red;
            this.labelTotalNumber.Location = new System.Drawing.Point(100, 616);
            this.labelTotalNumber.Name = "labelTotalNumber";
            this.labelTotalNumber.Size = new System.Drawing.Size(20, 22);
            this.labelTotalNumber.TabIndex = 96;
            this.labelTotalNumber.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(158, 616);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 22);
            this.label3.TabIndex = 93;
            this.label3.Text = "总金额：";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(259, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 74;
            this.label7.Text = "开始日期：";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new System.Drawing.Point(822, 27);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 37);
            this.btnExit.TabIndex = 90;
            this.btnExit.Text = "退出";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageTextSpace = 5;
            this.btnSave.Location = new System.Drawing.Point(730, 27);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 37);
            this.btnSave.TabIndex = 89;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // intButtonSelect
            // 
            this.intButtonSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.intButtonSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.intButtonSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.intButtonSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.intButtonSelect.ForeColor = System.Drawing.Color.White;
            this.intButtonSelect.ImageTextSpace = 5;
            this.intButtonSelect.Location = new System.Drawing.Point(638, 27);
            this.intButtonSelect.Name = "intButtonSelect";
            this.intButtonSelect.Size = new System.Drawing.Size(86, 37);
            this.intButtonSelect.TabIndex = 89;
            this.intButtonSelect.Text = "查询";
            this.intButtonSelect.Click += new System.EventHandler(this.intButtonSelect_Click);
            // 
            // labelTotalMoney
            // 
            this.labelTotalMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalMoney.AutoSize = true;
            this.labelTotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.labelTotalMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.labelTotalMoney.Location = new System.Drawing.Point(240, 616);
            this.labelTotalMoney.Name = "labelTotalMoney";
            this.labelTotalMoney.Size = new System.Drawing.Size(45, 22);
            this.labelTotalMoney.TabIndex = 97;
            this.labelTotalMoney.Text = "0.00";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox1.Controls.Add(this.dtp_End);
            this.myGroupBox1.Controls.Add(this.label4);
            this.myGroupBox1.Controls.Add(this.comboBoxSupplier);
            this.myGroupBox1.Controls.Add(this.txtOrderCode);
            this.myGroupBox1.Controls.Add(this.LabelSupplier);
            this.myGroupBox1.Controls.Add(this.label5);
            this.myGroupBox1.Controls.Add(this.dateTime_Stock);
            this.myGroupBox1.Controls.Add(this.btnExit);
            this.myGroupBox1.Controls.Add(this.btnSave);
            this.myGroupBox1.Controls.Add(this.label7);
            this.myGroupBox1.Controls.Add(this.intButtonSelect);
            this.myGroupBox1.Controls.Add(this.LabelOrderCode);
            this.myGroupBox1.Controls.Add(this.label1);
            this.myGroupBox1.Location = new System.Drawing.Point(17, 24);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(924, 85);
            this.myGroupBox1.TabIndex = 91;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "进货单信息";
            // 
            // intGroupBox1
            // 
            this.intGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.intGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.intGroupBox1.Controls.Add(this.dtOrderGoodsList);
            this.intGroupBox1.Location = new System.Drawing.Point(17, 115);
            this.intGroupBox1.Name = "intGroupBox1";
            this.intGroupBox1.Size = new System.Drawing.Size(924, 251);
            this.intGroupBox1.TabIndex = 98;
            this.intGroupBox1.TabStop = false;
            this.intGroupBox1.Text = "进货订单";
            // 
            // dtOrderGoodsList
            // 
            this.dtOrderGoodsList.AllowUserToAddRows = false;
            this.dtOrderGoodsList.AllowUserToDeleteRows = false;
            this.dtOrderGoodsList.AllowUserToResizeRows = false;
            this.dtOrderGoodsList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtOrderGoodsList.BackgroundColor = System.Drawing.Color.White;
            this.dtOrderGoodsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtOrderGoodsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtOrderGoodsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGoodsID,
            this.ColumnOrderCode,
            this.ColumnGoodsName,
            this.ColumnGoodsUnit,
            this.ColumnNumber,
            this.ColumnTotalMoney});
            this.dtOrderGoodsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtOrderGoodsList.Location = new System.Drawing.Point(3, 22);
            this.dtOrderGoodsList.MultiSelect = false;
            this.dtOrderGoodsList.Name = "dtOrderGoodsList";
            this.dtOrderGoodsList.RowHeadersVisible = false;
            this.dtOrderGoodsList.RowTemplate.Height = 23;
            this.dtOrderGoodsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtOrderGoodsList.Size = new System.Drawing.Size(918, 226);
            this.dtOrderGoodsList.TabIndex = 1;
            this.dtOrderGoodsList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtOrderGoodsList_CellClick);
            // 
            // ColumnGoodsID
            // 
            this.ColumnGoodsID.DataPropertyName = "GoodsID";
            this.ColumnGoodsID.HeaderText = "ID";
            this.ColumnGoodsID.Name = "ColumnGoodsID";
            this.ColumnGoodsID.ReadOnly = true;
            this.ColumnGoodsID.Visible = false;
            // 
            // ColumnOrderCode
            // 
            this.ColumnOrderCode.DataPropertyName = "GoodsCode";
            this.ColumnOrderCode.HeaderText = "进货单号";
            this.ColumnOrderCode.Name = "ColumnOrderCode";
            this.ColumnOrderCode.ReadOnly = true;
            // 
            // ColumnGoodsName
            // 
            this.ColumnGoodsName.DataPropertyName = "GoodsName";
            this.ColumnGoodsName.HeaderText = "供应商";
            this.ColumnGoodsName.Name = "ColumnGoodsName";
            this.ColumnGoodsName.ReadOnly = true;
            // 
            // ColumnGoodsUnit
            // 
            this.ColumnGoodsUnit.DataPropertyName = "GoodsUnit";
            this.ColumnGoodsUnit.HeaderText = "采购时间";
            this.ColumnGoodsUnit.Name = "ColumnGoodsUnit";
            this.ColumnGoodsUnit.ReadOnly = true;
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.DataPropertyName = "Number";
            this.ColumnNumber.HeaderText = "进货数量";
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnTotalMoney
            // 
            this.ColumnTotalMoney.DataPropertyName = "TotalMoney";
            dataGridViewCellStyle2.Format = "0.00";
            this.ColumnTotalMoney.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnTotalMoney.HeaderText = "进货总金额";
            this.ColumnTotalMoney.Name = "ColumnTotalMoney";
            this.ColumnTotalMoney.ReadOnly = true;
            // 
            // groupBoxReturnDetail
            // 
            this.groupBoxReturnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxReturnDetail.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxReturnDetail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxReturnDetail.Controls.Add(this.dataGridViewReturn);
            this.groupBoxReturnDetail.Location = new System.Drawing.Point(18, 372);
            this.groupBoxReturnDetail.Name = "groupBoxReturnDetail";
            this.groupBoxReturnDetail.Size = new System.Drawing.Size(923, 228);
            this.groupBoxReturnDetail.TabIndex = 99;
            this.groupBoxReturnDetail.TabStop = false;
            this.groupBoxReturnDetail.Text = "退货详情";
            // 
            // dataGridViewReturn
            // 
            this.dataGridViewReturn.AllowUserToAddRows = false;
            this.dataGridViewReturn.AllowUserToDeleteRows = false;
            this.dataGridViewReturn.AllowUserToResizeRows = false;
            this.dataGridViewReturn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReturn.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewReturn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewReturn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReturn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReturnGoodsID,
            this.DetailOrderCode,
            this.DetailGoodsID,
            this.ReturnGoodsCode,
            this.ReturnGoodsName,
            this.ReturnGoodsUnit,
            this.BuyPrice,
            this.DetailNumbers,
            this.ReturnNumber,
            this.ReturnNumNow});
            this.dataGridViewReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewReturn.Location = new System.Drawing.Point(3, 22);
            this.dataGridViewReturn.MultiSelect = false;
            this.dataGridViewReturn.Name = "dataGridViewReturn";
            this.dataGridViewReturn.RowHeadersVisible = false;
            this.dataGridViewReturn.RowTemplate.Height = 23;
            this.dataGridViewReturn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewReturn.Size = new System.Drawing.Size(917, 203);
            this.dataGridViewReturn.TabIndex = 1;
            this.dataGridViewReturn.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReturn_CellEndEdit);
            // 
            // ReturnGoodsID
            // 
            this.ReturnGoodsID.HeaderText = "ID";
            this.ReturnGoodsID.Name = "ReturnGoodsID";
            this.ReturnGoodsID.ReadOnly = true;
            this.ReturnGoodsID.Visible = false;
            // 
            // DetailOrderCode
            // 
            this.DetailOrderCode.HeaderText = "进货单号";
            this.DetailOrderCode.Name = "DetailOrderCode";
            this.DetailOrderCode.Visible = false;
            // 
            // DetailGoodsID
            // 
            this.DetailGoodsID.HeaderText = "商品ID";
            this.DetailGoodsID.Name = "DetailGoodsID";
            this.DetailGoodsID.Visible = false;
            // 
            // ReturnGoodsCode
            // 
            this.ReturnGoodsCode.HeaderText = "商品编号";
            this.ReturnGoodsCode.Name = "ReturnGoodsCode";
            this.ReturnGoodsCode.ReadOnly = true;
            // 
            // ReturnGoodsName
            // 
            this.ReturnGoodsName.HeaderText = "商品名称";
            this.ReturnGoodsName.Name = "ReturnGoodsName";
            this.ReturnGoodsName.ReadOnly = true;
            // 
            // ReturnGoodsUnit
            // 
            this.ReturnGoodsUnit.HeaderText = "商品单位";
            this.ReturnGoodsUnit.Name = "ReturnGoodsUnit";
            this.ReturnGoodsUnit.ReadOnly = true;
            // 
            // BuyPrice
            // 
            this.BuyPrice.HeaderText = "商品进价";
            this.BuyPrice.Name = "BuyPrice";
            this.BuyPrice.ReadOnly = true;
            // 
            // DetailNumbers
            // 
            this.DetailNumbers.HeaderText = "进货总数量";
            this.DetailNumbers.Name = "DetailNumbers";
            this.DetailNumbers.ReadOnly = true;
            // 
            // ReturnNumber
            // 
            this.ReturnNumber.HeaderText = "已退数量";
            this.ReturnNumber.Name = "ReturnNumber";
            // 
            // ReturnNumNow
            // 
            this.ReturnNumNow.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.ReturnNumNow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReturnNumNow.DefaultCellStyle = dataGridViewCellStyle1;
            this.ReturnNumNow.HeaderText = "退货数量";
            this.ReturnNumNow.Name = "ReturnNumNow";
            // 
            // Stock_ReturnGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 660);
            this.Controls.Add(this.panelEx11);
            this.MaximizeBox = true;
            this.Name = "Stock_ReturnGoods";
            this.Text = "采购退货";
            this.Activated += new System.EventHandler(this.Stock_ReturnGoods_Activated);
            this.Load += new System.EventHandler(this.Stock_ReturnGoods_Load);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.groupBoxReturnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReturn)).EndInit();
            this.intGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtOrderGoodsList)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.ComboBox comboBoxSupplier;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnExit;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSave;
        private System.Windows.Forms.DateTimePicker dtp_End;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTime_Stock;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtOrderCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx intButtonSelect;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBoxReturnDetail;
        private System.Windows.Forms.DataGridView dataGridViewReturn;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox myGroupBox1;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox intGroupBox1;
        private System.Windows.Forms.DataGridView dtOrderGoodsList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGoodsUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTotalMoney;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.ZenraRenForms.ZENRARENLable LabelSupplier;
        private ZENRARENControlLibrary.ZenraRenForms.ZENRARENLable LabelOrderCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTotalNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTotalMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnGoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailGoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnGoodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnGoodsUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailNumbers;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnNumber;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn ReturnNumNow;
    }
}
