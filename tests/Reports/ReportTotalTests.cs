/*
 * Checks that the totals window counts members and sums recharges only inside a custom period.
 * Rows go in through plain SQL. The custom radio button and both pickers are set, and the query is
 * clicked with any message box answered. Labels are compared as full text, so the expected strings
 * include the count suffix and the currency sign.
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
    public class ReportTotalTests
    {
        /// <summary>
        /// Inserts one recharge for card T1; the type picks the label the amount lands in, type 1
        /// the cash label and type 8 the WeChat label, as the checks below expect.
        /// </summary>
        static void Recharge(int type, decimal money, string when) =>
            DbHelperOleDb.ExecuteSql("insert into hy_czjl_t (CardID,MemName,[Type],[Money],GiveMoney,MoneyInfo,CreateTime) values ('T1','Ann'," + type + "," + money + ",0,'','" + when + "')");

        static void Member(string card, string when) =>
            DbHelperOleDb.ExecuteSql("insert into hy_gl_zl (CardID,[Name],LevelID,CreateTime) values ('" + card + "','N',1,'" + when + "')");

        static void Period(Form form, DateTime start, DateTime end)
        {
            Get<RadioButton>(form, "radioButton_Today").Checked = false;
            Get<RadioButton>(form, "radioButton_Custom").Checked = true;
            Get<DateTimePicker>(form, "dateTimePicker_Start").Value = start;
            Get<DateTimePicker>(form, "dateTimePicker_End").Value = end;
            // Answer returns the texts of any message boxes the query raised; an empty list means
            // the period was accepted without a prompt.
            Assert.Empty(Answer(DialogResult.OK, () => Click(form, "button_Query_Click")));
        }

        static string Text(Form form, string label) => Get<Label>(form, label).Text;

        [Fact]
        public void TotalsCoverOnlyThePeriod()
        {
            TestDatabase.Fresh();
            // Members on the first and last day of the period count, and T3, one second into the
            // following day, doesn't, giving 2.
            Member("T1", "2026-03-02 10:00:00");
            Member("T2", "2026-03-31 23:30:00");
            Member("T3", "2026-04-01 00:00:01");
            // Cash inside the period is 100 + 25 = 125; the 999 after the period and the type 8
            // row stay out of the cash label.
            Recharge(1, 100m, "2026-03-02 10:00:00");
            Recharge(1, 25m, "2026-03-20 10:00:00");
            Recharge(8, 50m, "2026-03-31 23:59:00");
            Recharge(1, 999m, "2026-04-01 08:00:00");
            using (var form = new ReportTotal())
            {
                form.Show();
                Period(form, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Assert.Equal("2名", Text(form, "lblMem_Number"));
                Assert.Equal("￥125.00", Text(form, "lblRecharge_Cash"));
                Assert.Equal("￥50.00", Text(form, "lblRecharge_WeChat"));

                Period(form, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
                Assert.Equal("0名", Text(form, "lblMem_Number"));
                Assert.Equal("￥0.00", Text(form, "lblRecharge_Cash"));
            }
        }
    }
}
