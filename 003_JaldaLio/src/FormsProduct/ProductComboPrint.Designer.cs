using System;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.ZENRARENControls;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsProduct
{
    public partial class ProductComboPrint
    {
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
            this.label1 = Put(this, new Label(), "label1", "套餐编号:", 12, 15, 80);
            this.textBox_GoodsCode = Put(this, new ZenrarenTextBoxEx(), "textBox_GoodsCode", "", 92, 12, 160);
            this.checkBox_AutoCode = Put(this, new CheckBox(), "checkBox_AutoCode", "自动编号", 260, 12, 90);
            this.label2 = Put(this, new Label(), "label2", "套餐名称:", 12, 45, 80);
            this.textBox_GoodsName = Put(this, new ZenrarenTextBoxEx(), "textBox_GoodsName", "", 92, 42, 160);
            this.label9 = Put(this, new Label(), "label9", "简码:", 320, 45, 80);
            this.textBox_NameCode = Put(this, new ZenrarenTextBoxEx(), "textBox_NameCode", "", 400, 42, 160);
            this.label5 = Put(this, new Label(), "label5", "套餐类别:", 12, 75, 80);
            this.comboBox_Class = Put(this, new ComboBox(), "comboBox_Class", "", 92, 72, 160);
            this.comboBox_Class.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Class.DisplayMember = "ClassName";
            this.comboBox_Class.ValueMember = "ID";
            this.lbtn_class = Put(this, new LinkLabel(), "lbtn_class", "类别设置", 260, 75, 80);
            this.label10 = Put(this, new Label(), "label10", "数量:", 320, 75, 80);
            this.textBox_Number = Put(this, new ZenrarenTextBoxEx(), "textBox_Number", "0", 400, 72, 160);
            this.label6 = Put(this, new Label(), "label6", "原价:", 12, 105, 80);
            this.textBox_OriginalPrice = Put(this, new ZENRARENMoneyTextBox(), "textBox_OriginalPrice", "", 92, 102, 160);
            this.label3 = Put(this, new Label(), "label3", "售价:", 320, 105, 80);
            this.textBox_Price = Put(this, new ZENRARENMoneyTextBox(), "textBox_Price", "", 400, 102, 160);
            this.label7 = Put(this, new Label(), "label7", "会员价:", 12, 135, 80);
            this.txt_MemPrice = Put(this, new ZENRARENMoneyTextBox(), "txt_MemPrice", "", 92, 132, 160);
            this.label_ValidDay = Put(this, new Label(), "label_ValidDay", "有效天数:", 320, 135, 80);
            this.textBox_ValidDay = Put(this, new ZenrarenTextBoxEx(), "textBox_ValidDay", "0", 400, 132, 160);
            this.label4 = Put(this, new Label(), "label4", "提成方式:", 12, 165, 80);
            this.comboBox_Type = Put(this, new ComboBox(), "comboBox_Type", "", 92, 162, 160);
            this.comboBox_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label8 = Put(this, new Label(), "label8", "提成额度:", 320, 165, 80);
            this.txtMoney = Put(this, new ZenrarenTextBoxEx(), "txtMoney", "0", 400, 162, 160);
            this.rdoIsPoint = Put(this, new RadioButton(), "rdoIsPoint", "赠送积分", 92, 192, 100);
            this.rdoPoint = Put(this, new RadioButton(), "rdoPoint", "不赠送积分", 200, 192, 100);
            this.rdoPoint.Checked = true;
            this.linkLabel1 = Put(this, new LinkLabel(), "linkLabel1", "员工提成", 400, 195, 100);

            // The staff commission rows: panel1 holds only them (ShowProductKickback stops at any other control).
            this.panel1 = Put(this, new DevComponents.DotNetBar.PanelEx(), "panel1", "", 12, 222, 560);
            this.panel1.Height = 150;
            this.panel1.Visible = false;
            this.intKickback1 = Put(this.panel1, new ZENRARENKickback(), "intKickback1", "", 0, 0, 560);
            this.intKickback2 = Put(this.panel1, new ZENRARENKickback(), "intKickback2", "", 0, 50, 560);
            this.intKickback3 = Put(this.panel1, new ZENRARENKickback(), "intKickback3", "", 0, 100, 560);
            this.intKickback1.Height = this.intKickback2.Height = this.intKickback3.Height = 48;

            this.groupBox1 = Put(this, new GroupBox(), "groupBox1", "套餐商品", 12, 222, 560);
            this.groupBox1.Height = 230;
            this.ButtonAddProduct = Put(this.groupBox1, new ZenrarenButtonEx(), "ButtonAddProduct", "添加商品", 10, 20, 90);
            this.dataGridViewComboProduct = Put(this.groupBox1, new DataGridView(), "dataGridViewComboProduct", "", 10, 50, 540);
            this.dataGridViewComboProduct.Height = 170;
            this.dataGridViewComboProduct.AllowUserToAddRows = false;
            this.dataGridViewComboProduct.ReadOnly = true;
            this.dataGridViewComboProduct.RowHeadersVisible = false;
            this.dataGridViewComboProduct.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn { Name = "dataGridViewTextBoxColumn1", HeaderText = "商品编号" };
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn { Name = "dataGridViewTextBoxColumn2", HeaderText = "商品名称" };
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { Name = "dataGridViewTextBoxColumn3", HeaderText = "数量" };
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn { Name = "dataGridViewTextBoxColumn4", HeaderText = "单价" };
            this.dataGridViewComboProduct.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4 });

            this.button_Save = Put(this, new ZenrarenButtonEx(), "button_Save", "保存", 380, 465, 90);
            this.btnExit = Put(this, new ZenrarenButtonEx(), "btnExit", "退出", 480, 465, 90);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Click += delegate { this.Close(); };

            this.checkBox_AutoCode.CheckedChanged += new EventHandler(this.checkBox_AutoCode_CheckedChanged);
            this.lbtn_class.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbtn_class_LinkClicked);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.ButtonAddProduct.Click += new EventHandler(this.ButtonAddProduct_Click);
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(590, 505);
            this.Name = "ProductComboPrint";
            this.Text = "新增套餐";
            this.Load += new EventHandler(this.ProductComboPrint_Load);
            this.Activated += new EventHandler(this.ProductComboPrint_Activated);
        }
    }
}
