using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.ZENRARENControls;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.frmReport
{
    public partial class ReportStock : KeyShortcutForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportStock));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabStock = new ZENRARENTabControl();
            this.tabPage1 = new TabPage();
            this.intGroupBox2 = new ZENRARENGroupBox();
            this.dgv_AddDetail = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.dgv_AddOrder = new DataGridView();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.ColumnOrderCode = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.ColumnType = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.myGroupBox1 = new ZENRARENGroupBox();
            this.btn_Query_AddStock = new ZenrarenButtonEx();
            this.btn_Print_AddStock = new ZenrarenButtonEx();
            this.buttonX1 = new ZenrarenButtonEx();
            this.cbxAddSupplier = new ComboBox();
            this.label15 = new Label();
            this.dtpAddEnd = new DateTimePicker();
            this.dtpAddStart = new DateTimePicker();
            this.label5 = new Label();
            this.txtAddCode = new ZenrarenTextBoxEx();
            this.label4 = new Label();
            this.label3 = new Label();
            this.tabPage3 = new TabPage();
            this.intGroupBox3 = new ZENRARENGroupBox();
            this.dgv_ReturnOrder = new DataGridView();
            this.dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            this.ReturnCode = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            this.dgv_ReturnDetail = new DataGridView();
            this.dataGridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new DataGridViewTextBoxColumn();
            this.intGroupBox1 = new ZENRARENGroupBox();
            this.btn_Query_ReturnStock = new ZenrarenButtonEx();
            this.btn_Print_ReturnStock = new ZenrarenButtonEx();
            this.zenrarenButtonEx3 = new ZenrarenButtonEx();
            this.cbxReturnSupplier = new ComboBox();
            this.label16 = new Label();
            this.dtpReturnEnd = new DateTimePicker();
            this.dtpReturnStart = new DateTimePicker();
            this.label17 = new Label();
            this.txtReturnCode = new ZenrarenTextBoxEx();
            this.label18 = new Label();
            this.label19 = new Label();
            this.tabPage2 = new TabPage();
            this.intGroupBox5 = new ZENRARENGroupBox();
            this.dgvTotal = new DataGridView();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.ColumnReturnNumber = new DataGridViewTextBoxColumn();
            this.intGroupBox4 = new ZENRARENGroupBox();
            this.btn_Query_Summary = new ZenrarenButtonEx();
            this.txtOrder = new ZenrarenTextBoxEx();
            this.btn_Print_Summary = new ZenrarenButtonEx();
            this.zenrarenButtonEx6 = new ZenrarenButtonEx();
            this.label25 = new Label();
            this.cbx_GoodsClass = new ComboBox();
            this.label24 = new Label();
            this.label22 = new Label();
            this.dtp_End = new DateTimePicker();
            this.dtp_Start = new DateTimePicker();
            this.label23 = new Label();
            this.cbx_Supplier = new ComboBox();
            this.label21 = new Label();
            this.txtGoodsInfo = new ZenrarenTextBoxEx();
            this.label20 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Print = new ToolStripMenuItem();
            this.ToolStripMenuItem_Detail = new ToolStripMenuItem();
            this.contextMenuStrip1_1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem_Return = new ToolStripMenuItem();
            this.toolStripMenuItem_ReturnDetail = new ToolStripMenuItem();
            this.panelEx1.SuspendLayout();
            this.tabStock.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.intGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dgv_AddDetail)).BeginInit();
            ((ISupportInitialize)(this.dgv_AddOrder)).BeginInit();
            this.myGroupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.intGroupBox3.SuspendLayout();
            ((ISupportInitialize)(this.dgv_ReturnOrder)).BeginInit();
            ((ISupportInitialize)(this.dgv_ReturnDetail)).BeginInit();
            this.intGroupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.intGroupBox5.SuspendLayout();
            ((ISupportInitialize)(this.dgvTotal)).BeginInit();
            this.intGroupBox4.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip1_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.tabStock);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(986, 661);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // tabStock
            // 
            this.tabStock.Controls.Add(this.tabPage1);
            this.tabStock.Controls.Add(this.tabPage3);
            this.tabStock.Controls.Add(this.tabPage2);
            this.tabStock.Dock = DockStyle.Fill;
            this.tabStock.ItemSize = new Size(0, 20);
            this.tabStock.Location = new Point(0, 0);
            this.tabStock.Name = "tabStock";
            this.tabStock.Padding = new Point(9, 0);
            this.tabStock.PageBorderColor = Color.FromArgb(127, 157, 185);
            this.tabStock.SelectedIndex = 0;
            this.tabStock.Size = new Size(986, 661);
            this.tabStock.TabIndex = 78;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Controls.Add(this.intGroupBox2);
            this.tabPage1.Controls.Add(this.myGroupBox1);
            this.tabPage1.Location = new Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(978, 633);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "采购进货单";
            // 
            // intGroupBox2
            // 
            this.intGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.intGroupBox2.BorderColor = Color.FromArgb(127, 157, 185);
            this.intGroupBox2.Controls.Add(this.dgv_AddDetail);
            this.intGroupBox2.Controls.Add(this.dgv_AddOrder);
            this.intGroupBox2.Location = new Point(6, 105);
            this.intGroupBox2.Name = "intGroupBox2";
            this.intGroupBox2.Size = new Size(966, 520);
            this.intGroupBox2.TabIndex = 81;
            this.intGroupBox2.TabStop = false;
            this.intGroupBox2.Text = "进货详情";
            // 
            // dgv_AddDetail
            // 
            this.dgv_AddDetail.AllowUserToAddRows = false;
            this.dgv_AddDetail.AllowUserToDeleteRows = false;
            this.dgv_AddDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_AddDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_AddDetail.BackgroundColor = Color.White;
            this.dgv_AddDetail.BorderStyle = BorderStyle.Fixed3D;
            this.dgv_AddDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_AddDetail.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column1,
                this.Column5,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewTextBoxColumn5,
                this.dataGridViewTextBoxColumn6,
                this.dataGridViewTextBoxColumn7,
                this.Column6
            });
            this.dgv_AddDetail.Location = new Point(4, 311);
            this.dgv_AddDetail.MultiSelect = false;
            this.dgv_AddDetail.Name = "dgv_AddDetail";
            this.dgv_AddDetail.ReadOnly = true;
            this.dgv_AddDetail.RowHeadersVisible = false;
            this.dgv_AddDetail.RowTemplate.Height = 23;
            this.dgv_AddDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_AddDetail.Size = new Size(955, 204);
            this.dgv_AddDetail.TabIndex = 3;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "商品ID";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "商品编号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "商品单位";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle.Format = "0.00";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewTextBoxColumn5.HeaderText = "进价单价";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "总数量";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "0.00";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn7.HeaderText = "总金额";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "退货数量";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // dgv_AddOrder
            // 
            this.dgv_AddOrder.AllowUserToAddRows = false;
            this.dgv_AddOrder.AllowUserToDeleteRows = false;
            this.dgv_AddOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_AddOrder.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_AddOrder.BackgroundColor = Color.White;
            this.dgv_AddOrder.BorderStyle = BorderStyle.Fixed3D;
            this.dgv_AddOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_AddOrder.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column3,
                this.ColumnOrderCode,
                this.Column4,
                this.Column9,
                this.Column10,
                this.ColumnType,
                this.Column2,
                this.Remark,
                this.Column19
            });
            this.dgv_AddOrder.Location = new Point(5, 25);
            this.dgv_AddOrder.MultiSelect = false;
            this.dgv_AddOrder.Name = "dgv_AddOrder";
            this.dgv_AddOrder.ReadOnly = true;
            this.dgv_AddOrder.RowHeadersVisible = false;
            this.dgv_AddOrder.RowTemplate.Height = 23;
            this.dgv_AddOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_AddOrder.Size = new Size(954, 283);
            this.dgv_AddOrder.TabIndex = 2;
            this.dgv_AddOrder.CellClick += this.dgv_AddOrder_CellClick;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // ColumnOrderCode
            // 
            this.ColumnOrderCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnOrderCode.DataPropertyName = "OrderCode";
            this.ColumnOrderCode.HeaderText = "采购单号";
            this.ColumnOrderCode.Name = "ColumnOrderCode";
            this.ColumnOrderCode.ReadOnly = true;
            this.ColumnOrderCode.Width = 120;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column4.DataPropertyName = "SupplierName";
            this.Column4.HeaderText = "供应商";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column9.DataPropertyName = "Number";
            this.Column9.HeaderText = "总数量";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column10.DataPropertyName = "TotalMoney";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0.00";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column10.HeaderText = "总金额";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // ColumnType
            // 
            this.ColumnType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnType.DataPropertyName = "OrderType";
            this.ColumnType.HeaderText = "状态";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "类型";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Visible = false;
            // 
            // Column19
            // 
            this.Column19.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column19.DataPropertyName = "StockTime";
            this.Column19.HeaderText = "操作时间";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 150;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myGroupBox1.BackColor = Color.Transparent;
            this.myGroupBox1.BorderColor = Color.FromArgb(127, 157, 185);
            this.myGroupBox1.Controls.Add(this.btn_Query_AddStock);
            this.myGroupBox1.Controls.Add(this.btn_Print_AddStock);
            this.myGroupBox1.Controls.Add(this.buttonX1);
            this.myGroupBox1.Controls.Add(this.cbxAddSupplier);
            this.myGroupBox1.Controls.Add(this.label15);
            this.myGroupBox1.Controls.Add(this.dtpAddEnd);
            this.myGroupBox1.Controls.Add(this.dtpAddStart);
            this.myGroupBox1.Controls.Add(this.label5);
            this.myGroupBox1.Controls.Add(this.txtAddCode);
            this.myGroupBox1.Controls.Add(this.label4);
            this.myGroupBox1.Controls.Add(this.label3);
            this.myGroupBox1.Location = new Point(6, 4);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new Size(966, 95);
            this.myGroupBox1.TabIndex = 80;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "订单查询";
            // 
            // btn_Query_AddStock
            // 
            this.btn_Query_AddStock.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Query_AddStock.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_AddStock.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_AddStock.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Query_AddStock.ForeColor = Color.Black;
            this.btn_Query_AddStock.FilletRadius = 5;
            this.btn_Query_AddStock.Location = new Point(690, 28);
            this.btn_Query_AddStock.Name = "btn_Query_AddStock";
            this.btn_Query_AddStock.Size = new Size(86, 44);
            this.btn_Query_AddStock.TabIndex = 82;
            this.btn_Query_AddStock.Text = "查询";
            this.btn_Query_AddStock.Click += this.btn_Query_AddStock_Click;
            // 
            // btn_Print_AddStock
            // 
            this.btn_Print_AddStock.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Print_AddStock.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_AddStock.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_AddStock.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Print_AddStock.ForeColor = Color.Black;
            this.btn_Print_AddStock.FilletRadius = 5;
            this.btn_Print_AddStock.Location = new Point(782, 28);
            this.btn_Print_AddStock.Name = "btn_Print_AddStock";
            this.btn_Print_AddStock.Size = new Size(86, 44);
            this.btn_Print_AddStock.TabIndex = 83;
            this.btn_Print_AddStock.Text = "导出";
            this.btn_Print_AddStock.Click += this.btn_Print_AddStock_Click;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.DialogResult = DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.buttonX1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.buttonX1.ForeColor = Color.Black;
            this.buttonX1.FilletRadius = 5;
            this.buttonX1.Location = new Point(874, 28);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(86, 44);
            this.buttonX1.TabIndex = 84;
            this.buttonX1.Text = "退出";
            // 
            // cbxAddSupplier
            // 
            this.cbxAddSupplier.FormattingEnabled = true;
            this.cbxAddSupplier.Location = new Point(327, 22);
            this.cbxAddSupplier.Name = "cbxAddSupplier";
            this.cbxAddSupplier.Size = new Size(110, 28);
            this.cbxAddSupplier.TabIndex = 81;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Location = new Point(254, 26);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 20);
            this.label15.TabIndex = 80;
            this.label15.Text = "供货商：";
            // 
            // dtpAddEnd
            // 
            this.dtpAddEnd.Checked = false;
            this.dtpAddEnd.Format = DateTimePickerFormat.Short;
            this.dtpAddEnd.Location = new Point(299, 59);
            this.dtpAddEnd.Name = "dtpAddEnd";
            this.dtpAddEnd.ShowCheckBox = true;
            this.dtpAddEnd.Size = new Size(138, 26);
            this.dtpAddEnd.TabIndex = 79;
            this.dtpAddEnd.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // dtpAddStart
            // 
            this.dtpAddStart.Checked = false;
            this.dtpAddStart.Format = DateTimePickerFormat.Short;
            this.dtpAddStart.Location = new Point(119, 59);
            this.dtpAddStart.Name = "dtpAddStart";
            this.dtpAddStart.ShowCheckBox = true;
            this.dtpAddStart.Size = new Size(141, 26);
            this.dtpAddStart.TabIndex = 78;
            this.dtpAddStart.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(34, 64);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 20);
            this.label5.TabIndex = 70;
            this.label5.Text = "开始日期：";
            // 
            // txtAddCode
            // 
            this.txtAddCode.BackColor = SystemColors.Window;
            this.txtAddCode.IsShowBorder = true;
            this.txtAddCode.LimitLength = 0;
            this.txtAddCode.Location = new Point(119, 24);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.PlaceHolder = "";
            this.txtAddCode.PlaceHolderFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtAddCode.PlaceHolderForeColor = Color.FromArgb(102, 102, 102);
            this.txtAddCode.Size = new Size(124, 26);
            this.txtAddCode.TabIndex = 74;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(266, 63);
            this.label4.Name = "label4";
            this.label4.Size = new Size(27, 20);
            this.label4.TabIndex = 72;
            this.label4.Text = "至";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(34, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 20);
            this.label3.TabIndex = 73;
            this.label3.Text = "进货单号：";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.White;
            this.tabPage3.Controls.Add(this.intGroupBox3);
            this.tabPage3.Controls.Add(this.intGroupBox1);
            this.tabPage3.Location = new Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(978, 633);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "采购退货单";
            // 
            // intGroupBox3
            // 
            this.intGroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.intGroupBox3.BorderColor = Color.FromArgb(127, 157, 185);
            this.intGroupBox3.Controls.Add(this.dgv_ReturnOrder);
            this.intGroupBox3.Controls.Add(this.dgv_ReturnDetail);
            this.intGroupBox3.Location = new Point(6, 119);
            this.intGroupBox3.Name = "intGroupBox3";
            this.intGroupBox3.Size = new Size(961, 508);
            this.intGroupBox3.TabIndex = 82;
            this.intGroupBox3.TabStop = false;
            this.intGroupBox3.Text = "退货详情";
            // 
            // dgv_ReturnOrder
            // 
            this.dgv_ReturnOrder.AllowUserToAddRows = false;
            this.dgv_ReturnOrder.AllowUserToDeleteRows = false;
            this.dgv_ReturnOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_ReturnOrder.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ReturnOrder.BackgroundColor = Color.White;
            this.dgv_ReturnOrder.BorderStyle = BorderStyle.Fixed3D;
            this.dgv_ReturnOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ReturnOrder.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn22,
                this.ReturnCode,
                this.dataGridViewTextBoxColumn24,
                this.dataGridViewTextBoxColumn25,
                this.dataGridViewTextBoxColumn26,
                this.dataGridViewTextBoxColumn28,
                this.dataGridViewTextBoxColumn29,
                this.dataGridViewTextBoxColumn30
            });
            this.dgv_ReturnOrder.Location = new Point(6, 25);
            this.dgv_ReturnOrder.MultiSelect = false;
            this.dgv_ReturnOrder.Name = "dgv_ReturnOrder";
            this.dgv_ReturnOrder.ReadOnly = true;
            this.dgv_ReturnOrder.RowHeadersVisible = false;
            this.dgv_ReturnOrder.RowTemplate.Height = 23;
            this.dgv_ReturnOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ReturnOrder.Size = new Size(949, 314);
            this.dgv_ReturnOrder.TabIndex = 3;
            this.dgv_ReturnOrder.CellClick += this.dgv_ReturnOrder_CellClick;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "ID";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // ReturnCode
            // 
            this.ReturnCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ReturnCode.HeaderText = "订单编号";
            this.ReturnCode.Name = "ReturnCode";
            this.ReturnCode.ReadOnly = true;
            this.ReturnCode.Width = 120;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn24.HeaderText = "供应商";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 120;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn25.HeaderText = "总数量";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 105;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn26.HeaderText = "总金额";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 105;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn28.HeaderText = "类型";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn29.HeaderText = "原进货单";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn30.HeaderText = "操作时间";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Width = 130;
            // 
            // dgv_ReturnDetail
            // 
            this.dgv_ReturnDetail.AllowUserToAddRows = false;
            this.dgv_ReturnDetail.AllowUserToDeleteRows = false;
            this.dgv_ReturnDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_ReturnDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ReturnDetail.BackgroundColor = Color.White;
            this.dgv_ReturnDetail.BorderStyle = BorderStyle.Fixed3D;
            this.dgv_ReturnDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ReturnDetail.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn31,
                this.Column7,
                this.dataGridViewTextBoxColumn32,
                this.dataGridViewTextBoxColumn33,
                this.dataGridViewTextBoxColumn34,
                this.dataGridViewTextBoxColumn35,
                this.dataGridViewTextBoxColumn36,
                this.dataGridViewTextBoxColumn37
            });
            this.dgv_ReturnDetail.Location = new Point(6, 340);
            this.dgv_ReturnDetail.MultiSelect = false;
            this.dgv_ReturnDetail.Name = "dgv_ReturnDetail";
            this.dgv_ReturnDetail.ReadOnly = true;
            this.dgv_ReturnDetail.RowHeadersVisible = false;
            this.dgv_ReturnDetail.RowTemplate.Height = 23;
            this.dgv_ReturnDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ReturnDetail.Size = new Size(949, 162);
            this.dgv_ReturnDetail.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.HeaderText = "ID";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            this.dataGridViewTextBoxColumn31.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "商品ID";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.HeaderText = "商品编号";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "GoodsUnit";
            this.dataGridViewTextBoxColumn34.HeaderText = "商品单位";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.00";
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn35.HeaderText = "商品进价";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "Number";
            this.dataGridViewTextBoxColumn36.HeaderText = "退货数量";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.DataPropertyName = "TotalMoney";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.00";
            this.dataGridViewTextBoxColumn37.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn37.HeaderText = "退货金额";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            // 
            // intGroupBox1
            // 
            this.intGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.intGroupBox1.BackColor = Color.Transparent;
            this.intGroupBox1.BorderColor = Color.FromArgb(127, 157, 185);
            this.intGroupBox1.Controls.Add(this.btn_Query_ReturnStock);
            this.intGroupBox1.Controls.Add(this.btn_Print_ReturnStock);
            this.intGroupBox1.Controls.Add(this.zenrarenButtonEx3);
            this.intGroupBox1.Controls.Add(this.cbxReturnSupplier);
            this.intGroupBox1.Controls.Add(this.label16);
            this.intGroupBox1.Controls.Add(this.dtpReturnEnd);
            this.intGroupBox1.Controls.Add(this.dtpReturnStart);
            this.intGroupBox1.Controls.Add(this.label17);
            this.intGroupBox1.Controls.Add(this.txtReturnCode);
            this.intGroupBox1.Controls.Add(this.label18);
            this.intGroupBox1.Controls.Add(this.label19);
            this.intGroupBox1.Location = new Point(6, 6);
            this.intGroupBox1.Name = "intGroupBox1";
            this.intGroupBox1.Size = new Size(961, 107);
            this.intGroupBox1.TabIndex = 81;
            this.intGroupBox1.TabStop = false;
            this.intGroupBox1.Text = "订单查询";
            // 
            // btn_Query_ReturnStock
            // 
            this.btn_Query_ReturnStock.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Query_ReturnStock.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_ReturnStock.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_ReturnStock.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Query_ReturnStock.ForeColor = Color.Black;
            this.btn_Query_ReturnStock.FilletRadius = 5;
            this.btn_Query_ReturnStock.Location = new Point(685, 35);
            this.btn_Query_ReturnStock.Name = "btn_Query_ReturnStock";
            this.btn_Query_ReturnStock.Size = new Size(86, 44);
            this.btn_Query_ReturnStock.TabIndex = 82;
            this.btn_Query_ReturnStock.Text = "查询";
            this.btn_Query_ReturnStock.Click += this.btn_Query_ReturnStock_Click;
            // 
            // btn_Print_ReturnStock
            // 
            this.btn_Print_ReturnStock.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Print_ReturnStock.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_ReturnStock.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_ReturnStock.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Print_ReturnStock.ForeColor = Color.Black;
            this.btn_Print_ReturnStock.FilletRadius = 5;
            this.btn_Print_ReturnStock.Location = new Point(777, 35);
            this.btn_Print_ReturnStock.Name = "btn_Print_ReturnStock";
            this.btn_Print_ReturnStock.Size = new Size(86, 44);
            this.btn_Print_ReturnStock.TabIndex = 83;
            this.btn_Print_ReturnStock.Text = "导出";
            this.btn_Print_ReturnStock.Click += this.btn_Print_ReturnStock_Click;
            // 
            // zenrarenButtonEx3
            // 
            this.zenrarenButtonEx3.AccessibleRole = AccessibleRole.PushButton;
            this.zenrarenButtonEx3.DialogResult = DialogResult.Cancel;
            this.zenrarenButtonEx3.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx3.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.zenrarenButtonEx3.ForeColor = Color.Black;
            this.zenrarenButtonEx3.FilletRadius = 5;
            this.zenrarenButtonEx3.Location = new Point(869, 35);
            this.zenrarenButtonEx3.Name = "zenrarenButtonEx3";
            this.zenrarenButtonEx3.Size = new Size(86, 44);
            this.zenrarenButtonEx3.TabIndex = 84;
            this.zenrarenButtonEx3.Text = "退出";
            // 
            // cbxReturnSupplier
            // 
            this.cbxReturnSupplier.FormattingEnabled = true;
            this.cbxReturnSupplier.Location = new Point(327, 21);
            this.cbxReturnSupplier.Name = "cbxReturnSupplier";
            this.cbxReturnSupplier.Size = new Size(110, 28);
            this.cbxReturnSupplier.TabIndex = 81;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Location = new Point(256, 26);
            this.label16.Name = "label16";
            this.label16.Size = new Size(65, 20);
            this.label16.TabIndex = 80;
            this.label16.Text = "供货商：";
            // 
            // dtpReturnEnd
            // 
            this.dtpReturnEnd.Format = DateTimePickerFormat.Short;
            this.dtpReturnEnd.Location = new Point(299, 68);
            this.dtpReturnEnd.Name = "dtpReturnEnd";
            this.dtpReturnEnd.ShowCheckBox = true;
            this.dtpReturnEnd.Size = new Size(138, 26);
            this.dtpReturnEnd.TabIndex = 79;
            this.dtpReturnEnd.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // dtpReturnStart
            // 
            this.dtpReturnStart.Format = DateTimePickerFormat.Short;
            this.dtpReturnStart.Location = new Point(115, 67);
            this.dtpReturnStart.Name = "dtpReturnStart";
            this.dtpReturnStart.ShowCheckBox = true;
            this.dtpReturnStart.Size = new Size(139, 26);
            this.dtpReturnStart.TabIndex = 78;
            this.dtpReturnStart.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Location = new Point(30, 73);
            this.label17.Name = "label17";
            this.label17.Size = new Size(79, 20);
            this.label17.TabIndex = 70;
            this.label17.Text = "开始日期：";
            // 
            // txtReturnCode
            // 
            this.txtReturnCode.BackColor = SystemColors.Window;
            this.txtReturnCode.IsShowBorder = true;
            this.txtReturnCode.LimitLength = 0;
            this.txtReturnCode.Location = new Point(115, 23);
            this.txtReturnCode.Name = "txtReturnCode";
            this.txtReturnCode.PlaceHolder = "";
            this.txtReturnCode.PlaceHolderFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtReturnCode.PlaceHolderForeColor = Color.FromArgb(102, 102, 102);
            this.txtReturnCode.Size = new Size(124, 26);
            this.txtReturnCode.TabIndex = 74;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Location = new Point(270, 73);
            this.label18.Name = "label18";
            this.label18.Size = new Size(23, 20);
            this.label18.TabIndex = 72;
            this.label18.Text = "至";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Location = new Point(30, 26);
            this.label19.Name = "label19";
            this.label19.Size = new Size(79, 20);
            this.label19.TabIndex = 73;
            this.label19.Text = "退货单号：";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.White;
            this.tabPage2.Controls.Add(this.intGroupBox5);
            this.tabPage2.Controls.Add(this.intGroupBox4);
            this.tabPage2.Location = new Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(978, 633);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "采购汇总";
            // 
            // intGroupBox5
            // 
            this.intGroupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.intGroupBox5.BorderColor = Color.FromArgb(127, 157, 185);
            this.intGroupBox5.Controls.Add(this.dgvTotal);
            this.intGroupBox5.Location = new Point(3, 112);
            this.intGroupBox5.Name = "intGroupBox5";
            this.intGroupBox5.Size = new Size(967, 513);
            this.intGroupBox5.TabIndex = 4;
            this.intGroupBox5.TabStop = false;
            this.intGroupBox5.Text = "采购详情";
            // 
            // dgvTotal
            // 
            this.dgvTotal.AllowUserToAddRows = false;
            this.dgvTotal.AllowUserToDeleteRows = false;
            this.dgvTotal.AllowUserToResizeRows = false;
            this.dgvTotal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvTotal.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTotal.BackgroundColor = Color.White;
            this.dgvTotal.BorderStyle = BorderStyle.None;
            this.dgvTotal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotal.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column12,
                this.Column13,
                this.Column14,
                this.Column15,
                this.ColumnReturnNumber
            });
            this.dgvTotal.Location = new Point(6, 25);
            this.dgvTotal.MultiSelect = false;
            this.dgvTotal.Name = "dgvTotal";
            this.dgvTotal.ReadOnly = true;
            this.dgvTotal.RowHeadersVisible = false;
            this.dgvTotal.RowTemplate.Height = 23;
            this.dgvTotal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTotal.Size = new Size(955, 482);
            this.dgvTotal.TabIndex = 2;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "GoodsCode";
            this.Column12.HeaderText = "商品编号";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "GoodsName";
            this.Column13.HeaderText = "商品名称";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "GoodsUnit";
            this.Column14.HeaderText = "单位";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "TotalNumber";
            this.Column15.HeaderText = "进货数量";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // ColumnReturnNumber
            // 
            this.ColumnReturnNumber.DataPropertyName = "ReturnNumber";
            dataGridViewCellStyle7.NullValue = "0";
            this.ColumnReturnNumber.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnReturnNumber.HeaderText = "已退数量";
            this.ColumnReturnNumber.Name = "ColumnReturnNumber";
            this.ColumnReturnNumber.ReadOnly = true;
            // 
            // intGroupBox4
            // 
            this.intGroupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.intGroupBox4.BorderColor = Color.FromArgb(127, 157, 185);
            this.intGroupBox4.Controls.Add(this.btn_Query_Summary);
            this.intGroupBox4.Controls.Add(this.txtOrder);
            this.intGroupBox4.Controls.Add(this.btn_Print_Summary);
            this.intGroupBox4.Controls.Add(this.zenrarenButtonEx6);
            this.intGroupBox4.Controls.Add(this.label25);
            this.intGroupBox4.Controls.Add(this.cbx_GoodsClass);
            this.intGroupBox4.Controls.Add(this.label24);
            this.intGroupBox4.Controls.Add(this.label22);
            this.intGroupBox4.Controls.Add(this.dtp_End);
            this.intGroupBox4.Controls.Add(this.dtp_Start);
            this.intGroupBox4.Controls.Add(this.label23);
            this.intGroupBox4.Controls.Add(this.cbx_Supplier);
            this.intGroupBox4.Controls.Add(this.label21);
            this.intGroupBox4.Controls.Add(this.txtGoodsInfo);
            this.intGroupBox4.Controls.Add(this.label20);
            this.intGroupBox4.Location = new Point(3, 6);
            this.intGroupBox4.Name = "intGroupBox4";
            this.intGroupBox4.Size = new Size(967, 100);
            this.intGroupBox4.TabIndex = 3;
            this.intGroupBox4.TabStop = false;
            this.intGroupBox4.Text = "采购查询";
            // 
            // btn_Query_Summary
            // 
            this.btn_Query_Summary.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Query_Summary.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_Summary.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Query_Summary.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Query_Summary.ForeColor = Color.Black;
            this.btn_Query_Summary.FilletRadius = 5;
            this.btn_Query_Summary.Location = new Point(691, 26);
            this.btn_Query_Summary.Name = "btn_Query_Summary";
            this.btn_Query_Summary.Size = new Size(86, 44);
            this.btn_Query_Summary.TabIndex = 41;
            this.btn_Query_Summary.Text = "查询";
            this.btn_Query_Summary.Click += this.btn_Query_Summary_Click;
            // 
            // txtOrder
            // 
            this.txtOrder.BackColor = SystemColors.Window;
            this.txtOrder.IsShowBorder = true;
            this.txtOrder.LimitLength = 0;
            this.txtOrder.Location = new Point(103, 55);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.PlaceHolder = "";
            this.txtOrder.PlaceHolderFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtOrder.PlaceHolderForeColor = Color.FromArgb(102, 102, 102);
            this.txtOrder.Size = new Size(123, 26);
            this.txtOrder.TabIndex = 89;
            // 
            // btn_Print_Summary
            // 
            this.btn_Print_Summary.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Print_Summary.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_Summary.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.btn_Print_Summary.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Print_Summary.ForeColor = Color.Black;
            this.btn_Print_Summary.FilletRadius = 5;
            this.btn_Print_Summary.Location = new Point(783, 26);
            this.btn_Print_Summary.Name = "btn_Print_Summary";
            this.btn_Print_Summary.Size = new Size(86, 44);
            this.btn_Print_Summary.TabIndex = 42;
            this.btn_Print_Summary.Text = "导出";
            this.btn_Print_Summary.Click += this.btn_Print_Summary_Click;
            // 
            // zenrarenButtonEx6
            // 
            this.zenrarenButtonEx6.AccessibleRole = AccessibleRole.PushButton;
            this.zenrarenButtonEx6.DialogResult = DialogResult.Cancel;
            this.zenrarenButtonEx6.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx6.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx6.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.zenrarenButtonEx6.ForeColor = Color.Black;
            this.zenrarenButtonEx6.FilletRadius = 5;
            this.zenrarenButtonEx6.Location = new Point(875, 26);
            this.zenrarenButtonEx6.Name = "zenrarenButtonEx6";
            this.zenrarenButtonEx6.Size = new Size(86, 44);
            this.zenrarenButtonEx6.TabIndex = 43;
            this.zenrarenButtonEx6.Text = "退出";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.Location = new Point(19, 58);
            this.label25.Name = "label25";
            this.label25.Size = new Size(79, 20);
            this.label25.TabIndex = 88;
            this.label25.Text = "采购单号：";
            // 
            // cbx_GoodsClass
            // 
            this.cbx_GoodsClass.FormattingEnabled = true;
            this.cbx_GoodsClass.Location = new Point(318, 20);
            this.cbx_GoodsClass.Name = "cbx_GoodsClass";
            this.cbx_GoodsClass.Size = new Size(131, 28);
            this.cbx_GoodsClass.TabIndex = 86;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(233, 24);
            this.label24.Name = "label24";
            this.label24.Size = new Size(79, 20);
            this.label24.TabIndex = 87;
            this.label24.Text = "商品分类：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(455, 24);
            this.label22.Name = "label22";
            this.label22.Size = new Size(79, 20);
            this.label22.TabIndex = 85;
            this.label22.Text = "开始日期：";
            // 
            // dtp_End
            // 
            this.dtp_End.Checked = false;
            this.dtp_End.Format = DateTimePickerFormat.Short;
            this.dtp_End.Location = new Point(540, 54);
            this.dtp_End.Name = "dtp_End";
            this.dtp_End.ShowCheckBox = true;
            this.dtp_End.Size = new Size(143, 26);
            this.dtp_End.TabIndex = 84;
            this.dtp_End.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // dtp_Start
            // 
            this.dtp_Start.Checked = false;
            this.dtp_Start.Format = DateTimePickerFormat.Short;
            this.dtp_Start.Location = new Point(540, 21);
            this.dtp_Start.Name = "dtp_Start";
            this.dtp_Start.ShowCheckBox = true;
            this.dtp_Start.Size = new Size(143, 26);
            this.dtp_Start.TabIndex = 83;
            this.dtp_Start.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.Location = new Point(455, 58);
            this.label23.Name = "label23";
            this.label23.Size = new Size(79, 20);
            this.label23.TabIndex = 81;
            this.label23.Text = "结束日期：";
            // 
            // cbx_Supplier
            // 
            this.cbx_Supplier.FormattingEnabled = true;
            this.cbx_Supplier.Location = new Point(318, 55);
            this.cbx_Supplier.Name = "cbx_Supplier";
            this.cbx_Supplier.Size = new Size(131, 28);
            this.cbx_Supplier.TabIndex = 77;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(247, 60);
            this.label21.Name = "label21";
            this.label21.Size = new Size(65, 20);
            this.label21.TabIndex = 78;
            this.label21.Text = "供应商：";
            // 
            // txtGoodsInfo
            // 
            this.txtGoodsInfo.BackColor = SystemColors.Window;
            this.txtGoodsInfo.IsShowBorder = true;
            this.txtGoodsInfo.LimitLength = 0;
            this.txtGoodsInfo.Location = new Point(103, 21);
            this.txtGoodsInfo.Name = "txtGoodsInfo";
            this.txtGoodsInfo.PlaceHolder = "";
            this.txtGoodsInfo.PlaceHolderFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtGoodsInfo.PlaceHolderForeColor = Color.FromArgb(102, 102, 102);
            this.txtGoodsInfo.Size = new Size(123, 26);
            this.txtGoodsInfo.TabIndex = 76;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Location = new Point(19, 24);
            this.label20.Name = "label20";
            this.label20.Size = new Size(79, 20);
            this.label20.TabIndex = 75;
            this.label20.Text = "商品信息：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.ToolStripMenuItem_Print,
                this.ToolStripMenuItem_Detail
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new Size(136, 48);
            // 
            // ToolStripMenuItem_Print
            // 
            this.ToolStripMenuItem_Print.Name = "ToolStripMenuItem_Print";
            this.ToolStripMenuItem_Print.Size = new Size(135, 22);
            this.ToolStripMenuItem_Print.Text = "打印单据";
            this.ToolStripMenuItem_Print.Click += this.ToolStripMenuItem_Print_Click;
            // 
            // ToolStripMenuItem_Detail
            // 
            this.ToolStripMenuItem_Detail.Name = "ToolStripMenuItem_Detail";
            this.ToolStripMenuItem_Detail.Size = new Size(135, 22);
            this.ToolStripMenuItem_Detail.Text = "打印该单据详细";
            this.ToolStripMenuItem_Detail.Click += this.ToolStripMenuItem_Print_Click;
            // 
            // contextMenuStrip1_1
            // 
            this.contextMenuStrip1_1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItem_Return,
                this.toolStripMenuItem_ReturnDetail
            });
            this.contextMenuStrip1_1.Name = "contextMenuStrip1";
            this.contextMenuStrip1_1.RenderMode = ToolStripRenderMode.System;
            this.contextMenuStrip1_1.ShowImageMargin = false;
            this.contextMenuStrip1_1.Size = new Size(136, 48);
            // 
            // toolStripMenuItem_Return
            // 
            this.toolStripMenuItem_Return.Name = "toolStripMenuItem_Return";
            this.toolStripMenuItem_Return.Size = new Size(135, 22);
            this.toolStripMenuItem_Return.Text = "打印单据";
            this.toolStripMenuItem_Return.Click += this.toolStripMenuItem_Return_Click;
            // 
            // toolStripMenuItem_ReturnDetail
            // 
            this.toolStripMenuItem_ReturnDetail.Name = "toolStripMenuItem_ReturnDetail";
            this.toolStripMenuItem_ReturnDetail.Size = new Size(135, 22);
            this.toolStripMenuItem_ReturnDetail.Text = "打印该单据详细";
            this.toolStripMenuItem_ReturnDetail.Click += this.toolStripMenuItem_Return_Click;
            // 
            // ReportStock
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(986, 661);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ReportStock";
            this.Text = "采购记录";
            this.Load += this.ReportStock_Load;
            this.panelEx1.ResumeLayout(false);
            this.tabStock.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.intGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_AddDetail)).EndInit();
            ((ISupportInitialize)(this.dgv_AddOrder)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.intGroupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_ReturnOrder)).EndInit();
            ((ISupportInitialize)(this.dgv_ReturnDetail)).EndInit();
            this.intGroupBox1.ResumeLayout(false);
            this.intGroupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.intGroupBox5.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvTotal)).EndInit();
            this.intGroupBox4.ResumeLayout(false);
            this.intGroupBox4.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1_1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENTabControl tabStock;
        private TabPage tabPage1;
        private ZENRARENGroupBox intGroupBox2;
        private DataGridView dgv_AddDetail;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn Column6;
        private DataGridView dgv_AddOrder;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn ColumnOrderCode;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn ColumnType;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Remark;
        private DataGridViewTextBoxColumn Column19;
        private ZENRARENGroupBox myGroupBox1;
        private ZenrarenButtonEx btn_Query_AddStock;
        private ZenrarenButtonEx btn_Print_AddStock;
        private ZenrarenButtonEx buttonX1;
        private ComboBox cbxAddSupplier;
        private Label label15;
        private DateTimePicker dtpAddEnd;
        private DateTimePicker dtpAddStart;
        private Label label5;
        private ZenrarenTextBoxEx txtAddCode;
        private Label label4;
        private Label label3;
        private TabPage tabPage3;
        private ZENRARENGroupBox intGroupBox3;
        private DataGridView dgv_ReturnOrder;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn ReturnCode;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridView dgv_ReturnDetail;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private ZENRARENGroupBox intGroupBox1;
        private ZenrarenButtonEx btn_Query_ReturnStock;
        private ZenrarenButtonEx btn_Print_ReturnStock;
        private ZenrarenButtonEx zenrarenButtonEx3;
        private ComboBox cbxReturnSupplier;
        private Label label16;
        private DateTimePicker dtpReturnEnd;
        private DateTimePicker dtpReturnStart;
        private Label label17;
        private ZenrarenTextBoxEx txtReturnCode;
        private Label label18;
        private Label label19;
        private TabPage tabPage2;
        private ZENRARENGroupBox intGroupBox5;
        private DataGridView dgvTotal;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn ColumnReturnNumber;
        private ZENRARENGroupBox intGroupBox4;
        private ZenrarenButtonEx btn_Query_Summary;
        private ZenrarenTextBoxEx txtOrder;
        private ZenrarenButtonEx btn_Print_Summary;
        private ZenrarenButtonEx zenrarenButtonEx6;
        private Label label25;
        private ComboBox cbx_GoodsClass;
        private Label label24;
        private Label label22;
        private DateTimePicker dtp_End;
        private DateTimePicker dtp_Start;
        private Label label23;
        private ComboBox cbx_Supplier;
        private Label label21;
        private ZenrarenTextBoxEx txtGoodsInfo;
        private Label label20;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_Print;
        private ToolStripMenuItem ToolStripMenuItem_Detail;
        private ContextMenuStrip contextMenuStrip1_1;
        private ToolStripMenuItem toolStripMenuItem_Return;
        private ToolStripMenuItem toolStripMenuItem_ReturnDetail;
    }
}
