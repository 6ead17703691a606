/*
 * Implements the form for picking goods for a stock order and building a list of the chosen lines
 * with running totals. Goods come from two sources: a grid filtered by the search box and a grid
 * filled by choosing a class in a tree built from the goods class table. Double-clicking either
 * grid, or the select button, opens a Stock_Detial dialog for that goods ID, and the dialog hands
 * the chosen line back through the add_Goods callback. Each added line refreshes the total
 * quantity and total money labels, and the supplier list can be reloaded after adding a supplier.
 */
namespace JaldaLio.FormsProduct
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using JaldaLio.Common;
    using JaldaLio.FormsSystemSet;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;
    using JaldaLio.Modules;
    using TZXControlLibrary.ButtonEx;
    using TZXControlLibrary.TextBoxEx;

    public partial class Stock_AddGoods : KeyShortcutForm
    {
        private IContainer components = null;
        /// <summary>
        /// Class data layer used to load classTable, which LoadGoodsClasses fills once and which
        /// AddClassNodes and treeView_Class_AfterSelect both read.
        /// </summary>
        private GoodsClass goodsClassBll;
        private System.Data.DataTable classTable;
        /// <summary>
        /// Extra WHERE text set by txtCondition_TextChanged, used by the next BindStockGoods call
        /// and then reset to empty.
        /// </summary>
        private string searchCondition;
        private string string_1;
        private string string_2;
        /// <summary>
        /// Order type passed unchanged to every Stock_Detial dialog this form opens.
        /// </summary>
        public int intOrderType;
        public int CurrentGoodsNumber;
        public decimal CurrentGoodsPrice;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private ComboBox comboBoxSupplier;
        private DataGridView dgvGoods;
        private DataGridView dgvSelectedList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn GoodsCode;
        private DataGridViewTextBoxColumn GoodsName;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label_Tree_load;
        private Label labelSupplierAdd;
        private Label labelTotalMoney;
        private Label labelTotalNumber;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TzxButtonEx btnDelete;
        private TzxButtonEx btnExit;
        private TzxButtonEx btnSelectIn;
        private TzxButtonEx btnUpdate;
        private TzxButtonEx button_Save;
        private DateTimePicker dateTime_Stock;
        private DataGridView dgvStockGoods;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn Numbers;
        private DataGridViewTextBoxColumn Moneys;
        private DataGridViewTextBoxColumn ReferencePrice;
        private TzxTextBoxEx txtCondition;
        private TreeView treeView_Class;
        private DataGridViewTextBoxColumn UnitType;
        private PanelEx panelEx11;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindSuppliers()
        {
            // Cleared first so that calling this again, as labelSupplierAdd_Click does, does not
            // duplicate entries.
            this.comboBoxSupplier.Items.Clear();
            DataSet list = new Supplier().GetList();
            // Placeholder entry at index 0 with value "0", kept ahead of the real suppliers and
            // selected at the end.
            this.comboBoxSupplier.Items.Add(new DictionaryEntry("请选供应商", "0"));
            foreach (DataRow row in list.Tables[0].Rows)
            {
                this.comboBoxSupplier.Items.Add(new DictionaryEntry(row["SupplierName"].ToString(), row["ID"].ToString()));
            }
            // Each item is a DictionaryEntry, so the combo box shows its Key (the supplier name)
            // and reads its Value (the supplier ID as a string).
            this.comboBoxSupplier.DisplayMember = "Key";
            this.comboBoxSupplier.ValueMember = "Value";
            this.comboBoxSupplier.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void add_Goods(ModelGoods goods, string price, string number, string money)
        {
            // Cell order must match the grid's columns: ID, code, name, unit, price, quantity,
            // money, then the goods' current stock Number.
            this.dgvSelectedList.Rows.Add(new object[] { goods.ID, goods.GoodsCode, goods.Name, goods.Unit, "￥" + price, number, "￥" + money, goods.Number });
            this.BindTotalData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindTotalData()
        {
            decimal totalNumber = 0M;
            decimal totalMoney = 0M;
            foreach (DataGridViewRow row in this.dgvSelectedList.Rows)
            {
                // The Moneys cell holds text, so the prefix in StringConstant.moneyFormat1 is
                // removed before conversion; a cell whose text still is not a number makes
                // Convert.ToDecimal throw.
                totalMoney += Convert.ToDecimal(row.Cells["Moneys"].Value.ToString().Replace(StringConstant.moneyFormat1, ""));
                totalNumber += Convert.ToDecimal(row.Cells["Numbers"].Value.ToString());
            }
            this.labelTotalNumber.Text = totalNumber.ToString();
            this.labelTotalMoney.Text = totalMoney.ToString(StringConstant.moneyFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGoodsClasses()
        {
            this.goodsClassBll = new GoodsClass();
            // An empty filter is passed so every class row is loaded; the tree and the class
            // filter both depend on this table.
            this.classTable = this.goodsClassBll.GetList("").Tables[0];
            this.treeView_Class.Nodes.Clear();
            // The root node key "class_0" is the value treeView_Class_AfterSelect checks to show
            // all goods, and "0" is the ParentID of the top-level classes.
            TreeNode root = this.treeView_Class.Nodes.Add("class_0", "全部商品");
            this.AddClassNodes(root, "0");
            root.Expand();
        }

        /// <summary>
        /// Recursively adds the children of parentId as nodes keyed "class_" plus the class ID. For
        /// example, a class with ID 5 and ParentID 0 becomes node "class_5" under the root, and its
        /// own children are then added beneath it.
        /// </summary>
        private void AddClassNodes(TreeNode parent, string parentId)
        {
            foreach (DataRow row in this.classTable.Select("ParentID=" + parentId))
            {
                this.AddClassNodes(parent.Nodes.Add("class_" + row["ID"], row["ClassName"].ToString()), row["ID"].ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindStockGoods()
        {
            this.dgvStockGoods.Rows.Clear();
            // On the first call searchCondition is still null, so the filter is just " GoodsType=0
            // "; otherwise it is narrowed with the text from the search box.
            foreach (DataRow row in new Goods().GetList(" GoodsType=0 " + this.searchCondition).Tables[0].Rows)
            {
                this.dgvStockGoods.Rows.Add(new object[] { row["ID"], row["GoodsCode"], row["Name"], row["Unit"], row["BuyPrice"], row["Number"] });
            }
            this.label_Tree_load.Visible = false;
            // Resetting means a later call that does not go through txtCondition_TextChanged lists
            // all goods again.
            this.searchCondition = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Stock_AddGoods_Load(object sender, EventArgs e)
        {
            // Suppliers and the goods grid are bound before the class table is loaded; the class
            // table is first needed when a tree node is selected.
            this.BindSuppliers();
            this.BindStockGoods();
            this.LoadGoodsClasses();
            this.dateTime_Stock.Value = DateTime.Now;
            this.txtCondition.Clear();
            this.txtCondition.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width digits U+FF10 to U+FF19 are mapped to ASCII '0' to '9' by subtracting
            // 0xFEE0; for example, 0xFF15 minus 0xFEE0 is 0x35, which is '5'.
            if ((e.KeyChar >= 0xff10) && (e.KeyChar <= 0xff19))
            {
                e.KeyChar = (char) (e.KeyChar - 0xfee0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtCondition_TextChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so that a quote in the typed text stays inside the SQL
            // string literal built below.
            string text = this.txtCondition.Text.Trim().ToString().Replace("'", "''");
            // Matches an exact goods code or a name containing the text; for example, typing "A1"
            // gives " and  (GoodsCode='A1' or Name like '%A1%')". Each keystroke triggers a new
            // query.
            this.searchCondition = " and  (GoodsCode='" + text + "' or Name like '%" + text + "%')";
            this.BindStockGoods();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectIn_Click(object sender, EventArgs e)
        {
            int goodsId;
            try
            {
                // Any failure here, such as no selected row or an empty ID cell, is caught and
                // reported as goods not found.
                goodsId = Convert.ToInt32(this.dgvStockGoods.SelectedRows[0].Cells[0].Value.ToString());
            }
            catch
            {
                MessageBox.Show("查找不到产品信息!", "提示");
                return;
            }
            Stock_Detial detial = new Stock_Detial(goodsId, this.intOrderType);
            // The callback is set before the modal dialog opens so the dialog can add its result
            // to the selected list through add_Goods.
            detial.returnGoodsList = new GoodsRefreshList(this.add_Goods);
            detial.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvStockGoods_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvStockGoods.SelectedRows.Count == 0) return;
            int goodsId = Convert.ToInt32(this.dgvStockGoods.SelectedRows[0].Cells[0].Value.ToString());
            Stock_Detial detial = new Stock_Detial(goodsId, this.intOrderType);
            detial.returnGoodsList = new GoodsRefreshList(this.add_Goods);
            detial.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.dgvGoods.Rows.Clear();
            string nodeName = e.Node.Name.ToString();
            string where = "";
            if (nodeName == "class_0")
            {
                where = " GoodsType=0";
            }
            else if (nodeName.IndexOf("class_") != -1)
            {
                // Drops the six-character "class_" prefix, so "class_12" gives "12".
                string classId = nodeName.Substring(6, nodeName.Length - 6);
                // A class with no children filters on its own ID only; otherwise the child ID list
                // from Program.GetChildClassListStr is joined with the class's own ID, so goods in
                // every sub-class are shown too.
                if (Program.CheckIsLowestClass(this.classTable, classId))
                {
                    where = " ClassId in (" + classId + ") and GoodsType=0";
                }
                else
                {
                    StringBuilder builder = new StringBuilder();
                    where = " ClassId in (" + Program.GetChildClassListStr(this.classTable, classId, builder) + "," + classId + ") and GoodsType=0";
                }
            }
            // If the node name does not contain "class_", the filter passed here stays empty.
            foreach (DataRow row in new Goods().GetList(where).Tables[0].Rows)
            {
                this.dgvGoods.Rows.Add(new object[] { row["ID"], row["GoodsCode"], row["Name"], row["Unit"], row["BuyPrice"], row["Number"] });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selects the row with the same ID in the search grid so that the select button acts
            // on the goods clicked here; nothing is selected if the search filter has hidden that
            // goods.
            if (this.dgvGoods.Rows.Count != 0)
            {
                string goodsId = this.dgvGoods.CurrentRow.Cells[0].Value.ToString();
                for (int i = 0; i < this.dgvStockGoods.Rows.Count; i++)
                {
                    if (this.dgvStockGoods.Rows[i].Cells[0].Value.ToString() == goodsId)
                    {
                        this.dgvStockGoods.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvGoods_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the search grid's button, this handler only returns when nothing is selected
            // and does not catch conversion errors.
            if (this.dgvGoods.SelectedRows.Count == 0) return;
            int goodsId = Convert.ToInt32(this.dgvGoods.SelectedRows[0].Cells[0].Value.ToString());
            Stock_Detial detial = new Stock_Detial(goodsId, this.intOrderType);
            detial.returnGoodsList = new GoodsRefreshList(this.add_Goods);
            detial.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labelSupplierAdd_Click(object sender, EventArgs e)
        {
            new SupplierAdd().ShowDialog();
            // Rebinds after the modal dialog closes so that a newly added supplier appears; the
            // selection goes back to the placeholder.
            this.BindSuppliers();
        }
    }
}
