using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TZXControlLibrary.ButtonEx;
using TZXControlLibrary.TextBoxEx;

namespace JaldaLio.FormsProduct
{
	public partial class Stock_AddGoods : KeyShortcutForm
	{
        public Stock_AddGoods()
        {
            this.InitializeComponent();
        }

        private static DataGridViewTextBoxColumn NewColumn(string name, string header, int width, bool visible = true)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Width = width, Visible = visible, ReadOnly = true };
        }

        private static DataGridView NewGrid(string name, Point location, Size size, params DataGridViewColumn[] columns)
        {
            DataGridView grid = new DataGridView();
            grid.Name = name;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.BackgroundColor = Color.White;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 20;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Location = location;
            grid.Size = size;
            grid.Columns.AddRange(columns);
            return grid;
        }

        private static TzxButtonEx NewButton(string name, string text, Point location, EventHandler click)
        {
            TzxButtonEx button = new TzxButtonEx { Name = name, Text = text, Location = location, Size = new Size(90, 30) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.panelEx11 = new PanelEx();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.treeView_Class = new TreeView();
            this.txtCondition = new TzxTextBoxEx();
            this.comboBoxSupplier = new ComboBox();
            this.dateTime_Stock = new DateTimePicker();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label_Tree_load = new Label();
            this.labelSupplierAdd = new Label();
            this.labelTotalMoney = new Label();
            this.labelTotalNumber = new Label();
            this.Column1 = NewColumn("Column1", "编号", 40, false);
            this.Column6 = NewColumn("Column6", "编码", 100);
            this.Column7 = NewColumn("Column7", "商品名称", 150);
            this.Column8 = NewColumn("Column8", "单位", 50);
            this.ReferencePrice = NewColumn("ReferencePrice", "进价", 70);
            this.Number = NewColumn("Number", "库存", 60);
            this.dgvStockGoods = NewGrid("dgvStockGoods", new Point(6, 50), new Size(500, 250), this.Column1, this.Column6, this.Column7, this.Column8, this.ReferencePrice, this.Number);
            this.dataGridViewTextBoxColumn1 = NewColumn("dataGridViewTextBoxColumn1", "编号", 40, false);
            this.dataGridViewTextBoxColumn2 = NewColumn("dataGridViewTextBoxColumn2", "编码", 100);
            this.dataGridViewTextBoxColumn3 = NewColumn("dataGridViewTextBoxColumn3", "商品名称", 150);
            this.dataGridViewTextBoxColumn5 = NewColumn("dataGridViewTextBoxColumn5", "单位", 50);
            this.dataGridViewTextBoxColumn6 = NewColumn("dataGridViewTextBoxColumn6", "进价", 70);
            this.Column9 = NewColumn("Column9", "库存", 60);
            this.dgvGoods = NewGrid("dgvGoods", new Point(170, 6), new Size(330, 290), this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6, this.Column9);
            this.Column10 = NewColumn("Column10", "编号", 40, false);
            this.GoodsCode = NewColumn("GoodsCode", "编码", 100);
            this.GoodsName = NewColumn("GoodsName", "商品名称", 150);
            this.UnitType = NewColumn("UnitType", "单位", 50);
            this.Column11 = NewColumn("Column11", "进价", 70);
            this.Numbers = NewColumn("Numbers", "数量", 60);
            this.Moneys = NewColumn("Moneys", "金额", 80);
            this.Column14 = NewColumn("Column14", "库存", 60);
            this.dgvSelectedList = NewGrid("dgvSelectedList", new Point(6, 20), new Size(850, 180), this.Column10, this.GoodsCode, this.GoodsName, this.UnitType, this.Column11, this.Numbers, this.Moneys, this.Column14);
            this.btnSelectIn = NewButton("btnSelectIn", "选入", new Point(410, 12), this.btnSelectIn_Click);
            this.btnUpdate = NewButton("btnUpdate", "修改(F2)", new Point(500, 570), this.btnUpdate_Click);
            this.btnDelete = NewButton("btnDelete", "删除(Del)", new Point(595, 570), this.btnDelete_Click);
            this.button_Save = NewButton("button_Save", "保存(F5)", new Point(690, 570), this.button_Save_Click);
            this.btnExit = NewButton("btnExit", "退出", new Point(785, 570), (s, e) => this.Close());
            this.panelEx11.SuspendLayout();
            base.SuspendLayout();

            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 15);
            this.label5.Text = "供应商:";
            this.comboBoxSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSupplier.Location = new Point(70, 12);
            this.comboBoxSupplier.Name = "comboBoxSupplier";
            this.comboBoxSupplier.Size = new Size(160, 20);
            this.labelSupplierAdd.AutoSize = true;
            this.labelSupplierAdd.Cursor = Cursors.Hand;
            this.labelSupplierAdd.ForeColor = Color.Blue;
            this.labelSupplierAdd.Location = new Point(240, 15);
            this.labelSupplierAdd.Name = "labelSupplierAdd";
            this.labelSupplierAdd.Text = "添加供应商";
            this.labelSupplierAdd.Click += new EventHandler(this.labelSupplierAdd_Click);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(330, 15);
            this.label6.Text = "进货日期:";
            this.dateTime_Stock.Location = new Point(400, 12);
            this.dateTime_Stock.Name = "dateTime_Stock";
            this.dateTime_Stock.Size = new Size(140, 21);

            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 15);
            this.label7.Text = "编码/名称:";
            this.txtCondition.Location = new Point(80, 12);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new Size(320, 21);
            this.txtCondition.KeyPress += new KeyPressEventHandler(this.txtCondition_KeyPress);
            this.txtCondition.TextChanged += new EventHandler(this.txtCondition_TextChanged);
            this.dgvStockGoods.DoubleClick += new EventHandler(this.dgvStockGoods_DoubleClick);
            this.dgvStockGoods.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvStockGoods_CellBeginEdit);
            this.label_Tree_load.AutoSize = true;
            this.label_Tree_load.Location = new Point(200, 160);
            this.label_Tree_load.Text = "正在加载...";
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtCondition);
            this.tabPage1.Controls.Add(this.btnSelectIn);
            this.tabPage1.Controls.Add(this.label_Tree_load);
            this.tabPage1.Controls.Add(this.dgvStockGoods);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "按编码/名称";

            this.treeView_Class.Location = new Point(6, 6);
            this.treeView_Class.Name = "treeView_Class";
            this.treeView_Class.Size = new Size(158, 290);
            this.treeView_Class.AfterSelect += new TreeViewEventHandler(this.treeView_Class_AfterSelect);
            this.dgvGoods.CellClick += new DataGridViewCellEventHandler(this.dgvGoods_CellClick);
            this.dgvGoods.DoubleClick += new EventHandler(this.dgvGoods_DoubleClick);
            this.tabPage2.Controls.Add(this.treeView_Class);
            this.tabPage2.Controls.Add(this.dgvGoods);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "按类别";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";

            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBoxSupplier);
            this.groupBox1.Controls.Add(this.labelSupplierAdd);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dateTime_Stock);
            this.groupBox1.Location = new Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(860, 42);
            this.groupBox1.Text = "进货单";
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Location = new Point(10, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(860, 300);
            this.groupBox2.Text = "选择商品";
            this.tabControl1.Location = new Point(6, 16);
            this.tabControl1.Size = new Size(848, 278);
            this.groupBox3.Controls.Add(this.dgvSelectedList);
            this.groupBox3.Location = new Point(10, 355);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(860, 206);
            this.groupBox3.Text = "进货商品";

            this.label8.AutoSize = true;
            this.label8.Location = new Point(16, 578);
            this.label8.Text = "总数量:";
            this.labelTotalNumber.AutoSize = true;
            this.labelTotalNumber.Location = new Point(70, 578);
            this.labelTotalNumber.Name = "labelTotalNumber";
            this.labelTotalNumber.Text = "0";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(150, 578);
            this.label9.Text = "总金额:";
            this.labelTotalMoney.AutoSize = true;
            this.labelTotalMoney.Location = new Point(204, 578);
            this.labelTotalMoney.Name = "labelTotalMoney";
            this.labelTotalMoney.Text = "0.00";

            this.panelEx11.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.groupBox3, this.label8, this.labelTotalNumber, this.label9, this.labelTotalMoney, this.btnUpdate, this.btnDelete, this.button_Save, this.btnExit });
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Name = "panelEx11";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(880, 610);
            base.Controls.Add(this.panelEx11);
            base.MaximizeBox = false;
            base.Name = "Stock_AddGoods";
            base.Text = "采购进货";
            base.Activated += new EventHandler(this.Stock_AddGoods_Activated);
            base.Load += new EventHandler(this.Stock_AddGoods_Load);
            this.panelEx11.ResumeLayout(false);
            base.ResumeLayout(false);
        }
	}
}
