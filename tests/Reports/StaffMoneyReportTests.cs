/*
 * Checks that the staff commission report filters by the staff name set on the window and by its
 * two date pickers, and shows the sum in a label. The query handler binds a DataTable to the grid,
 * which the test reads back through DataSource.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.frmReport;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Reports
{
    [Collection("db")]
    public class StaffMoneyReportTests
    {
        /// <summary>
        /// Every row shares staff ID 1, class, order and goods, so only the staff name, amount and
        /// time tell them apart.
        /// </summary>
        static void Row(string staff, decimal money, string when) =>
            DbHelperOleDb.ExecuteSql("insert into cyvanortc_t (StaffID,StaffName,ClassName,[Money],OrderCode,GoodsName,CreateTime,ChangeType) values (1,'" + staff + "','Cut'," + money + ",'O1','Wash','" + when + "',1)");

        [Fact]
        public void CommissionOfTheStaffInThePeriodIsListedAndTotalled()
        {
            TestDatabase.Fresh();
            // For the first staff inside the period, 10.5 + 4.5 gives 15.00; the 99 one second
            // past the end and the other staff's 7 are left out.
            Row("Ann", 10.5m, "2026-03-02 10:00:00");
            Row("Ann", 4.5m, "2026-03-31 23:00:00");
            Row("Ann", 99m, "2026-04-01 00:00:01");
            Row("Bob", 7m, "2026-03-05 09:00:00");
            using (var form = new StaffMoneyReport { CurrentStaffName = "Ann" })
            {
                form.Show();
                Get<DateTimePicker>(form, "dtpStart").Value = new DateTime(2026, 3, 1);
                Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2026, 3, 31);
                Click(form, "btnQuery_Click");
                var dt = (DataTable)Get<DataGridView>(form, "dataGridView1").DataSource;
                Assert.Equal(2, dt.Rows.Count);
                // The check looks only for the amount somewhere in the label's text.
                Assert.Contains("15.00", Get<Label>(form, "lblTotal").Text);

                Get<DateTimePicker>(form, "dtpStart").Value = new DateTime(2025, 1, 1);
                Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2025, 1, 31);
                Click(form, "btnQuery_Click");
                Assert.Empty(((DataTable)Get<DataGridView>(form, "dataGridView1").DataSource).Rows);
                // An empty period still writes a zero total instead of leaving the previous 15.00
                // in place.
                Assert.Contains("0.00", Get<Label>(form, "lblTotal").Text);
            }
        }
    }
}
