/*
 * Covers purchasing: adding suppliers, stocking goods in from a supplier, returning part of a
 * purchase, and the goods search dialog. The helpers drive the supplier and stock-in forms the way
 * a user would. They wire the detail dialog's returnGoodsList callback to the stock-in form's
 * add_Goods handler. The tests then read the purchase order and line tables straight through
 * DbHelperOleDb to check quantities, money and stock. Each purchasing test starts from a rebuilt
 * database with a user logged in.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using JaldaLio.FormsSystemSet;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stock
{
    [Collection("db")]
    public class StockFormTests
    {
        static void FreshLoggedIn()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
        }

        /// <summary>
        /// Adds goods in class 1 with a price of 9 and a buy price of 5, and returns the stored
        /// model so its ID is known. The type defaults to 0; the search test passes 3 for the goods
        /// it treats as a combo.
        /// </summary>
        static ModelGoods AddGoods(string code, string name, decimal number, byte type = 0)
        {
            Assert.Equal(1, new Goods().Add(new ModelGoods { GoodsCode = code, Name = name, NameCode = code, Unit = "个", Number = number, Price = 9m, BuyPrice = 5m, ClassID = 1, GoodsType = type, CreateTime = DateTime.Now }, new Hashtable()));
            return new Goods().GetModel(code);
        }

        static decimal Stock(string code) => new Goods().GetModel(code).Number;

        /// <summary>
        /// Orders and lines are read ordered by ID, so row 0 is the first order or line written and
        /// row 1 the next.
        /// </summary>
        static DataTable Orders() => DbHelperOleDb.Query("select * from hy_cg_sp_t order by ID").Tables[0];

        static DataTable Lines() => DbHelperOleDb.Query("select * from hy_cg_spxq_t order by ID").Tables[0];

        static int AddSupplier(string code, string name)
        {
            using (var form = new SupplierAdd())
            {
                form.Show();
                Text(form, "textBox_Code", code);
                Text(form, "textBox_Name", name);
                Click(form, "button_Save_Click");
            }
            // The supplier is looked up again by its code to get the ID that was assigned when it
            // was saved.
            DataRow row = new Supplier().GetList().Tables[0].Select("SupplierCode='" + code + "'")[0];
            return Convert.ToInt32(row["ID"]);
        }

        static void StockIn(ModelGoods goods, int supplierId, string number)
        {
            using (var form = new Stock_AddGoods())
            {
                form.Show();
                var suppliers = Get<ComboBox>(form, "comboBoxSupplier");
                // The supplier items are DictionaryEntry pairs whose Value holds the ID, and the
                // entry matching supplierId is selected.
                for (int i = 0; i < suppliers.Items.Count; i++)
                    if (((DictionaryEntry)suppliers.Items[i]).Value.ToString() == supplierId.ToString()) suppliers.SelectedIndex = i;
                using (var detail = new Stock_Detial(goods.ID, 0))
                {
                    // The detail dialog hands back the goods, price, number and money through
                    // returnGoodsList. Forwarding them to add_Goods puts the line on the stock-in
                    // form before it is saved.
                    detail.returnGoodsList = (g, price, num, money) => Call(form, "add_Goods", g, price, num, money);
                    detail.Show();
                    Text(detail, "textBox_Number", number);
                    Click(detail, "button_OK_Click");
                }
                Assert.Equal(new[] { "采购进货成功" }, Answer(DialogResult.OK, () => Click(form, "button_Save_Click")));
            }
        }

        [Fact]
        public void GoodsAreStockedInFromASupplier()
        {
            FreshLoggedIn();
            ModelGoods cola = AddGoods("6901", "Cola", 2m);
            int supplierId = AddSupplier("S1", "Drinks Ltd");
            StockIn(cola, supplierId, "10");

            // The stock rises by the number purchased: 2 + 10 = 12.
            Assert.Equal(12m, Stock("6901"));
            DataRow order = Assert.Single(Orders().Rows.Cast<DataRow>());
            Assert.Equal(0, Convert.ToInt32(order["OrderType"]));
            Assert.Equal(supplierId, Convert.ToInt32(order["SupplierID"]));
            Assert.Equal(10m, Convert.ToDecimal(order["TotalNumber"]));
            // The money is the number times the buy price: 10 × 5 = 50. The purchase is stored
            // with order type 0, while the return test expects 1.
            Assert.Equal(50m, Convert.ToDecimal(order["TotalMoney"]));
            DataRow line = Assert.Single(Lines().Rows.Cast<DataRow>());
            Assert.Equal(cola.ID, Convert.ToInt32(line["GoodsID"]));
            Assert.Equal(10m, Convert.ToDecimal(line["DetailNumbers"]));
            Assert.Equal(50m, Convert.ToDecimal(line["DetailMoneys"]));
            Assert.Equal(supplierId, Convert.ToInt32(line["SupplierID"]));
        }

        [Fact]
        public void StockInRefusesMissingGoodsBadQuantitiesAndDuplicateSuppliers()
        {
            FreshLoggedIn();
            ModelGoods cola = AddGoods("6901", "Cola", 2m);
            using (var form = new Stock_AddGoods())
            {
                form.Show();
                Text(form, "txtCondition", "no such goods");
                // The goods grid filters as the condition is typed, and it is empty for an unknown
                // name.
                Assert.Equal(0, Get<DataGridView>(form, "dgvStockGoods").Rows.Count);
                Assert.Equal(new[] { "查找不到产品信息!" }, Answer(DialogResult.OK, () => Click(form, "btnSelectIn_Click")));
            }
            using (var detail = new Stock_Detial(cola.ID, 0))
            {
                int added = 0;
                detail.returnGoodsList = delegate { added++; };
                detail.Show();
                // Zero, negative, fractional and non-numeric quantities each raise the same
                // message, and none of them reaches returnGoodsList.
                foreach (string number in new[] { "0", "-2", "1.5", "x" })
                {
                    Text(detail, "textBox_Number", number);
                    Assert.Equal(new[] { "商品数量必须是大于0的整数!" }, Answer(DialogResult.OK, () => Click(detail, "button_OK_Click")));
                }
                Assert.Equal(0, added);
            }
            // With 1 as the second argument the dialog checks the quantity against stock, and 3 is
            // more than Cola's 2.
            using (var detail = new Stock_Detial(cola.ID, 1))
            {
                detail.Show();
                Text(detail, "textBox_Number", "3");
                Assert.Equal(new[] { "商品库存不足!" }, Answer(DialogResult.OK, () => Click(detail, "button_OK_Click")));
            }
            AddSupplier("S1", "Drinks Ltd");
            using (var form = new SupplierAdd())
            {
                form.Show();
                // With both fields empty the save is refused.
                Assert.Equal(new[] { "供应商编号和名称不能为空!" }, Answer(DialogResult.OK, () => Click(form, "button_Save_Click")));
                Text(form, "textBox_Code", "S1");
                Text(form, "textBox_Name", "Other");
                // A supplier with an existing code is refused even under a new name.
                Assert.Equal(new[] { "供应商编号已存在!" }, Answer(DialogResult.OK, () => Click(form, "button_Save_Click")));
            }
            Assert.Single(new Supplier().GetList().Tables[0].Rows.Cast<DataRow>());
            // None of the refused steps changed the stock or added a supplier.
            Assert.Equal(2m, Stock("6901"));
        }

        [Fact]
        public void StockIsReturnedToTheSupplierNoMoreThanWasBought()
        {
            FreshLoggedIn();
            ModelGoods cola = AddGoods("6901", "Cola", 0m);
            int supplierId = AddSupplier("S1", "Drinks Ltd");
            StockIn(cola, supplierId, "10");
            using (var form = new Stock_ReturnGoods())
            {
                form.Show();
                var orders = Get<DataGridView>(form, "dtOrderGoodsList");
                Assert.Equal(1, orders.Rows.Count);
                // Clicking the order row loads its lines into the return grid.
                Call(form, "dtOrderGoodsList_CellClick", orders, new DataGridViewCellEventArgs(0, 0));
                var lines = Get<DataGridView>(form, "dataGridViewReturn");
                DataGridViewRow line = Assert.Single(lines.Rows.Cast<DataGridViewRow>());

                Assert.Equal(new[] { "无退货商品！" }, Answer(DialogResult.OK, () => Click(form, "btnSave_Click")));
                line.Cells["ReturnNumNow"].Value = 20;
                // A return of 20 from a purchase of 10 is refused, and the cell is set back to 10.
                Assert.Equal(new[] { "退货数量大于剩余进货数量！" }, Answer(DialogResult.OK, () => Call(form, "dataGridViewReturn_CellEndEdit", lines, new DataGridViewCellEventArgs(9, 0))));
                Assert.Equal(10m, Convert.ToDecimal(line.Cells["ReturnNumNow"].Value));
                line.Cells["ReturnNumNow"].Value = 4;
                Call(form, "dataGridViewReturn_CellEndEdit", lines, new DataGridViewCellEventArgs(9, 0));
                // A return of 4 shows in the total label.
                Assert.Equal("4", Get<Label>(form, "labelTotalNumber").Text);
                // A valid save raises no message box.
                Assert.Empty(Answer(DialogResult.OK, () => Click(form, "btnSave_Click")));
            }
            // The stock falls by the 4 returned: 10 − 4 = 6.
            Assert.Equal(6m, Stock("6901"));
            DataRow back = Orders().Rows[1];
            Assert.Equal(1, Convert.ToInt32(back["OrderType"]));
            Assert.Equal(-4m, Convert.ToDecimal(back["TotalNumber"]));
            // The return is stored as a second order of type 1 with negative figures, −4 items and
            // −4 × 5 = −20 money, under the same supplier. The original purchase line records 4
            // returned.
            Assert.Equal(-20m, Convert.ToDecimal(back["TotalMoney"]));
            Assert.Equal(supplierId, Convert.ToInt32(back["SupplierID"]));
            Assert.Equal(-4m, Convert.ToDecimal(Lines().Rows[1]["DetailNumbers"]));
            Assert.Equal(4m, Convert.ToDecimal(Lines().Rows[0]["ReturnNumber"]));
        }

        [Fact]
        public void SearchGoodsHandsBackThePickedGoods()
        {
            FreshLoggedIn();
            AddGoods("6901", "Cola", 1m);
            AddGoods("6902", "Lemonade", 1m);
            ModelGoods combo = AddGoods("TC01", "Cola combo", 0m, 3);
            ModelGoods picked = null;
            using (var form = new SearchGoods())
            {
                form.SearchGoodsSelected += g => picked = g;
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewGoods");
                // All three goods, the combo included, are listed at first.
                Assert.Equal(3, grid.Rows.Count);
                // "lemon" matches Lemonade even though the case differs.
                Text(form, "textBox_Search", "lemon");
                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // A double-click hands the row's goods to SearchGoodsSelected.
                Call(form, "dataGridViewGoods_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal("6902", picked.GoodsCode);
            }
            // In this mode only the type 3 goods are listed.
            using (var form = new SearchGoods { isChooseCombo = 1, AllowQueryDB = true })
            {
                form.SearchGoodsSelected += g => picked = g;
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewGoods");
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Text(form, "textBox_Search", "lemon");
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
                // "cola" matches both Cola and the combo by name, but only the combo is listed in
                // this mode.
                Text(form, "textBox_Search", "cola");
                Call(form, "dataGridViewGoods_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(combo.ID, picked.ID);
            }
        }
    }
}
