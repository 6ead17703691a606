/*
 * Drives the stock report window against a fresh database. It seeds two goods, three stock-in
 * orders and one return through the business layer. For each tab it sets the date pickers, fires
 * the query handler by name and reads the grids back as text. The print handlers run under Shown,
 * whose timer closes the report window they open and returns its text. All three queries are then
 * repeated for an earlier period with no data, and every grid must come back empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.frmReport;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Reports
{
    [Collection("db")]
    public class ReportStockTests
    {
        /// <summary>
        /// Adds a goods row with fixed prices and class 1, then reads it back by code so the caller
        /// gets the stored ID that Line needs.
        /// </summary>
        static ModelGoods Goods(string code, string name)
        {
            new Goods().Add(new ModelGoods { GoodsCode = code, Name = name, NameCode = code, Unit = "个", Price = 9m, BuyPrice = 5m, ClassID = 1, CreateTime = DateTime.Now }, new Hashtable());
            return new Goods().GetModel(code);
        }

        /// <summary>
        /// Builds one detail line at buy price 5, so its money is number times 5, and stamps it
        /// with the same time as its order.
        /// </summary>
        static ModelOrderGoodsDetail Line(string order, ModelGoods g, decimal number, string when) =>
            new ModelOrderGoodsDetail(order, g.ID, g.GoodsCode, g.Name, g.Unit, 5m, number, number * 5m, 0m, DateTime.Parse(when), 1, 1);

        /// <summary>
        /// A stock-in of OrderType 0 with a single detail line; the Add result is asserted so a
        /// failed insert stops the test here rather than at a later grid check.
        /// </summary>
        static void StockIn(string order, ModelGoods g, decimal number, string when) =>
            Assert.True(new OrderGoods().Add(new ModelOrderGoods { OrderCode = order, TotalNumber = number, TotalMoney = number * 5m, OrderType = 0, CreateTime = DateTime.Parse(when), StockAddTime = DateTime.Parse(when), SupplierID = 1, OldOrderCode = "", Remark = "" },
                new List<ModelOrderGoodsDetail> { Line(order, g, number, when) }));

        /// <summary>
        /// Along with the value, each picker is ticked, so both the start and the end of a tab are
        /// set together.
        /// </summary>
        static void Period(ReportStock form, string start, string end, DateTime from, DateTime to)
        {
            var s = Get<DateTimePicker>(form, start); s.Value = from; s.Checked = true;
            var e = Get<DateTimePicker>(form, end); e.Value = to; e.Checked = true;
        }

        /// <summary>
        /// Reads one column of every grid row as text; Convert.ToString turns a null cell into an
        /// empty string rather than throwing.
        /// </summary>
        static IEnumerable<string> Cells(ReportStock form, string grid, int column) =>
            Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value));

        /// <summary>Runs the action and returns the text of the report window it shows (closed).</summary>
        internal static string Shown(Action action)
        {
            string shown = null;
            // A Windows Forms timer ticks only while messages are pumped, which happens while the
            // action shows a window, so it can close a window the action is waiting on.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList copies the matches first because closing a form changes
                // Application.OpenForms; the first child control's text is taken as the report's
                // content, and a later match overwrites an earlier one.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Report").ToList()) { shown = f.Controls[0].Text; f.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Stays null when no window titled Report appeared during the action.
            return shown;
        }

        [Fact]
        public void StockInReturnsAndSummaryOfThePeriod()
        {
            TestDatabase.Fresh();
            new GoodsClass().ClearCache();
            DbHelperOleDb.ExecuteSql("insert into hy_gys_t (SupplierCode,SupplierName) values ('S1','Drinks Ltd')");
            ModelGoods cola = Goods("6901", "Cola"), tea = Goods("6902", "Tea");
            // IN1 and IN2 fall inside the queried period, IN2 on the evening of its last day; IN3
            // comes after it and must show up nowhere.
            StockIn("IN1", cola, 10m, "2026-03-02 10:00:00");
            StockIn("IN2", tea, 4m, "2026-03-31 20:00:00");
            StockIn("IN3", cola, 99m, "2026-04-01 08:00:00");
            // A return of 3 units against IN1 through OldOrderCode, dated inside the period; it
            // drives IN1's status text and the return column of the summary.
            Assert.True(new OrderGoods().ReturnGoods(new ModelOrderGoods { OrderCode = "RT1", TotalNumber = 3m, TotalMoney = 15m, OrderType = 1, CreateTime = DateTime.Parse("2026-03-20 09:00:00"), StockAddTime = DateTime.Now, SupplierID = 1, OldOrderCode = "IN1", Remark = "" },
                new List<ModelOrderGoodsDetail> { Line("RT1", cola, 3m, "2026-03-20 09:00:00") }));

            using (var form = new ReportStock())
            {
                form.Show();
                Period(form, "dtpAddStart", "dtpAddEnd", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Click(form, "btn_Query_AddStock_Click");
                // Column 1 holds the order code; IN2 listed before IN1 means newest first, and IN2
                // being listed at all means the end day's evening is included.
                Assert.Equal(new[] { "IN2", "IN1" }, Cells(form, "dgv_AddOrder", 1));
                Assert.Equal(new[] { "正常", "已退货" }, Cells(form, "dgv_AddOrder", 5));
                // Row 1 is IN1; it is selected before the cell-click handler is called with the
                // same row index so the details pane shows IN1's lines.
                Get<DataGridView>(form, "dgv_AddOrder").Rows[1].Selected = true;
                Call(form, "dgv_AddOrder_CellClick", null, new DataGridViewCellEventArgs(0, 1));
                // Cell 8 of IN1's detail line matches the 3 units the return took back from its
                // 10.
                Assert.Equal(3m, Convert.ToDecimal(Get<DataGridView>(form, "dgv_AddDetail").Rows[0].Cells[8].Value));

                Period(form, "dtpReturnStart", "dtpReturnEnd", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Click(form, "btn_Query_ReturnStock_Click");
                Assert.Equal(new[] { "RT1" }, Cells(form, "dgv_ReturnOrder", 1));
                // The return quantity shows as negative; parsing and formatting it to whole units
                // keeps the check independent of how many decimals the cell carries.
                Assert.Equal(new[] { "-3" }, Cells(form, "dgv_ReturnOrder", 3).Select(n => decimal.Parse(n).ToString("0")));
                Assert.Equal(new[] { "采购退货" }, Cells(form, "dgv_ReturnOrder", 5));

                Period(form, "dtp_Start", "dtp_End", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Click(form, "btn_Query_Summary_Click");
                // Each summary row is reduced to code, column 3 and column 4 as whole numbers,
                // then sorted so row order doesn't matter. Cola shows 10 in and 3 returned, tea 4
                // and 0, and IN3's 99 is left out.
                Assert.Equal(new[] { "6901 10 3", "6902 4 0" }, Get<DataGridView>(form, "dgvTotal").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[0].Value + " " + Convert.ToDecimal(r.Cells[3].Value).ToString("0") + " " + Convert.ToDecimal(r.Cells[4].Value).ToString("0")).OrderBy(x => x));

                // The print menu handler runs with its own item as sender; the captured text must
                // name the list template, carry IN1 followed by a tab and the supplier name seeded
                // in hy_gys_t, and leave out IN3.
                string list = Shown(() => Call(form, "ToolStripMenuItem_Print_Click", Get<ToolStripMenuItem>(form, "ToolStripMenuItem_Print"), EventArgs.Empty));
                Assert.Contains("StockAdd.frx", list);
                Assert.Contains("IN1\t", list);
                Assert.Contains("Drinks Ltd", list);
                Assert.DoesNotContain("IN3", list);
                string summary = Shown(() => Click(form, "btn_Print_Summary_Click"));
                Assert.Contains("6901\tCola", summary);

                // All three tabs move to a period with no rows before querying again.
                foreach (var p in new[] { new[] { "dtpAddStart", "dtpAddEnd" }, new[] { "dtpReturnStart", "dtpReturnEnd" }, new[] { "dtp_Start", "dtp_End" } })
                    Period(form, p[0], p[1], new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
                Click(form, "btn_Query_AddStock_Click");
                Click(form, "btn_Query_ReturnStock_Click");
                Click(form, "btn_Query_Summary_Click");
                Assert.Empty(Cells(form, "dgv_AddOrder", 1));
                Assert.Empty(Cells(form, "dgv_ReturnOrder", 1));
                Assert.Empty(Cells(form, "dgvTotal", 0));
            }
        }
    }
}
