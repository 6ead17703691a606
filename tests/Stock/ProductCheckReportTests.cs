/*
 * Seeds two stock-check records through the BLL. It then checks that the check report labels each
 * record as a gain or a loss, that the type filter narrows the list, and that printing includes
 * only the filtered rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stock
{
    [Collection("db")]
    public class ProductCheckReportTests
    {
        [Fact]
        public void ChecksAreListedWithGainOrLossAndPrinted()
        {
            TestDatabase.Fresh();
            Assert.True(new Goods().GoodsCheck(new ModelGoodsCheck("6901", "Cola", 9m, 7m, 10m, DateTime.Now, "broken")));
            Assert.True(new Goods().GoodsCheck(new ModelGoodsCheck("6902", "Tea", 3m, 5m, 4m, DateTime.Now, "")));
            using (var form = new ProductCheckReport())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewOrder");
                var types = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["ColumnGoodsCode"].Value.ToString(), r => r.Cells["ColumnType"].Value.ToString());
                // The figures given to the two checks make 6901 a loss and 6902 a gain.
                Assert.Equal("亏", types["6901"]);
                Assert.Equal("盈", types["6902"]);

                // Filter index 1 followed by the query button leaves only the loss row.
                Get<ComboBox>(form, "cbx_Type_StockCheck").SelectedIndex = 1;
                Click(form, "btn_Query_StockCheck_Click");
                Assert.Equal("6901", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ColumnGoodsCode"].Value.ToString());

                // The printed text holds the code and name separated by a tab, and 6902, which was
                // filtered out, is absent.
                string shown = Reports.ReportStockTests.Shown(() => Click(form, "btn_Print_StockCheck_Click"));
                Assert.Contains("6901\tCola", shown);
                Assert.DoesNotContain("6902", shown);
            }
        }
    }
}
