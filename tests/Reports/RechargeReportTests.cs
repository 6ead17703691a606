/*
 * Inserts rows straight into the recharge table, then drives the recharge report form. Period sets
 * and checks both date pickers and clicks the query button, after which the grid and total labels
 * are read through FormDriver.
 */
using System;
using System.Windows.Forms;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.frmReport;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Reports
{
    [Collection("db")]
    public class RechargeReportTests
    {
        static void Recharge(int type, decimal money, decimal give, string when) =>
            DbHelperOleDb.ExecuteSql("insert into hy_czjl_t (CardID,MemName,[Type],[Money],GiveMoney,MoneyInfo,CreateTime,Remark) values ('R1','Ann'," + type + "," + money + "," + give + ",'','" + when + "','')");

        static void Period(Form form, DateTime start, DateTime end)
        {
            var s = Get<DateTimePicker>(form, "dtp_Start_Recharge"); s.Value = start; s.Checked = true;
            var e = Get<DateTimePicker>(form, "dtp_End_Recharge"); e.Value = end; e.Checked = true;
            Click(form, "btn_Query_CommissionLog_Click");
        }

        [Fact]
        public void RechargesInThePeriodAreListedAndTotalled()
        {
            TestDatabase.Fresh();
            // The recharge rows belong to card R1, so the card gets a member record at level 900.
            DbHelperOleDb.ExecuteSql("insert into hy_lx_t (ID,LevelName) values (900,'Gold')");
            DbHelperOleDb.ExecuteSql("insert into hy_gl_zl (CardID,[Name],LevelID) values ('R1','Ann',900)");
            // For the queried month, the type 1 and type 8 rows add 100 + 50 = 150 with 10 in gift
            // money, the type 0 row of 20 shows as card pay, all three are listed, and the last
            // row falls outside the period.
            Recharge(1, 100m, 10m, "2026-03-02 10:00:00");
            // This 23:00 row on the period's last day is counted, so the end bound includes that
            // whole day.
            Recharge(8, 50m, 0m, "2026-03-31 23:00:00");
            Recharge(0, 20m, 0m, "2026-03-15 12:00:00");
            Recharge(1, 999m, 99m, "2026-04-01 08:00:00");
            using (var form = new RechargeReport())
            {
                form.Show();
                Period(form, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Assert.Equal(3, Get<DataGridView>(form, "dgvRechargeList").Rows.Count);
                Assert.Equal("150.00", Get<Control>(form, "lbl_TotalMoney_Recharge").Text);
                Assert.Equal("10.00", Get<Control>(form, "lbl_GiveMoney_Recharge").Text);
                Assert.Equal("20.00", Get<Control>(form, "lbl_CardPayMoney_Recharge").Text);

                // A period with no recharges empties the grid and brings the totals back to 0.00.
                Period(form, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
                Assert.Equal(0, Get<DataGridView>(form, "dgvRechargeList").Rows.Count);
                Assert.Equal("0.00", Get<Control>(form, "lbl_TotalMoney_Recharge").Text);
            }
        }
    }
}
