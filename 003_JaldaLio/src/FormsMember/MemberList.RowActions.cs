/*
 * Handles row actions in the member grid: it builds the list of optional columns from a configured
 * field string, opens a context menu on right-click, and opens a member detail dialog on
 * double-click when the user has permission. It also deletes the selected member only when the
 * card's balance and points are zero, and loads a member's row data by card number. Several
 * methods rely on the grid's column layout: cell 1 holds the numeric id, cell 2 the card number
 * and cell 3 the name. The list is refreshed through RefreshList, both after a deletion and from
 * the detail dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.FormsProduct;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        // Methods
        private void InitMemberGridFields()
        {
            // Clearing first lets repeated calls rebuild the list instead of adding duplicate
            // entries.
            this.m_memberGridList.Clear();
            this.m_memberGridList.Add(new GridField("Sex", "性别", this.IsFieldSelected("Sex")));
            this.m_memberGridList.Add(new GridField("LevelID", "当前等级", this.IsFieldSelected("LevelID")));
            this.m_memberGridList.Add(new GridField("Point", "当前积分", this.IsFieldSelected("Point")));
            this.m_memberGridList.Add(new GridField("Money", "当前余额", this.IsFieldSelected("Money")));
            this.m_memberGridList.Add(new GridField("TotalMoney", "累计消费", this.IsFieldSelected("TotalMoney")));
            this.m_memberGridList.Add(new GridField("OverCount", "剩余次数", this.IsFieldSelected("OverCount")));
            this.m_memberGridList.Add(new GridField("State", "会员卡状态", this.IsFieldSelected("State")));
            this.m_memberGridList.Add(new GridField("CreateTime", "登记时间", this.IsFieldSelected("CreateTime")));
            this.m_memberGridList.Add(new GridField("Remark", "备注", this.IsFieldSelected("Remark")));
            this.m_memberGridList.Add(new GridField("Birthday", "生日", this.IsFieldSelected("Birthday")));
            this.m_memberGridList.Add(new GridField("PastTime", "过期时间", this.IsFieldSelected("PastTime")));
        }

        private bool IsFieldSelected(string fieldName)
        {
            // A field counts as selected when the config string contains it wrapped in pipes,
            // either bare or with a "_1" suffix. For example, "|Sex|Point_1|" selects Sex and
            // Point but not Money, and a name without its surrounding pipes is not matched.
            if (ZENRARENConfig.Face_MListField.IndexOf("|" + fieldName + "|") == -1 && ZENRARENConfig.Face_MListField.IndexOf("|" + fieldName + "_1|") == -1)
            {
                return false;
            }
            return true;
        }

        private void dataGridView_List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, so the menu only opens for data rows.
            if (e.Button == MouseButtons.Right && e.RowIndex != -1)
            {
                // Selecting the clicked row first makes the menu commands, which read
                // SelectedRows, act on it.
                this.dataGridView_List.Rows[e.RowIndex].Selected = true;
                // Show expects a point relative to the grid, so the screen mouse position is
                // converted.
                Point p = this.dataGridView_List.PointToClient(Control.MousePosition);
                this.contextMenuStrip_Header.Show(this.dataGridView_List, p);
            }
        }

        private void dataGridView_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (LoginManager.Instance.getLoginerAuth("2-014"))
                {
                    DataGridViewRow row = this.dataGridView_List.Rows[e.RowIndex];
                    // Cell 2 holds the card number that the dialog loads.
                    this.ShowMemberInfo(Convert.ToString(row.Cells[2].Value));
                }
                else
                {
                    MessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void ShowMemberInfo(string cardId)
        {
            MemRegister e = new MemRegister();
            // The member record is fetched by card number before the dialog is shown.
            e.currentMemberInfo = new JaldaLio.CysaLix.BLL.MemCard().GetMemCardInfo(cardId);
            e.StartPosition = FormStartPosition.CenterParent;
            // The dialog's MemListRefresh is wired to this list's RefreshList.
            e.MemListRefresh += new SystemManager.RefreshHandler(this.RefreshList);
            e.ShowDialog(this);
        }

        private void deleteMember()
        {
            CysaLix.BLL.MemCard card;
            string memberName = "";
            string cardNo = "";
            // Nothing happens, with no message, when zero rows or more than one row are selected.
            if (this.dataGridView_List.SelectedRows.Count != 1)
            {
                return;
            }
            // The default button is No, so pressing Enter cancels; any answer other than No
            // continues.
            if (MessageBox.Show("您确定要删除此会员么?此操作不可恢复.\n注意:删除会员将同时删除与此会员相关的所有充值、消费、转账、兑换记录,此操作可能会产生财务统计数据的不准确性\n建议:您可以将少数会员状态设置为锁定,或者使用系统初始化工具完成批量操作.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
            {
                int id = Convert.ToInt32(this.dataGridView_List.SelectedRows[0].Cells[1].Value);
                cardNo = Convert.ToString(this.dataGridView_List.SelectedRows[0].Cells[2].Value);
                memberName = Convert.ToString(this.dataGridView_List.SelectedRows[0].Cells[3].Value);
                card = new CysaLix.BLL.MemCard();
                CysaLix.Model.ModelMemCard modelMemCard = card.GetModel(id);
                // Any positive balance or point count blocks the deletion, so only cards with zero
                // or lower values can be removed.
                if (modelMemCard.Money > 0.0M || modelMemCard.Point > 0)
                {
                    MessageBox.Show("该会员卡存在剩余金额或者积分，禁止删除。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The log entry and RefreshList run only when Delete reports success.
                if (card.Delete(id, cardNo))
                {
                    SystemLogManager.writeOperationLog("删除会员", ManagerType.ManagerDelete, string.Format("卡号：{0}，姓名：{1}", cardNo, memberName));
                    this.RefreshList();
                }
            }
        }

        private DataTable GetMemberDataTable(DataGridViewRow row)
        {
            string cardid = Convert.ToString(row.Cells[2].Value);
            // Single quotes are doubled so that the card number fits inside the quoted filter
            // text; only the first table of the result is returned.
            return new CysaLix.BLL.MemCard().GetList(" cardid='" + cardid.Replace("'", "''") + "'").Tables[0];
        }
    }

}
