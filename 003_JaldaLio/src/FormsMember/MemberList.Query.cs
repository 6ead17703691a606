/*
 * Builds member searches for the member list form and fills the all-members grid with totals.
 * button_Query_Click turns the filter controls into a SQL WHERE fragment, stores it in
 * m_queryWhere, resets the paging fields and calls RefreshList. getLevelInfo reads that same
 * m_queryWhere to load matching cards in one large page, sum points and balances, add a per-card
 * OverCount, and bind the grid and pager. The export button shows a save dialog through Export,
 * then starts the background worker and waits on the state window; button_Reset_Click clears the
 * filters.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using ZENRARENCommonFunction;
using JaldaLio.CysaLix.BLL;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Text;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        #region 自定义函数

        /// <summary>
        /// Loads all cards matching m_queryWhere in a single call: page size 1000000 with index 0
        /// puts every match up to that size on one page.
        /// </summary>
        private void getLevelInfo()
        {
            JaldaLio.CysaLix.BLL.MemCard bllMemCard = new JaldaLio.CysaLix.BLL.MemCard();
            string[] GetList_Param={m_queryWhere};
            // m_recordCount is passed by ref so GetList can set it; that value is what the pager
            // receives later.
            DataTable dtMemCard=bllMemCard.GetList(1000000,0,ref m_recordCount,GetList_Param).Tables[0];
            int TotalPoint = 0;
            decimal TotalMoney = 0.00M;
            CardByCount pork = new CardByCount();

            for (int i = 0; i < dtMemCard.Rows.Count; i++)
            {
                // Each row needs a numeric money and point value. The balance is rounded to two
                // places before summing, using the default round-half-to-even, so 12.345 adds
                // 12.34 and 12.355 adds 12.36.
                decimal money=Math.Round(Convert.ToDecimal(dtMemCard.Rows[i]["money"].ToString()), 2);

                TotalPoint += Convert.ToInt32(dtMemCard.Rows[i]["point"].ToString());
                TotalMoney += money;
            }

            // The head count comes from the loaded rows, not from m_recordCount.
            labelTotalMemberCount.Text = dtMemCard.Rows.Count.ToString() + " 人";

            // A second pass writes OverCount for each card from CardByCount.GetCountNumber. The
            // table must already have an OverCount column, and this must finish before
            // BindAllMembersGrid so the grid shows the values.
            for (int rowIndex = 0; rowIndex < dtMemCard.Rows.Count; rowIndex++)
            {
                string cardId = dtMemCard.Rows[rowIndex]["CardID"].ToString();
                int overCount = pork.GetCountNumber(cardId);
                dtMemCard.Rows[rowIndex]["OverCount"] = overCount;
            }

            lbl_jifen.Text = TotalPoint.ToString() + " 分";
            lbl_Totalyue.Text = TotalMoney.ToString("0.00") + " 元";
            // Grid fields and columns are set up before the data is bound.
            InitMemberGridFields();
            BuildAllMembersColumns();
            BindAllMembersGrid(dtMemCard);
            // The pager is pinned to one page that matches the single unpaged load above.
            pager_List.PageSize = 1000000;
            pager_List.CurrentPageIndex = 0;
            pager_List.RecordCount = m_recordCount;
            pager_List.Bind();
        }

        /// <summary>
        /// Each filter that has a value appends one clause. " and " is added only when the builder
        /// already holds text. Combo index 0 means no filter. Bad numeric input shows a message and
        /// drops only that clause; the search still runs with the remaining clauses.
        /// </summary>
        private void button_Query_Click(object sender, EventArgs e)
        {
            StringBuilder sqlWhereString = new StringBuilder();
            DictionaryEntry item;
            string Level;
            string State;
            string Level1;
            string Level2;

            if (query_Name.Text != "")
            {
                // Single quotes are doubled so the name stays inside the SQL string literal.
                sqlWhereString.Append(" [Name] like '%" + query_Name.Text.Replace("'", "''") + "%'");
            }

            if (query_level.SelectedIndex>0)
            {
                item = (DictionaryEntry)query_level.SelectedItem;
                Level = item.Value.ToString();
                if (sqlWhereString.ToString() != "")
                {
                    sqlWhereString.Append(" and ");
                }
                // The level value from the DictionaryEntry is appended as is, without quotes.
                sqlWhereString.Append(" LevelID=" + Level);
            }

            if (query_State.SelectedIndex>0)
            {
                item = (DictionaryEntry)query_State.SelectedItem;
                State = item.Value.ToString();
                if (sqlWhereString.ToString() != "")
                {
                    sqlWhereString.Append(" and ");
                }
                sqlWhereString.Append(" State=" + State);
            }

            if (query_Point.Text != "")
            {
                if (query_Point.Text.IsNumeric())
                {
                    if (sqlWhereString.ToString() != "")
                    {
                        sqlWhereString.Append(" and ");
                    }
                    // The operator comes from the sign control's text. For example, ">=" with
                    // "100" appends " Point>=100".
                    sqlWhereString.Append(" Point"+query_sign_Point.Text + query_Point.Text);
                }
                else
                {
                    MessageBox.Show("按当前积分查询,请在文本框中输入表示积分数量的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    query_Point.Focus();
                    query_Point.SelectAll();
                }
            }

            if (query_Money.Text!="")
            {
                if (query_Money.Text.IsNumeric())
                {
                    if (sqlWhereString.ToString() != "")
                    {
                        sqlWhereString.Append(" and ");
                    }
                    sqlWhereString.Append(" Money" + query_sign_Money.Text + query_Money.Text);
                }
                else
                {
                    MessageBox.Show("按当前余额查询,请在文本框中输入表示余额的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    query_Money.Focus();
                    query_Money.SelectAll();
                }
            }

            if (query_TotalMoney.Text != "")
            {
                if (query_TotalMoney.Text.IsNumeric())
                {
                    if (sqlWhereString.ToString() != "")
                    {
                        sqlWhereString.Append(" and ");
                    }
                    sqlWhereString.Append(" TotalMoney" + query_sign_TotalMoney.Text + query_TotalMoney.Text);
                }
                else
                {
                    MessageBox.Show("按消费总金额查询,请在文本框中输入表示金额的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    query_TotalMoney.Focus();
                    query_TotalMoney.SelectAll();
                }
            }

            if (query_type1_Key.Text != "")
            {
                // The selected item's Value is used as a column name. An empty Value means no
                // field was chosen, so the clause is skipped after the prompt.
                item = (DictionaryEntry)query_type1.SelectedItem;
                Level1 = item.Value.ToString();
                if (Level1 == "")
                {
                    MessageBox.Show("要按自定义字段查询,必须选择需要查询的字段.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    query_type1.Focus();
                }
                else
                {
                    if (sqlWhereString.ToString() != "")
                    {
                        sqlWhereString.Append(" and ");
                    }
                    sqlWhereString.Append(Level1 + " like '%" + query_type1_Key.Text.Replace("'", "''") + "%'");
                }
            }

            if (query_type2_Key.Text != "")
            {
                item = (DictionaryEntry)query_type2.SelectedItem;
                Level2 = item.Value.ToString();
                if (Level2 == "")
                {
                    MessageBox.Show("要按自定义字段查询,必须选择需要查询的字段.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    query_type2.Focus();
                }
                else
                {
                    if (sqlWhereString.ToString() != "")
                    {
                        sqlWhereString.Append(" and ");
                    }
                    sqlWhereString.Append(Level2 + " like '%" + query_type2_Key.Text.Replace("'", "''") + "%'");
                }
            }

            // When no clause was built, the method returns and m_queryWhere keeps its previous
            // value.
            if (sqlWhereString.ToString().Trim() == "")
            {
                MessageBox.Show("请输入需要搜索的条件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Cards with CardID '0' are always excluded. For example, a name filter "abc" with
            // level 2 gives " CardID <> '0' and  [Name] like '%abc%' and  LevelID=2".
            m_queryWhere = " CardID <> '0' and "+sqlWhereString.ToString();
            m_pageIndex = 0;
            m_recordCount = 0;
            RefreshList();
        }

        /// <summary>
        /// Shows a save dialog and returns the chosen path, or "" when the user does not confirm
        /// with OK.
        /// </summary>
        private string Export(string strCaption, string strFilter, string strFileName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string fileName = strFileName;
            // When strFileName contains a dot, only the text after the last dot is kept as the
            // suggested name. The export caller passes a name with no dot, so index is 0 and the
            // name is used unchanged.
            int index = fileName.LastIndexOf(".") + 1;
            if (index > 0)
            {
                fileName = fileName.Substring(index, fileName.Length - index);
            }
            saveFileDialog.Title = "导出到" + strCaption;
            saveFileDialog.FileName = fileName;
            saveFileDialog.Filter = strFilter;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return "";
            }
            return saveFileDialog.FileName;
        }

        #endregion

        /// <summary>
        /// Sets the controls back to the no-filter state (empty text, combo index 0) without
        /// running a new query.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            query_Name.Text = "";
            query_State.SelectedIndex = 0;
            query_Point.Text = "";
            query_sign_Point.SelectedIndex = 0;
            query_level.SelectedIndex = 0;
            query_Money.Text = "";
            query_sign_Money.SelectedIndex = 0;
            query_TotalMoney.Text = "";
            query_sign_TotalMoney.SelectedIndex = 0;
            query_type1.SelectedIndex = 0;
            query_type1_Key.Text = "";
            query_type2.SelectedIndex = 0;
            query_type2_Key.Text = "";
        }

        private void alButton_exle_Click(object sender, EventArgs e)
        {
            // The export writes the 全部会员 page, which getLevelInfo fills when it is chosen.
            xtraTabControl1.SelectedTab = xtraTabPage2;
            if (dgvOne == null)
            {
                MessageBox.Show("表格中没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_exportFileName = Export("Microsoft Excel Document",
                "Microsoft Excel|*.xls", "会员列表数据");
            // An empty path means the dialog was cancelled, so no worker is started.
            if (m_exportFileName == string.Empty) return;

            m_stateDiagram.Text = ("导出会员列表中..");
            // ExportExcel runs on the worker; ExportProgress and ExportFinish keep the state window.
            backgroundWorker.RunWorkerAsync();
            // ShowDialog blocks this handler until the state window closes, while the worker runs.
            m_stateDiagram.ShowDialog();
        }

        /// <summary>
        /// Uses backgroundColor for both the foreground and background fill with a thin vertical
        /// band pattern. backgroundSpots sets the font height in points, and fontColor sets the
        /// font colour.
        /// </summary>
        public static ICellStyle CreateStyleCellForExcel(IWorkbook workbook,
             short backgroundColor, short backgroundSpots, short fontColor)
        {
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.FillForegroundColor = backgroundColor;
            cellStyle.FillPattern = FillPattern.ThinVerticalBands;
            cellStyle.FillBackgroundColor = backgroundColor;

            IFont font = workbook.CreateFont();
            font.Color = fontColor;
            font.FontHeightInPoints = backgroundSpots;
            font.Boldweight = 10;

            cellStyle.SetFont(font);
            return cellStyle;
        }
    }
}
