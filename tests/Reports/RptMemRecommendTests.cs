/*
 * Checks that the referral report lists members who joined through a referrer within the queried
 * period. Members are inserted by SQL with a referrer ID, card and name. A zero referrer leaves
 * the referrer card empty, so M0 is not listed though it falls in the period.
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
    public class RptMemRecommendTests
    {
        /// <summary>
        /// Mobile is "1" followed by the card. Any nonzero referrer writes M0 as the referrer card,
        /// and every row carries the same referrer name.
        /// </summary>
        static void Member(string card, int referer, string when) =>
            DbHelperOleDb.ExecuteSql("insert into hy_gl_zl (CardID,[Name],Mobile,RefererID,RefererCard,RefererName,CreateTime) values ('" + card + "','N" + card + "','1" + card + "'," + referer + ",'" + (referer == 0 ? "" : "M0") + "','Boss','" + when + "')");

        static void Period(Form form, DateTime start, DateTime end)
        {
            var s = Get<DateTimePicker>(form, "dateTimePicker_Start"); s.Value = start; s.Checked = true;
            var e = Get<DateTimePicker>(form, "dateTimePicker_End"); e.Value = end; e.Checked = true;
            // Querying is part of setting the period, so each call refreshes the grid.
            Click(form, "btn_Query_PointChange_Click");
        }

        [Fact]
        public void ReferredMembersInThePeriodAreListed()
        {
            TestDatabase.Fresh();
            Member("M0", 0, "2026-03-01 09:00:00");
            Member("M1", 1, "2026-03-02 10:00:00");
            Member("M2", 1, "2026-03-31 22:00:00");
            Member("M3", 1, "2026-04-01 08:00:00");
            using (var form = new RptMemRecommend())
            {
                form.Show();
                // The end carries the last second of the day so M2, stamped late on the last day,
                // is in range, while M3 falls after it.
                Period(form, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31, 23, 59, 59));
                var grid = Get<DataGridView>(form, "dgvList");
                Assert.Equal(2, grid.Rows.Count);
                // Row order isn't fixed, so whichever of the two rows isn't M1 must be M2.
                Assert.Equal("M2", grid.Rows[0].Cells[0].Value + "" == "M1" ? grid.Rows[1].Cells[0].Value : grid.Rows[0].Cells[0].Value);
                // Column 3 holds the referrer card.
                Assert.Equal("M0", grid.Rows[0].Cells[3].Value);

                Period(form, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
                Assert.Equal(0, grid.Rows.Count);
            }
        }
    }
}
