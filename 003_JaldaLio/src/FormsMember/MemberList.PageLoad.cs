/*
 * Loads one page of member records, totals their balance and points for the summary labels, and
 * shows the page in a virtual-mode grid. LoadMemberPage drives the sequence: it fetches and totals
 * the rows, then calls InitMemberGridFields, BuildListColumns and BindListGrid in that order.
 * BuildListColumns uses FindGridField to decide which configured columns exist in
 * m_memberGridList, so that list must be filled first. BindListGrid stores a display copy in the
 * dataTable field, turning coded values into text, including level names from m_cardLevelList
 * through GetLevelName.
 */
namespace JaldaLio.FormsMember
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using JaldaLio.FormsProduct;
    using JaldaLio.Modules;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;

    public partial class MemberList : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMemberPage()
        {
            MemCard card = new MemCard();
            string[] str = new string[] { this.m_queryWhere };
            // GetList returns a DataSet, and only its first table is used. m_queryWhere is passed
            // as the only filter element, and m_recordCount is passed by reference.
            DataTable allMemberFun = card.GetList(this.m_pageSize, this.m_pageIndex, ref this.m_recordCount, str).Tables[0];
            decimal num3 = 0M;
            int totalPoint = 0;
            if (!allMemberFun.Columns.Contains("CheckBox"))
            {
                allMemberFun.Columns.Add("CheckBox", Type.GetType("System.Boolean"));
            }
            for (int index = 0; index < allMemberFun.Rows.Count; index++)
            {
                // The value goes through ToString before conversion, so a DBNull cell becomes an
                // empty string and Convert throws FormatException. Money is rounded to two places
                // before it is added to the page total.
                decimal money = Math.Round(Convert.ToDecimal(allMemberFun.Rows[index]["money"].ToString()), 2);
                int point = Convert.ToInt32(allMemberFun.Rows[index]["point"].ToString());
                num3 += money;
                totalPoint += point;
                allMemberFun.Rows[index]["CheckBox"] = false;
                // Every row starts with an OverCount of 0, so the result table must already have
                // that column.
                allMemberFun.Rows[index]["OverCount"] = 0;
            }
            // This counts only the rows returned for this page, not the total passed back through
            // m_recordCount.
            this.labelTotalMemberCount.Text = allMemberFun.Rows.Count.ToString() + " 人";
            this.lbl_jifen.Text = totalPoint.ToString() + " 分";
            this.lbl_Totalyue.Text = num3.ToString("0.00") + " 元";
            // The columns are rebuilt before BindListGrid sets RowCount, so the grid is sized against
            // its final column set.
            this.InitMemberGridFields();
            this.BuildListColumns();
            this.BindListGrid(allMemberFun);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLevelName(int levelID)
        {
            // The level name of the given level ID, from the levels loaded for the tree.
            foreach (ModelCardLevel level in this.m_cardLevelList)
            {
                if (level.ID == levelID)
                {
                    return level.LevelName;
                }
            }
            // This is the fallback label when no loaded level has the ID. If two levels share an
            // ID, the first one in the list is used.
            return "未知";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindListGrid(DataTable sourceTable)
        {
            // Clone copies only the schema, with no rows. A column's DataType can be changed only
            // while the table holds no data, so the retyping below must come before any row is
            // added.
            this.dataTable = sourceTable.Clone();
            if (!this.dataTable.Columns.Contains("CheckBox"))
            {
                this.dataTable.Columns.Add("CheckBox", Type.GetType("System.Boolean"));
            }
            // These four columns are changed to strings so they can hold the text labels written
            // in the loop in place of numeric codes or dates.
            this.dataTable.Columns["LevelID"].DataType = Type.GetType("System.String");
            this.dataTable.Columns["State"].DataType = Type.GetType("System.String");
            this.dataTable.Columns["Sex"].DataType = Type.GetType("System.String");
            this.dataTable.Columns["Birthday"].DataType = Type.GetType("System.String");
            foreach (DataRow row in sourceTable.Rows)
            {
                DataRow row2 = this.dataTable.NewRow();
                foreach (DataColumn column in sourceTable.Columns)
                {
                    if (column.ColumnName == "LevelID")
                    {
                        row2[column.ColumnName] = this.GetLevelName(Convert.ToInt32(row[column.ColumnName].ToString()));
                    }
                    else if (column.ColumnName == "State")
                    {
                        // Each code is mapped as text. "0" and "1" get their own labels, and any
                        // other value, including empty, falls to the third label.
                        row2[column.ColumnName] = (row[column.ColumnName].ToString() == "0") ? "正常" : ((row[column.ColumnName].ToString() == "1") ? "锁定" : "挂失");
                    }
                    else if (column.ColumnName == "Sex")
                    {
                        row2[column.ColumnName] = (row[column.ColumnName].ToString() == "0") ? "男" : ((row[column.ColumnName].ToString() == "1") ? "女" : "未知");
                    }
                    else if (column.ColumnName == "Birthday")
                    {
                        // This checks the source row's EnableBirthday column, which must exist. A
                        // value of "1" replaces the date with a fixed label, and any other value
                        // copies the date.
                        if (row["EnableBirthday"].ToString() == "1")
                        {
                            row2[column.ColumnName] = "未设置";
                        }
                        else
                        {
                            row2[column.ColumnName] = row[column.ColumnName];
                        }
                    }
                    else
                    {
                        row2[column.ColumnName] = row[column.ColumnName];
                    }
                }
                this.dataTable.Rows.Add(row2);
            }
            this.dataGridView_List.RowCount = 0;
            if (this.dataTable != null)
            {
                this.dataGridView_List.RowCount = 0;
                this.dataGridView_List.VirtualMode = true;
                this.dataGridView_List.ReadOnly = true;
                this.dataGridView_List.AllowUserToAddRows = false;
                this.dataGridView_List.AllowUserToDeleteRows = false;
                // In virtual mode the grid holds no data itself. Setting RowCount tells it how
                // many rows to ask for through its cell-value event.
                this.dataGridView_List.RowCount = this.dataTable.Rows.Count;
                this.dataGridView_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dataGridView_List.Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GridField FindGridField(string fieldName)
        {
            foreach (GridField field in this.m_memberGridList)
            {
                if (field.Field == fieldName)
                {
                    return field;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildListColumns()
        {
            // The names are gathered first and removed in a second loop, because removing columns
            // inside the foreach would change the collection being enumerated.
            ArrayList list = new ArrayList();
            foreach (DataGridViewColumn column2 in this.dataGridView_List.Columns)
            {
                // Seven fixed columns are kept. Every other column is removed so the configured
                // columns can be added again without duplicates.
                if ((column2.Name != "CheckBox") && (column2.Name != "ID") && (column2.Name != "CardID") && (column2.Name != "MemName") && (column2.Name != "Mobile") && (column2.Name != "Email") && (column2.Name != "CardmianID"))
                {
                    list.Add(column2.Name);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                this.dataGridView_List.Columns.Remove((string)list[i]);
            }
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            style.Font = Control.DefaultFont;
            this.dataGridView_List.AlternatingRowsDefaultCellStyle = style;
            // Entries are separated by "|", and each may end in "^flag". For example,
            // "Money^1|Point^0|Sex" adds Money and Sex and skips Point. An entry without a caret
            // is always included.
            string[] strArray = ZENRARENConfig.Face_MListField.Split("|".ToCharArray());
            for (int index = 0; index < strArray.Length; index++)
            {
                string str2 = strArray[index];
                // LastIndexOf splits on the last caret, so anything before it, carets included, is
                // treated as the field name.
                int length = str2.LastIndexOf("^");
                string str = (length == -1) ? str2 : str2.Substring(0, length);
                if ((length != -1) && (str2.Substring(length + 1) != "1"))
                {
                    continue;
                }
                // Entries whose name is not in m_memberGridList are skipped, so the configuration
                // cannot add columns the field list does not define.
                GridField field = this.FindGridField(str);
                if (field == null)
                {
                    continue;
                }
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = field.FieldName;
                column.DataPropertyName = field.Field;
                column.Name = field.Field;
                // The grid is in virtual mode: CellValueNeeded reads the data column from Tag.
                column.Tag = field.Field;
                column.ReadOnly = true;
                column.Visible = true;
                if ((field.Field == "Money") || (field.Field == "TotalMoney"))
                {
                    // The "0.00" format shows a value such as 12.5 as "12.50", matching the
                    // two-place rounding used for the balance total.
                    column.DefaultCellStyle.Format = "0.00";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if ((field.Field == "OverCount") || (field.Field == "Point"))
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if ((field.Field == "CreateTime") || (field.Field == "PastTime"))
                {
                    column.Width = 120;
                }
                this.dataGridView_List.Columns.Add(column);
            }
        }
    }
}
