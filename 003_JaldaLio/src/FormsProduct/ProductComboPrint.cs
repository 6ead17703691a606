/*
 * Form for building or editing a package product: a goods record whose members are other goods,
 * listed in a grid, plus optional per-department staff kickback settings. On load it fills its
 * class, kickback-type and department lists. If update is set, it copies that goods record and its
 * saved kickbacks into the controls and locks the code and number fields. Goods codes passed in
 * comboProductID become package members with quantity 1, skipping unknown codes and other
 * packages. ShowComboGoods then redraws the grid from productList and writes the summed cost into
 * the original-price box.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaLio;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
namespace JaldaLio.FormsProduct
{
    public partial class ProductComboPrint : KeyShortcutForm
    {
        /// <summary>
        /// When non-null, the form edits this goods record instead of creating one; it is checked
        /// only during load, so it must be set before the form is shown.
        /// </summary>
        public ModelGoods update;
        /// <summary>
        /// Comma-separated goods codes to add as package members on load; the empty string set in
        /// the constructor means none.
        /// </summary>
        public string comboProductID;
        private List<ModelProductKickback> kickbackList;
        /// <summary>
        /// Package members that ShowComboGoods draws into the grid; Load appends to it rather than
        /// replacing it.
        /// </summary>
        public List<ModelComboGoods> productList;
        private IContainer components;
        private PanelEx panel1;
        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx button_Save;
        private GroupBox groupBox1;
        private Label label3;
        private Label label1;
        private ZenrarenTextBoxEx textBox_GoodsName;
        private ZenrarenTextBoxEx textBox_GoodsCode;
        private Label label2;
        private ZENRARENMoneyTextBox textBox_Price;
        private Label label4;
        private ComboBox comboBox_Type;
        private LinkLabel lbtn_class;
        private ComboBox comboBox_Class;
        private Label label5;
        private CheckBox checkBox_AutoCode;
        private ZenrarenTextBoxEx textBox_NameCode;
        private Label label9;
        private ZENRARENMoneyTextBox textBox_OriginalPrice;
        private Label label6;
        private ZENRARENMoneyTextBox txt_MemPrice;
        private Label label7;
        private Label label_ValidDay;
        private ZenrarenTextBoxEx textBox_ValidDay;
        private Label label8;
        private ZenrarenTextBoxEx txtMoney;
        private RadioButton rdoPoint;
        private RadioButton rdoIsPoint;
        private DataGridView dataGridViewComboProduct;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ZenrarenButtonEx ButtonAddProduct;
        private LinkLabel linkLabel1;
        private ZENRARENKickback intKickback1;
        private ZENRARENKickback intKickback3;
        private ZENRARENKickback intKickback2;
        private Label label10;
        private ZenrarenTextBoxEx textBox_Number;

        public ProductComboPrint()
        {
            this.InitializeComponent();
            // Starting with an empty code string and empty lists lets Load compare and split the
            // codes and append members without null checks.
            this.comboProductID = "";
            this.productList = new List<ModelComboGoods>();
            this.kickbackList = new List<ModelProductKickback>();
        }
        private void BindGoodsClass()
        {
            // Only the class with ID 3 and its direct children are offered.
            DataSet list = new GoodsClass().GetList(" ID=3 or ParentID=3");
            this.comboBox_Class.DataSource = list.Tables[0];
            // Throws ArgumentOutOfRangeException if the query returns no rows, since index 0 then
            // does not exist.
            this.comboBox_Class.SelectedIndex = 0;
        }
        private void BindKickbackType()
        {
            // Items are DictionaryEntry pairs, so DisplayMember and ValueMember name their Key and
            // Value properties; index 0 is the placeholder, 1 is a fixed proportion and 2 a fixed
            // amount.
            this.comboBox_Type.Items.Add(new DictionaryEntry("====请选择====", "0"));
            this.comboBox_Type.Items.Add(new DictionaryEntry("按照商品固定比例", "1"));
            this.comboBox_Type.Items.Add(new DictionaryEntry("按照商品固定金额", "2"));
            this.comboBox_Type.DisplayMember = "Key";
            this.comboBox_Type.ValueMember = "Value";
            this.comboBox_Type.SelectedIndex = 0;
        }
        private void ShowComboGoods()
        {
            decimal total = 0M;
            // Rows are rebuilt from productList on every call, so the grid never keeps entries the
            // list no longer holds.
            this.dataGridViewComboProduct.Rows.Clear();
            if (this.productList != null)
            {
                foreach (ModelComboGoods goods in this.productList)
                {
                    // The cost uses each member's stored BuyPrice times its quantity, not the
                    // Price shown in the grid. For example, members with BuyPrice 5 and quantity 2
                    // plus BuyPrice 3 and quantity 1 give 13.
                    total += new Goods().GetModel(goods.GoodsCode).BuyPrice * goods.Number;
                    this.dataGridViewComboProduct.Rows.Add(new object[] { goods.GoodsCode, goods.Name, goods.Number.ToString(), goods.Price });
                }
            }
            // Runs at the end of Load, so this total replaces the BuyPrice that ShowUpdateGoods
            // wrote into the same box; an empty list writes zero.
            this.textBox_OriginalPrice.Text = total.ToString(StringConstant.moneyFormat);
        }
        private void BindStaffClass()
        {
            this.intKickback1.GetcboDep.Items.Clear();
            this.intKickback2.GetcboDep.Items.Clear();
            this.intKickback3.GetcboDep.Items.Clear();
            // One placeholder instance with value -1 is shared by all three lists and selected as
            // their default.
            ComplexItemModel item = new ComplexItemModel("请选择", -1);
            this.intKickback1.GetcboDep.Items.Add(item);
            this.intKickback1.GetcboDep.SelectedIndex = 0;
            this.intKickback2.GetcboDep.Items.Add(item);
            this.intKickback2.GetcboDep.SelectedIndex = 0;
            this.intKickback3.GetcboDep.Items.Add(item);
            this.intKickback3.GetcboDep.SelectedIndex = 0;
            List<ModelStaffClass> list = new StaffClass().GetModelList();
            if ((list != null) && (list.Count != 0))
            {
                foreach (ModelStaffClass staffClass in list)
                {
                    item = new ComplexItemModel(staffClass.ClassName, staffClass.ID);
                    // Each department item carries its ModelStaffClass in Tag, and the same item
                    // object is added to all three lists.
                    item.Tag = staffClass;
                    this.intKickback1.GetcboDep.Items.Add(item);
                    this.intKickback2.GetcboDep.Items.Add(item);
                    this.intKickback3.GetcboDep.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Precondition: update is non-null. Load calls this only in that case, and only after the
        /// class and kickback-type lists are bound, which the SelectedValue and SelectedIndex
        /// assignments below rely on.
        /// </summary>
        private void ShowUpdateGoods()
        {
            this.Text = "修改套餐";
            this.button_Save.Text = "修改";
            this.textBox_GoodsCode.Text = this.update.GoodsCode;
            this.comboBox_Class.SelectedValue = this.update.ClassID;
            this.textBox_GoodsName.Text = this.update.Name;
            this.textBox_NameCode.Text = this.update.NameCode;
            this.textBox_Number.Text = this.update.Number.ToString();
            this.textBox_OriginalPrice.Text = this.update.BuyPrice.ToString();
            this.textBox_Price.Text = this.update.Price.ToString();
            this.textBox_ValidDay.Text = this.update.Point.ToString();
            // IsPoint 1 checks rdoIsPoint; any other value checks rdoPoint instead.
            this.rdoIsPoint.Checked = this.update.IsPoint == 1;
            this.rdoPoint.Checked = !this.rdoIsPoint.Checked;
            // SelectedIndex is taken straight from MoneyType, so it must be 0, 1 or 2 and follow
            // the item order in BindKickbackType; any other value throws
            // ArgumentOutOfRangeException.
            this.comboBox_Type.SelectedIndex = this.update.MoneyType;
            this.txtMoney.Text = this.update.MoneyLimit.ToString();
            this.txt_MemPrice.Text = this.update.MemPrice.ToString();
            this.ShowProductKickback();
        }
        private void ShowProductKickback()
        {
            List<ModelProductKickback> productKickbackList = new ProductKickback().GetProductKickbackList(this.update.GoodsCode);
            if ((productKickbackList == null) || (productKickbackList.Count == 0))
            {
                return;
            }
            // Saved records fill controls named intKickback1, intKickback2 and so on, one per
            // record in list order; index advances only when a control with the current name is
            // found.
            int index = 1;
            foreach (ModelProductKickback modelProductKickback in productKickbackList)
            {
                ZENRARENKickback handler = null;
                foreach (Control control in this.panel1.Controls)
                {
                    ZENRARENKickback kickback = control as ZENRARENKickback;
                    if (kickback == null)
                    {
                        // The first control in panel1 that is not an ZENRARENKickback ends the
                        // whole method, and no further records are shown.
                        return;
                    }
                    if (kickback.Name == ("intKickback" + index))
                    {
                        handler = kickback;
                        index++;
                        break;
                    }
                }
                // If no control matched, handler is null and SetKickback returns at once, so that
                // record is dropped and the next record looks for the same name.
                this.SetKickback(handler, modelProductKickback);
            }
        }
        private void SetKickback(ZENRARENKickback kickback, ModelProductKickback productKickback)
        {
            if (kickback == null)
            {
                return;
            }
            // Selects the department whose value equals DepId; if none matches, the previous
            // selection stays.
            foreach (ComplexItemModel model in kickback.GetcboDep.Items)
            {
                if ((int)model.ValueMember == productKickback.DepId)
                {
                    kickback.GetcboDep.SelectedItem = model;
                    break;
                }
            }
            // MoneyType 1 means proportion; every other value, including 0, is shown as a fixed
            // amount.
            if (productKickback.MoneyType == 1)
            {
                kickback.GetrbtnProportion.Checked = true;
            }
            else
            {
                kickback.GetrbtnMoney.Checked = true;
            }
            kickback.GettxtAmount.Text = productKickback.MoneyLimit.ToString();
            // The loaded record stays attached to the control through Tag.
            kickback.Tag = productKickback;
        }
        private void ProductComboPrint_Load(object sender, EventArgs e)
        {
            // Binding order matters: the class and kickback-type lists must be filled before
            // ShowUpdateGoods selects values in them, and the department lists before saved
            // kickbacks are matched against them.
            this.BindGoodsClass();
            this.BindKickbackType();
            // Department lists are filled only when staff money is allowed with type 3; otherwise
            // BindStaffClass is skipped and SetKickback can only match items the controls already
            // hold.
            if (ZENRARENConfig.Order_AllowStaffMoney && (ZENRARENConfig.StaffMoneyType == 3))
            {
                this.linkLabel1.Visible = true;
                this.BindStaffClass();
            }
            else
            {
                this.linkLabel1.Visible = false;
            }
            if (this.update != null)
            {
                this.ShowUpdateGoods();
                this.checkBox_AutoCode.Visible = false;
                // In edit mode the goods code and number cannot be changed.
                this.textBox_GoodsCode.Enabled = false;
                this.textBox_Number.Enabled = false;
            }
            if (this.comboProductID != "")
            {
                // Each code becomes a member with quantity 1 and its current Price. A code listed
                // twice is added twice, and codes that do not exist are skipped without a message.
                string[] strArray = this.comboProductID.Split(new char[] { ',' });
                for (int index = 0; index < strArray.Length; index++)
                {
                    string goodsCode = strArray[index];
                    if (!new Goods().Exists(goodsCode))
                    {
                        continue;
                    }
                    ModelGoods model = new Goods().GetModel(goodsCode);
                    // Goods with GoodsType 3 are packages themselves and are not added to this
                    // package.
                    if (model.GoodsType == 3)
                    {
                        MessageBoxEx.Show("选择的商品\"" + model.Name + "\"为套餐,系统将为您自动跳过");
                    }
                    else
                    {
                        this.productList.Add(new ModelComboGoods("", model.ID, model.GoodsCode, model.Name, 1M, model.Price));
                    }
                }
            }
            else
            {
                // With no preselected goods, focus starts on the code box with its text selected.
                this.textBox_GoodsCode.Focus();
                this.textBox_GoodsCode.SelectAll();
            }
            this.ShowComboGoods();
        }
    }
}
