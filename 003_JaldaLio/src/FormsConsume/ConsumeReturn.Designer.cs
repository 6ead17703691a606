namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip_His = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_CancelGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CopyOrderCode = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ChangeNum = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.Button_Save = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.checkBox_Print = new System.Windows.Forms.CheckBox();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.myGroupBox4 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Remark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.textBox_Point = new JaldaLio.ZENRARENControls.ZENRARENNumberTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Money = new JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox();
            this.checkBox_ReturnCash = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label_ReturnMoney = new System.Windows.Forms.Label();
            this.myTabControl1 = new JaldaLio.ZENRARENControls.ZENRARENTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView_His = new System.Windows.Forms.DataGridView();
            this.Column_GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DicountPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_paytype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordertype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Button_Choose = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.label_OrderCode = new System.Windows.Forms.Label();
            this.label_ordertype = new System.Windows.Forms.Label();
            this.label_goodcode = new System.Windows.Forms.Label();
            this.label_orderid = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.dataGridView_List = new System.Windows.Forms.DataGridView();
            this.Column_Guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Number = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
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
            this.checkBox_Trav = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip_His.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.myGroupBox4.SuspendLayout();
            this.myTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_His)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.groupBox_Query.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_His
            // 
            this.contextMenuStrip_His.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_CancelGoods,
            this.ToolStripMenuItem_CopyOrderCode});
            this.contextMenuStrip_His.Name = "contextMenuStrip_His";
            this.contextMenuStrip_His.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_CancelGoods
            // 
            this.ToolStripMenuItem_CancelGoods.Name = "ToolStripMenuItem_CancelGoods";
            this.ToolStripMenuItem_CancelGoods.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_CancelGoods.Text = "将此产品退货";
            this.ToolStripMenuItem_CancelGoods.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeNum_Click);
            // 
            // ToolStripMenuItem_CopyOrderCode
            // 
            this.ToolStripMenuItem_CopyOrderCode.Name = "ToolStripMenuItem_CopyOrderCode";
            this.ToolStripMenuItem_CopyOrderCode.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_CopyOrderCode.Text = "复制订单号";
            this.ToolStripMenuItem_CopyOrderCode.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeNum_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ChangeNum,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_ChangeNum
            // 
            this.ToolStripMenuItem_ChangeNum.Name = "ToolStripMenuItem_ChangeNum";
            this.ToolStripMenuItem_ChangeNum.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_ChangeNum.Text = "修改退货数量";
            this.ToolStripMenuItem_ChangeNum.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeNum_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Delete.Text = "删除此项目";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeNum_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.myGroupBox4);
            this.panelEx1.Controls.Add(this.myTabControl1);
            this.panelEx1.Controls.Add(this.groupBox_Query);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(984, 533);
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
            this.Button_Save.KoiCornerRadius = 5;
            this.Button_Save.Location = new System.Drawing.Point(744, 42);
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.Size = new System.Drawing.Size(102, 40);
            this.Button_Save.TabIndex = 5;
            this.Button_Save.Text = "退货";
            this.Button_Save.Click += new System.EventHandler(this.Button_Save_Click);
            // 
            // checkBox_Print
            // 
            this.checkBox_Print.AutoSize = true;
            this.checkBox_Print.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Print.Location = new System.Drawing.Point(596, 24);
            this.checkBox_Print.Name = "checkBox_Print";
            this.checkBox_Print.Size = new System.Drawing.Size(112, 24);
            this.checkBox_Print.TabIndex = 42;
            this.checkBox_Print.Text = "打印退货小票";
            this.checkBox_Print.UseVisualStyleBackColor = false;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.KoiCornerRadius = 5;
            this.buttonX1.Location = new System.Drawing.Point(852, 42);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // myGroupBox4
            // 
            this.myGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.myGroupBox4.Controls.Add(this.checkBox_Print);
            this.myGroupBox4.Controls.Add(this.label10);
            this.myGroupBox4.Controls.Add(this.textBox_Remark);
            this.myGroupBox4.Controls.Add(this.textBox_Point);
            this.myGroupBox4.Controls.Add(this.label6);
            this.myGroupBox4.Controls.Add(this.textBox_Money);
            this.myGroupBox4.Controls.Add(this.checkBox_ReturnCash);
            this.myGroupBox4.Controls.Add(this.label16);
            this.myGroupBox4.Controls.Add(this.label_ReturnMoney);
            this.myGroupBox4.Location = new System.Drawing.Point(16, 400);
            this.myGroupBox4.Name = "myGroupBox4";
            this.myGroupBox4.Size = new System.Drawing.Size(965, 127);
            this.myGroupBox4.TabIndex = 41;
            this.myGroupBox4.TabStop = false;
            this.myGroupBox4.Text = "退货信息";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "备注信息：";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Remark.CanClear = true;
            this.textBox_Remark.BorderRadius = 0;
            this.textBox_Remark.Location = new System.Drawing.Point(107, 79);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Text = "";
            this.textBox_Remark.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Remark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Remark.Size = new System.Drawing.Size(854, 39);
            this.textBox_Remark.TabIndex = 12;
            this.textBox_Remark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            // 
            // textBox_Point
            // 
            this.textBox_Point.Location = new System.Drawing.Point(298, 22);
            this.textBox_Point.MaxLength = 8;
            this.textBox_Point.Name = "textBox_Point";
            this.textBox_Point.Size = new System.Drawing.Size(94, 26);
            this.textBox_Point.TabIndex = 11;
            this.textBox_Point.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(23, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(603, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "注意：此金额和积分是按照会员折扣率自动计算得出,根据实际情况可手动对数据进行相应的更改.";
            // 
            // textBox_Money
            // 
            this.textBox_Money.Location = new System.Drawing.Point(107, 22);
            this.textBox_Money.MaxLength = 8;
            this.textBox_Money.Name = "textBox_Money";
            this.textBox_Money.Size = new System.Drawing.Size(100, 26);
            this.textBox_Money.TabIndex = 10;
            this.textBox_Money.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            // 
            // checkBox_ReturnCash
            // 
            this.checkBox_ReturnCash.AutoSize = true;
            this.checkBox_ReturnCash.Location = new System.Drawing.Point(404, 24);
            this.checkBox_ReturnCash.Name = "checkBox_ReturnCash";
            this.checkBox_ReturnCash.Size = new System.Drawing.Size(168, 24);
            this.checkBox_ReturnCash.TabIndex = 9;
            this.checkBox_ReturnCash.Text = "退款金额使用现金返还";
            this.checkBox_ReturnCash.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(213, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "扣除积分：";
            // 
            // label_ReturnMoney
            // 
            this.label_ReturnMoney.AutoSize = true;
            this.label_ReturnMoney.Location = new System.Drawing.Point(23, 24);
            this.label_ReturnMoney.Name = "label_ReturnMoney";
            this.label_ReturnMoney.Size = new System.Drawing.Size(79, 20);
            this.label_ReturnMoney.TabIndex = 0;
            this.label_ReturnMoney.Text = "退货金额：";
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabPage1);
            this.myTabControl1.Controls.Add(this.tabPage2);
            this.myTabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.myTabControl1.Location = new System.Drawing.Point(12, 131);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.Padding = new System.Drawing.Point(9, 0);
            this.myTabControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(969, 263);
            this.myTabControl1.TabIndex = 43;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.dataGridView_His);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(961, 235);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "已购买产品列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView_His
            // 
            this.dataGridView_His.AllowUserToAddRows = false;
            this.dataGridView_His.AllowUserToResizeRows = false;
            this.dataGridView_His.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_His.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_His.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_His.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_His.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_GoodsID,
            this.Column_GoodsCode,
            this.Column_GoodsName,
            this.Price,
            this.Column_Number,
            this.Column_DicountPrice,
            this.Column_Time,
            this.Column_OrderCode,
            this.Column_paytype,
            this.ordertype});
            this.dataGridView_His.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_His.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_His.MultiSelect = false;
            this.dataGridView_His.Name = "dataGridView_His";
            this.dataGridView_His.ReadOnly = true;
            this.dataGridView_His.RowHeadersWidth = 20;
            this.dataGridView_His.RowTemplate.Height = 23;
            this.dataGridView_His.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_His.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_His.Size = new System.Drawing.Size(955, 229);
            this.dataGridView_His.TabIndex = 0;
            this.dataGridView_His.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_His_CellMouseClick);
            // 
            // Column_GoodsID
            // 
            this.Column_GoodsID.HeaderText = "ID";
            this.Column_GoodsID.Name = "Column_GoodsID";
            this.Column_GoodsID.ReadOnly = true;
            this.Column_GoodsID.Visible = false;
            // 
            // Column_GoodsCode
            // 
            this.Column_GoodsCode.HeaderText = "产品编号";
            this.Column_GoodsCode.Name = "Column_GoodsCode";
            this.Column_GoodsCode.ReadOnly = true;
            // 
            // Column_GoodsName
            // 
            this.Column_GoodsName.HeaderText = "产品名称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            this.Column_GoodsName.ReadOnly = true;
            // 
            // Price
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Column_Number
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Number.HeaderText = "购买数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            // 
            // Column_DicountPrice
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_DicountPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_DicountPrice.HeaderText = "折后价格";
            this.Column_DicountPrice.Name = "Column_DicountPrice";
            this.Column_DicountPrice.ReadOnly = true;
            // 
            // Column_Time
            // 
            this.Column_Time.HeaderText = "购买时间";
            this.Column_Time.Name = "Column_Time";
            this.Column_Time.ReadOnly = true;
            // 
            // Column_OrderCode
            // 
            this.Column_OrderCode.HeaderText = "订单号";
            this.Column_OrderCode.Name = "Column_OrderCode";
            this.Column_OrderCode.ReadOnly = true;
            this.Column_OrderCode.Visible = false;
            // 
            // Column_paytype
            // 
            this.Column_paytype.HeaderText = "付款类型";
            this.Column_paytype.Name = "Column_paytype";
            this.Column_paytype.ReadOnly = true;
            this.Column_paytype.Visible = false;
            // 
            // ordertype
            // 
            this.ordertype.HeaderText = "状态";
            this.ordertype.Name = "ordertype";
            this.ordertype.ReadOnly = true;
            this.ordertype.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.Button_Choose);
            this.tabPage2.Controls.Add(this.label_OrderCode);
            this.tabPage2.Controls.Add(this.label_ordertype);
            this.tabPage2.Controls.Add(this.label_goodcode);
            this.tabPage2.Controls.Add(this.label_orderid);
            this.tabPage2.Controls.Add(this.label_Info);
            this.tabPage2.Controls.Add(this.dataGridView_List);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.textBox_Number);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(961, 235);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "退货窗口";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Button_Choose
            // 
            this.Button_Choose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Button_Choose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.Button_Choose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.Button_Choose.ForeColor = System.Drawing.Color.White;
            this.Button_Choose.KoiCornerRadius = 5;
            this.Button_Choose.Location = new System.Drawing.Point(163, 13);
            this.Button_Choose.Name = "Button_Choose";
            this.Button_Choose.Size = new System.Drawing.Size(64, 34);
            this.Button_Choose.TabIndex = 5;
            this.Button_Choose.Text = "确定";
            this.Button_Choose.Click += new System.EventHandler(this.Button_Choose_Click);
            // 
            // label_OrderCode
            // 
            this.label_OrderCode.AutoSize = true;
            this.label_OrderCode.Location = new System.Drawing.Point(703, 16);
            this.label_OrderCode.Name = "label_OrderCode";
            this.label_OrderCode.Size = new System.Drawing.Size(50, 20);
            this.label_OrderCode.TabIndex = 13;
            this.label_OrderCode.Text = "label4";
            this.label_OrderCode.Visible = false;
            // 
            // label_ordertype
            // 
            this.label_ordertype.AutoSize = true;
            this.label_ordertype.Location = new System.Drawing.Point(584, 16);
            this.label_ordertype.Name = "label_ordertype";
            this.label_ordertype.Size = new System.Drawing.Size(113, 20);
            this.label_ordertype.TabIndex = 12;
            this.label_ordertype.Text = "label_ordertype";
            this.label_ordertype.Visible = false;
            // 
            // label_goodcode
            // 
            this.label_goodcode.AutoSize = true;
            this.label_goodcode.Location = new System.Drawing.Point(461, 16);
            this.label_goodcode.Name = "label_goodcode";
            this.label_goodcode.Size = new System.Drawing.Size(117, 20);
            this.label_goodcode.TabIndex = 11;
            this.label_goodcode.Text = "label_goodcode";
            this.label_goodcode.Visible = false;
            // 
            // label_orderid
            // 
            this.label_orderid.AutoSize = true;
            this.label_orderid.Location = new System.Drawing.Point(358, 16);
            this.label_orderid.Name = "label_orderid";
            this.label_orderid.Size = new System.Drawing.Size(97, 20);
            this.label_orderid.TabIndex = 10;
            this.label_orderid.Text = "label_orderid";
            this.label_orderid.Visible = false;
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(277, 16);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(75, 20);
            this.label_Info.TabIndex = 6;
            this.label_Info.Text = "label_Info";
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToResizeRows = false;
            this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Guid,
            this.Column_ID,
            this.dataGridViewTextBoxColumn2,
            this.Column1,
            this.Column2,
            this.dataGridViewTextBoxColumn3});
            this.dataGridView_List.Location = new System.Drawing.Point(3, 60);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersWidth = 20;
            this.dataGridView_List.RowTemplate.Height = 23;
            this.dataGridView_List.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new System.Drawing.Size(995, 169);
            this.dataGridView_List.TabIndex = 5;
            this.dataGridView_List.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseDown);
            // 
            // Column_Guid
            // 
            this.Column_Guid.HeaderText = "Column3";
            this.Column_Guid.Name = "Column_Guid";
            this.Column_Guid.ReadOnly = true;
            this.Column_Guid.Visible = false;
            // 
            // Column_ID
            // 
            this.Column_ID.HeaderText = "Column4";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "产品名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 400;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "产品单价";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "折扣价格";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "退货数量";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "退货数量：";
            // 
            // textBox_Number
            // 
            this.textBox_Number.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Number.CanClear = true;
            this.textBox_Number.BorderRadius = 0;
            this.textBox_Number.Location = new System.Drawing.Point(95, 17);
            this.textBox_Number.MaxLength = 8;
            this.textBox_Number.Name = "textBox_Number";
            this.textBox_Number.Text = "";
            this.textBox_Number.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Number.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_Number.Size = new System.Drawing.Size(62, 26);
            this.textBox_Number.TabIndex = 3;
            // 
            // groupBox_Query
            // 
            this.groupBox_Query.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Query.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox_Query.Controls.Add(this.Button_Save);
            this.groupBox_Query.Controls.Add(this.btnVerifyFingerCode);
            this.groupBox_Query.Controls.Add(this.buttonX1);
            this.groupBox_Query.Controls.Add(this.searchMemberControl);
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
            this.groupBox_Query.Controls.Add(this.checkBox_Trav);
            this.groupBox_Query.Location = new System.Drawing.Point(12, 3);
            this.groupBox_Query.Name = "groupBox_Query";
            this.groupBox_Query.Size = new System.Drawing.Size(965, 122);
            this.groupBox_Query.TabIndex = 44;
            this.groupBox_Query.TabStop = false;
            this.groupBox_Query.Text = "查找会员";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.KoiCornerRadius = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(556, 17);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(64, 34);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            this.btnVerifyFingerCode.Click += new System.EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // searchMemberControl
            // 
            this.searchMemberControl.BackColor = System.Drawing.Color.Transparent;
            this.searchMemberControl.Text = "";
            this.searchMemberControl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMemberControl.Location = new System.Drawing.Point(13, 18);
            this.searchMemberControl.Margin = new System.Windows.Forms.Padding(0);
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new System.Windows.Forms.Padding(1);
            this.searchMemberControl.Size = new System.Drawing.Size(316, 33);
            this.searchMemberControl.TabIndex = 1023;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Location = new System.Drawing.Point(429, 24);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(121, 20);
            this.lblFingerinfo.TabIndex = 1022;
            this.lblFingerinfo.Text = "输入指纹请点击：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(250, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 1005;
            this.label8.Text = "累计消费：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 1006;
            this.label7.Text = "当前积分：";
            // 
            // label_MemPoint
            // 
            this.label_MemPoint.AutoSize = true;
            this.label_MemPoint.Location = new System.Drawing.Point(101, 90);
            this.label_MemPoint.Name = "label_MemPoint";
            this.label_MemPoint.Size = new System.Drawing.Size(119, 20);
            this.label_MemPoint.TabIndex = 1011;
            this.label_MemPoint.Text = "label_MemPoint";
            // 
            // label_MemTotalMoney
            // 
            this.label_MemTotalMoney.AutoSize = true;
            this.label_MemTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemTotalMoney.Location = new System.Drawing.Point(335, 90);
            this.label_MemTotalMoney.Name = "label_MemTotalMoney";
            this.label_MemTotalMoney.Size = new System.Drawing.Size(164, 20);
            this.label_MemTotalMoney.TabIndex = 1010;
            this.label_MemTotalMoney.Text = "label_MemTotalMoney";
            // 
            // label_MemMoney
            // 
            this.label_MemMoney.AutoSize = true;
            this.label_MemMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemMoney.Location = new System.Drawing.Point(582, 62);
            this.label_MemMoney.Name = "label_MemMoney";
            this.label_MemMoney.Size = new System.Drawing.Size(130, 20);
            this.label_MemMoney.TabIndex = 1009;
            this.label_MemMoney.Text = "label_MemMoney";
            // 
            // label_MemLevel
            // 
            this.label_MemLevel.AutoSize = true;
            this.label_MemLevel.ForeColor = System.Drawing.Color.Blue;
            this.label_MemLevel.Location = new System.Drawing.Point(335, 62);
            this.label_MemLevel.Name = "label_MemLevel";
            this.label_MemLevel.Size = new System.Drawing.Size(117, 20);
            this.label_MemLevel.TabIndex = 1008;
            this.label_MemLevel.Text = "label_MemLevel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 1002;
            this.label2.Text = "会员姓名：";
            // 
            // label_MemName
            // 
            this.label_MemName.AutoSize = true;
            this.label_MemName.Location = new System.Drawing.Point(101, 62);
            this.label_MemName.Name = "label_MemName";
            this.label_MemName.Size = new System.Drawing.Size(123, 20);
            this.label_MemName.TabIndex = 1007;
            this.label_MemName.Text = "label_MemName";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 1003;
            this.label3.Text = "当前等级：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(497, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 1004;
            this.label9.Text = "账户余额：";
            // 
            // checkBox_Trav
            // 
            this.checkBox_Trav.AutoSize = true;
            this.checkBox_Trav.Location = new System.Drawing.Point(339, 23);
            this.checkBox_Trav.Name = "checkBox_Trav";
            this.checkBox_Trav.Size = new System.Drawing.Size(84, 24);
            this.checkBox_Trav.TabIndex = 1000;
            this.checkBox_Trav.TabStop = false;
            this.checkBox_Trav.Text = "散客消费";
            this.checkBox_Trav.UseVisualStyleBackColor = true;
            this.checkBox_Trav.CheckedChanged += new System.EventHandler(this.checkBox_Trav_CheckedChanged);
            // 
            // ConsumeReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 533);
            this.Controls.Add(this.panelEx1);
            this.Name = "ConsumeReturn";
            this.Text = "消费退货";
            this.Activated += new System.EventHandler(this.ConsumeReturn_Activated);
            this.Load += new System.EventHandler(this.ConsumeReturn_Load);
            this.contextMenuStrip_His.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.myGroupBox4.ResumeLayout(false);
            this.myGroupBox4.PerformLayout();
            this.myTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_His)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.groupBox_Query.ResumeLayout(false);
            this.groupBox_Query.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControls.ZENRARENGroupBox myGroupBox4;
        private ZENRARENControls.ZENRARENMoneyTextBox textBox_Money;
        private System.Windows.Forms.Label label_ReturnMoney;
        private System.Windows.Forms.Label label_orderid;
        private System.Windows.Forms.Label label_ordertype;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label16;
        private ZENRARENControls.ZENRARENNumberTextBox textBox_Point;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Remark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_Print;
        private System.Windows.Forms.CheckBox checkBox_ReturnCash;
        private System.Windows.Forms.Label label_OrderCode;
        private System.Windows.Forms.Label label_goodcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Number;
        private System.Windows.Forms.CheckBox checkBox_Trav;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Label label_MemMoney;
        private System.Windows.Forms.Label label_MemTotalMoney;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label_MemPoint;
        private System.Windows.Forms.Label label_MemName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblFingerinfo;
        private Controls.ZenrarenSearchMember searchMemberControl;
        private ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChangeNum;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;

        private JaldaLio.ZENRARENControls.ZENRARENTabControl myTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.DataGridView dataGridView_His;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx Button_Save;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx Button_Choose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_His;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CancelGoods;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CopyOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DicountPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_OrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_paytype;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordertype;
    }
}
