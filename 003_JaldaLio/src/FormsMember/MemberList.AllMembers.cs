/*
 * Fills the member list's dgvOne grid and its summary labels from a query filter. QueryMembers
 * sends the filter through MemCard.GetList three times: once for the first page, which
 * BindListGrid and BindPager show; once with card "0" excluded and a very large page size, to
 * total members, points and balance; and once for all matching rows. It then rebuilds the grid's
 * columns with BuildAllMembersColumns and binds the rows through BindAllMembersGrid, which turns
 * code columns into display text. The columns are built before binding, so their DataPropertyName
 * values pick up the table's fields when DataSource is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using GridField = JaldaLio.FormsProduct.GridField;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        /// <summary>
        /// Rebuilds dgvOne's columns. It drops every column except the seven fixed ones (checkbox,
        /// ID, name, mobile, email and the two card columns), then appends one read-only text
        /// column for each enabled entry in Face_MListField.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildAllMembersColumns()
        {
            // Names are collected first and removed in a second loop, because removing from
            // dgvOne.Columns while the foreach enumerates it would invalidate the enumerator.
            ArrayList conditionFields = new ArrayList();
            foreach (DataGridViewColumn column in dgvOne.Columns)
            {
                if (column.Name == "CheckBox1")
                {
                    continue;
                }
                if (column.Name == "ID1")
                {
                    continue;
                }
                if (column.Name == "MemName1")
                {
                    continue;
                }
                if (column.Name == "Mobile1")
                {
                    continue;
                }
                if (column.Name == "Email1")
                {
                    continue;
                }
                if (column.Name == "CardmianID1")
                {
                    continue;
                }
                if (column.Name == "CardID1")
                {
                    continue;
                }
                conditionFields.Add(column.Name);
            }
            for (int index = 0; index < conditionFields.Count; index++)
            {
                dgvOne.Columns.Remove((string)conditionFields[index]);
            }
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.WrapMode = DataGridViewTriState.True;
            headerStyle.Font = DefaultFont;
            dgvOne.ColumnHeadersDefaultCellStyle = headerStyle;
            // Each entry is a field name, optionally followed by "^" and a flag. Only flag "1"
            // enables an entry, and an entry without "^" is always added: for
            // "Money^1|Point^0|Sex", Money and Sex get columns and Point is skipped.
            string[] strArray = ZENRARENConfig.Face_MListField.Split("|".ToCharArray());
            for (int i = 0; i < strArray.Length; i++)
            {
                string str = strArray[i];
                int length = str.IndexOf("^");
                string str2 = str;
                if (length != -1)
                {
                    str2 = str.Substring(0, length);
                    if (str.Substring(length + 1) != "1")
                    {
                        continue;
                    }
                }
                GridField gridField = FindGridField(str2);
                // Entries that FindGridField cannot resolve are dropped rather than producing an empty
                // column.
                if (gridField == null)
                {
                    continue;
                }
                DataGridViewTextBoxColumn item = new DataGridViewTextBoxColumn();
                item.HeaderText = gridField.FieldName;
                // Name and DataPropertyName both use the field, so the column binds to the table
                // column of that name when BindAllMembersGrid sets DataSource.
                item.Name = gridField.Field;
                item.DataPropertyName = gridField.Field;
                item.ReadOnly = true;
                item.Visible = true;
                // Money fields show two decimals and are right-aligned; the count and point fields
                // are only right-aligned.
                if (gridField.Field == "Money" || gridField.Field == "TotalMoney")
                {
                    item.DefaultCellStyle.Format = "0.00";
                    item.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (gridField.Field == "OverCount" || gridField.Field == "Point")
                {
                    item.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                dgvOne.Columns.Add(item);
            }
        }

        /// <summary>
        /// Copies sourceTable into a table whose LevelID, State, Sex and Birthday columns hold
        /// text, so they can carry display labels, and binds it to dgvOne. The source must have
        /// those four columns plus EnableBirthday.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindAllMembersGrid(DataTable sourceTable)
        {
            // Clone copies only the schema, so the new table has no rows yet, and that is what
            // allows the DataType changes below.
            DataTable table = sourceTable.Clone();
            table.Columns["LevelID"].DataType = System.Type.GetType("System.String");
            table.Columns["State"].DataType = System.Type.GetType("System.String");
            table.Columns["Sex"].DataType = System.Type.GetType("System.String");
            table.Columns["Birthday"].DataType = System.Type.GetType("System.String");
            foreach (DataRow row in sourceTable.Rows)
            {
                DataRow row2 = table.NewRow();
                foreach (DataColumn column in sourceTable.Columns)
                {
                    if (column.ColumnName == "LevelID")
                    {
                        // LevelID must parse as an integer; an empty or null value makes
                        // Convert.ToInt32 throw.
                        row2[column.ColumnName] = GetLevelName(Convert.ToInt32(row[column.ColumnName].ToString()));
                    }
                    else if (column.ColumnName == "State")
                    {
                        // Maps 0 to normal, 1 to locked, and any other value to reported lost.
                        row2[column.ColumnName] = (row[column.ColumnName].ToString() == "0") ? "正常" : ((row[column.ColumnName].ToString() == "1") ? "锁定" : "挂失");
                    }
                    else if (column.ColumnName == "Sex")
                    {
                        // Maps 0 to male, 1 to female, and anything else to unknown.
                        row2[column.ColumnName] = (row[column.ColumnName].ToString() == "0") ? "男" : ((row[column.ColumnName].ToString() == "1") ? "女" : "未知");
                    }
                    else if (column.ColumnName == "Birthday" && row["EnableBirthday"].ToString() == "1")
                    {
                        // When EnableBirthday is "1", the birthday shows the not-set label;
                        // otherwise the else branch copies it unchanged.
                        row2[column.ColumnName] = "未设置";
                    }
                    else
                    {
                        row2[column.ColumnName] = row[column.ColumnName];
                    }
                }
                table.Rows.Add(row2);
            }
            dgvOne.DataSource = table;
            // Sets the first cell of every row in dataGridView_List to false.
            foreach (DataGridViewRow gridRow in dataGridView_List.Rows)
            {
                gridRow.Cells[0].Value = false;
            }
            dgvOne.DataSource = table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryMembers(string condition)
        {
            // An empty filter or the match-all " 1=1 " filter returns at once, leaving the grids
            // and labels unchanged.
            if (condition == "" || condition == " 1=1 ")
            {
                return;
            }
            // Paging restarts at the first page for each new filter; m_recordCount is passed by
            // ref to GetList.
            m_pageIndex = 0;
            m_recordCount = 0;
            MemCard card = new MemCard();
            string[] conditions = new string[] { condition };
            DataSet pageSet = card.GetList(m_pageSize, m_pageIndex, ref m_recordCount, conditions);
            DataTable pageTable = pageSet.Tables[0];
            // m_queryWhere keeps the filter with card "0" excluded.
            m_queryWhere = " CardID <> '0' and " + condition;
            int totalCount = 0;
            // A page size of 1000000 fetches every matching row in one page; these rows are used
            // only for the totals below.
            DataTable totalTable = card.GetList(1000000, m_pageIndex, ref totalCount, new string[] { m_queryWhere }).Tables[0];
            decimal num = 0M;
            int num2 = 0;
            for (int i = 0; i < totalTable.Rows.Count; i++)
            {
                // Math.Round on a decimal rounds half to even, so 12.345 adds 12.34. An empty
                // point value counts as 0.
                decimal money = Math.Round(Convert.ToDecimal(totalTable.Rows[i]["money"].ToString()), 2);
                int point = 0;
                if (totalTable.Rows[i]["point"].ToString() != "")
                {
                    point = Convert.ToInt32(totalTable.Rows[i]["point"].ToString());
                }
                num += money;
                num2 += point;
            }
            // These totals come from the query that excludes card "0", while the grid below uses
            // the unfiltered condition.
            labelTotalMemberCount.Text = totalTable.Rows.Count.ToString() + " 人";
            lbl_jifen.Text = num2.ToString() + " 分";
            lbl_Totalyue.Text = num.ToString("0.00") + " 元";
            BindListGrid(pageTable);
            BindPager();
            // Repeats the original condition, without the card "0" exclusion, to fill dgvOne with
            // all matching rows.
            DataSet allSet = card.GetList(1000000, m_pageIndex, ref m_recordCount, conditions);
            // InitMemberGridFields runs before BuildAllMembersColumns, which resolves each
            // configured name through FindGridField.
            InitMemberGridFields();
            BuildAllMembersColumns();
            BindAllMembersGrid(allSet.Tables[0]);
        }
    }
}
