/*
 * Exercises the stocktaking screen: listing goods by class, searching by code or name with a pick
 * list when several goods match, entering counted quantities, saving them, and exporting the grid
 * to an .xls file that is read back with NPOI. FreshWithGoods rebuilds the database, logs in and
 * adds two goods, Cola with a stock of 10 in class 1 and Tea with a stock of 4 in a new Drinks
 * class. These known numbers let the class filter and the computed differences be checked exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stock
{
    [Collection("db")]
    public class ProductCheckTests
    {
        static void FreshWithGoods()
        {
            TestDatabase.Fresh();
            // The screens under test are opened with a user logged in.
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            new GoodsClass().Add(new ModelGoodsClass { ClassName = "Drinks", ParentID = 1 });   // below the seeded root 1
            new GoodsClass().ClearCache();
            int drinks = new GoodsClass().GetModelList("ClassName='Drinks'")[0].ID;
            foreach (var g in new[] { Tuple.Create("6901", "Cola", 10m, 1), Tuple.Create("6902", "Tea", 4m, drinks) })
                Assert.Equal(1, new Goods().Add(new ModelGoods { GoodsCode = g.Item1, Name = g.Item2, NameCode = g.Item1, Unit = "个", Number = g.Item3, Price = 9m, BuyPrice = 5m, ClassID = g.Item4, GoodsType = 0, CreateTime = DateTime.Now }, new Hashtable()));
        }

        /// <summary>
        /// Finds the grid row by goods code; Single throws if the code is missing or listed twice.
        /// </summary>
        static DataGridViewRow Row(DataGridView grid, string code) => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["GoodsCode"].Value.ToString() == code);

        [Fact]
        public void StocktakingAndComboScreensOpenOnAFreshDatabase()
        {
            TestDatabase.Fresh();
            // The goods-class cache is cleared after the rebuild so that the class list is read
            // from the new database.
            new GoodsClass().ClearCache();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            using (var form = new ProductCheck())
            {
                form.Show();
                // On a fresh database the class drop-downs still come up with their default entry
                // selected.
                Assert.Equal("商品", Get<ComboBox>(form, "comboBoxProductClass").Text);
            }
            using (var form = new ProductComboPrint())
            {
                form.Show();
                Assert.Equal("套餐", Get<ComboBox>(form, "comboBox_Class").Text);
            }
        }

        [Fact]
        public void CountedStockIsSavedWithItsDifference()
        {
            FreshWithGoods();
            using (var form = new ProductCheck())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "DataGridViewCheckNumber");
                Assert.Equal(new[] { "6901", "6902" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["GoodsCode"].Value.ToString()).OrderBy(c => c));

                Row(grid, "6901").Cells["CheckNumber"].Value = "7.5";
                Row(grid, "6901").Cells["Remark"].Value = "broken";
                // Setting a cell's value in code does not raise CellEndEdit, so the handler is
                // called directly, with column 4 and row 0 standing for the edited count.
                Call(form, "DataGridViewCheckNumber_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
                // The difference is the old stock minus the counted stock: 10 − 7.5 = 2.5. Tea was
                // not counted and has no difference at all.
                Assert.Equal(2.5m, Convert.ToDecimal(Row(grid, "6901").Cells["ChangeNumber"].Value));
                Assert.Null(Row(grid, "6902").Cells["ChangeNumber"].Value);

                Assert.Equal(new[] { "调整成功！" }, Answer(DialogResult.OK, () => Click(form, "btnSave_Click")));
                // After a save the difference resets to 0, since the counted stock is now the
                // stock.
                Assert.Equal(0, Convert.ToInt32(Row(grid, "6901").Cells["ChangeNumber"].Value));
            }
            // Saving replaces the stock with the counted number instead of subtracting the
            // difference, and it leaves goods that were not counted unchanged.
            Assert.Equal(7.5m, new Goods().GetModel("6901").Number);
            Assert.Equal(4m, new Goods().GetModel("6902").Number);
            // Only counted goods get a check record, which holds the new number, the old number
            // and the remark.
            DataRow check = Assert.Single(DbHelperOleDb.Query("select * from hy_sppd_t").Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("6901", check["GoodsCode"].ToString());
            Assert.Equal(7.5m, Convert.ToDecimal(check["Number"]));
            Assert.Equal(10m, Convert.ToDecimal(check["OldNumber"]));
            Assert.Equal("broken", check["Remarks"].ToString());
        }

        [Fact]
        public void ChoosingAClassListsItsGoodsAndSearchFindsOneOrPicksAmongMany()
        {
            FreshWithGoods();
            using (var form = new ProductCheck())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "DataGridViewCheckNumber");
                // Index 1 picks Drinks, which holds only Tea.
                Get<ComboBox>(form, "comboBoxProductClass").SelectedIndex = 1;
                Assert.Equal("6902", grid.Rows.Cast<DataGridViewRow>().Single().Cells["GoodsCode"].Value.ToString());
                Get<Control>(form, "TextBoxProductCodeOrName").Text = "6901";
                // A code with a single match lists that goods directly, without a pick list.
                Click(form, "btn_sele_Click");
                Assert.Equal("Cola", grid.Rows.Cast<DataGridViewRow>().Single().Cells["GoodsName"].Value.ToString());
                // Two matches: the pick list (SelectGoods) opens and the picked goods are listed.
                Get<Control>(form, "TextBoxProductCodeOrName").Text = "690";
                // Clicking search opens the pick list modally, and Click returns only once the
                // list closes. A WinForms timer still ticks on the UI thread during the modal
                // loop, so it polls for the open dialog and picks Tea's row.
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    SelectGoods pick = Application.OpenForms.OfType<SelectGoods>().FirstOrDefault();
                    if (pick == null) return;
                    // The timer is stopped before it acts so that the pick is made only once.
                    timer.Stop();
                    var rows = Get<DataGridView>(pick, "dataGridViewGoods").Rows.Cast<DataGridViewRow>().ToList();
                    Call(pick, "dataGridViewGoods_CellContentClick", null, new DataGridViewCellEventArgs(0, rows.FindIndex(r => r.Cells["Column_GoodsCode"].Value.ToString() == "6902")));
                };
                timer.Start();
                Click(form, "btn_sele_Click");
                timer.Dispose();
                Assert.Equal("Tea", grid.Rows.Cast<DataGridViewRow>().Single().Cells["GoodsName"].Value.ToString());
                Get<Control>(form, "TextBoxProductCodeOrName").Text = "nothing";
                // A search with no match is refused with a message box.
                Assert.Equal(new[] { "没找到此产品!" }, Answer(DialogResult.OK, () => Click(form, "btn_sele_Click")));
            }
        }

        [Fact]
        public void ExportWritesTheGridAsAnExcelSheet()
        {
            FreshWithGoods();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (var form = new ProductCheck())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "DataGridViewCheckNumber");
                Row(grid, "6902").Cells["CheckNumber"].Value = "3";
                // Row 1 in the event args stands for Tea, whose difference becomes 4 − 3 = 1.
                Call(form, "DataGridViewCheckNumber_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 1));
                // The private export path is set through reflection so that ExportExcel writes to
                // the temporary file.
                typeof(ProductCheck).GetField("exportFilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, file);
                Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker").WorkerReportsProgress = true;
                // The single message raised is answered Cancel, and its text must name the file
                // that was written.
                var seen = Answer(DialogResult.Cancel, () => Call(form, "ExportExcel", null, null));
                Assert.Single(seen);
                Assert.Contains(file, seen[0]);
            }
            using (var stream = File.OpenRead(file))
            {
                // The header row has seven columns. Data rows 1 and 2 are keyed by code because
                // their order is not checked.
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("库存盘点");
                Assert.Equal(new[] { "商品编号", "商品名称", "单价", "库存数量", "盘点数量", "中间差量", "备注" }, Enumerable.Range(0, 7).Select(j => sheet.GetRow(0).GetCell(j).StringCellValue));
                var rows = Enumerable.Range(1, 2).Select(i => sheet.GetRow(i)).ToDictionary(r => r.GetCell(0).StringCellValue);
                Assert.Equal("Tea", rows["6902"].GetCell(1).StringCellValue);
                // Numbers are written as text cells: Tea has a count of 3 and a difference of 1,
                // and Cola, which was not counted, has an empty count.
                Assert.Equal("3", rows["6902"].GetCell(4).StringCellValue);
                Assert.Equal("1", rows["6902"].GetCell(5).StringCellValue);
                Assert.Equal("", rows["6901"].GetCell(4).StringCellValue);
            }
            // The temporary file is removed.
            File.Delete(file);
        }
    }
}
