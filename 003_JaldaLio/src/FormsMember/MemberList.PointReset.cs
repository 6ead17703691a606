/*
 * Zeroes the points of every member matched by the current search after a confirmation prompt. It
 * re-runs the stored query to collect card IDs and hands them to MemCard.UpdateZero, then reports
 * the result; on success it also reloads the grid and writes an operation log.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        private void ResetQueriedMemberPoints()
        {
            // An empty grid exits before any prompt, so no reset happens.
            if (this.dataGridView_List.Rows.Count < 1)
            {
                return;
            }
            // Button2 (No) is the default; only a No answer cancels.
            if (DevComponents.DotNetBar.MessageBoxEx.Show("此操作不可恢复,确定要清零吗?\n\n注意:会员清零操作是对\"所有查询出来的会员\".", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
            {
                List<string> cardIDs = new List<string>();
                // Resets every member the current search m_queryWhere returns, re-queried here
                // rather than read from the grid, matching the dialog's warning.
                DataTable table = new MemCard().GetListForSMS(this.m_queryWhere).Tables[0];
                foreach (DataRow row in table.Rows)
                {
                    cardIDs.Add(row["CardID"].ToString());
                }
                // All IDs go in a single UpdateZero call.
                if (!new MemCard().UpdateZero(cardIDs))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("清零失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("清零成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.RefreshList();
                    // The logged count is the re-queried row total, not the grid's row count.
                    SystemLogManager.writeOperationLog("积分清零", ManagerType.ManagerMember, "总共有：" + table.Rows.Count + "个会员积分被清零");
                }
            }
        }
    }
}
