using System;
using System.Collections.Generic;
using System.Data;

namespace JaldaLio.Common
{
    /// <summary>
    /// Helpers over the member tables the lists bind.
    /// </summary>
    public static class DataBindHelper
    {
        /// <summary>
        /// The rows of a member table whose Birthday falls (by month and day) on tomorrow; none for
        /// a missing table or an unset birthday.
        /// </summary>
        public static List<DataRow> SelectMemberWithTomorrowBrithday(DataTable table)
        {
            List<DataRow> rows = new List<DataRow>();
            DateTime tomorrow = DateTime.Today.AddDays(1);
            DateTime birthday;
            if (table == null || !table.Columns.Contains("Birthday"))
            {
                return rows;
            }
            foreach (DataRow row in table.Rows)
            {
                if (DateTime.TryParse(row["Birthday"].ToString(), out birthday) && birthday.Month == tomorrow.Month && birthday.Day == tomorrow.Day)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
