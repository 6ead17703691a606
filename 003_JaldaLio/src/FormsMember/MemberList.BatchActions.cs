/*
 * Runs the batch actions for the member grid of MemberList. A keypress filter turns full-width
 * digits into ASCII digits, and ShowSelectedMember narrows the list to a single card. One
 * LinkLabel click handler picks its action from the sender's Name. Most branches read column 1 or
 * 2 of the rows whose check column 0 is ticked and build comma-separated lists from them, for
 * batch recharge, per-visit recharge, deletion or point clearing. Branches that change data call
 * RefreshList afterwards, and the two recharge dialogs receive RefreshList as a callback.
 */
using System;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.SystemManager;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using DevComponents.DotNetBar;
using JaldaLio.Modules;


namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        private void query_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters 65296 to 65305 are the Unicode full-width digits, and subtracting 65248
            // maps each one to its ASCII digit. For example, full-width zero 65296 becomes 48,
            // which is '0', so a digit typed in full-width form reaches the box as a plain number.
            if ((int)e.KeyChar >= 65296 && (int)e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        private void ShowSelectedMember(ModelMemCard modelMemCard)
        {
            // Both counters are reset before RefreshList reloads the list with the new filter.
            this.m_pageIndex = 0;
            this.m_recordCount = 0;
            // The card ID is wrapped in single quotes with any embedded quote doubled, so an ID
            // like AB'1 becomes CardID='AB''1' and the filter stays one SQL string literal.
            this.m_queryWhere = "CardID='" + Convert.ToString((object)modelMemCard.CardID).Replace("'", "''") + "'";
            this.RefreshList();
        }

        private void searchMember1_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            ShowSelectedMember(selectedMemInfo);
        }

        private void linkLabel_Check1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The action is chosen by the clicked LinkLabel's Name, so one handler serves every
            // batch link, and a name that matches no branch does nothing.
            string text = ((LinkLabel)sender).Name;
            if (text == "likAllRecharge")
            {
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                string text2 = "";
                for (int j = 0; j < this.dataGridView_List.Rows.Count; j++)
                {
                    // Column 0 is the check column, and its Value is cast straight to bool. Column
                    // 1 of each checked row is appended with a trailing comma, so two checked rows
                    // holding 5 and 9 give "5,9,".
                    if ((bool)this.dataGridView_List.Rows[j].Cells[0].Value == true)
                    {
                        text2 = text2 + this.dataGridView_List.Rows[j].Cells[1].Value + ",";
                    }
                }
                // An empty list means no row was checked, which shows a prompt instead of the
                // dialog.
                if (text2.Length > 0)
                {
                    MemBatchRecharge memBatchRecharge = new MemBatchRecharge();
                    // Unlike the delete and point branches, this list is handed over with its
                    // trailing comma still in place.
                    memBatchRecharge.SetMemIdList(text2);
                    // RefreshList is passed as the refresh callback so the batch dialog can reload
                    // this list.
                    memBatchRecharge.AddMemListRefresh(new RefreshHandler(this.RefreshList));
                    memBatchRecharge.ShowDialog();
                    return;
                }
                MessageBoxEx.Show("请先勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (text == "lnkRechargeCount")
            {
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                string text2 = "";
                for (int j = 0; j < this.dataGridView_List.Rows.Count; j++)
                {
                    if ((bool)this.dataGridView_List.Rows[j].Cells[0].Value == true)
                    {
                        // This branch reads column 2 instead of column 1 and passes the list
                        // through the constructor, and ShowDialog(this) makes the member list the
                        // dialog's owner.
                        text2 = text2 + this.dataGridView_List.Rows[j].Cells[2].Value + ",";
                    }
                }
                if (text2.Length > 0)
                {
                    MemBatchPayPerRecharge memBatchPayPerRecharge = new MemBatchPayPerRecharge(text2);
                    memBatchPayPerRecharge.AddMemListRefresh(new RefreshHandler(this.RefreshList));
                    memBatchPayPerRecharge.ShowDialog(this);
                    return;
                }
                MessageBoxEx.Show("请先勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (text == "linkLabel_Check1")
            {
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                for (int i = 0; i < this.dataGridView_List.Rows.Count; i++)
                {
                    this.dataGridView_List.Rows[i].Cells[0].Value = true;
                }
                return;
            }
            if (text == "linkLabel_Check2")
            {
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                for (int j = 0; j < this.dataGridView_List.Rows.Count; j++)
                {
                    // EditedFormattedValue is read rather than Value, so a checkbox the user has
                    // just clicked but not yet committed is inverted from what is shown on screen.
                    if ((bool)this.dataGridView_List.Rows[j].Cells[0].EditedFormattedValue)
                    {
                        this.dataGridView_List.Rows[j].Cells[0].Value = false;
                    }
                    else
                    {
                        this.dataGridView_List.Rows[j].Cells[0].Value = true;
                    }
                }
                return;
            }
            if (text == "likAllDelete")
            {
                // Deletion requires the logged-in operator to hold permission code 2-016. This
                // check runs before the empty-grid test, so a user without it gets the message
                // even when the list is empty.
                if (!LoginManager.Instance.getLoginerAuth("2-016"))
                {
                    MessageBoxEx.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                string text2 = "";
                string text3 = "";
                MemCard memCard = new MemCard();
                for (int j = 0; j < this.dataGridView_List.Rows.Count; j++)
                {
                    if ((bool)this.dataGridView_List.Rows[j].Cells[0].Value == true)
                    {
                        text2 = text2 + this.dataGridView_List.Rows[j].Cells[1].Value + ",";
                        // Column 2 values are gathered into a second list of quoted literals with
                        // embedded quotes doubled, for example 'A1','B''2'. Delete receives this
                        // list alongside the column 1 list.
                        text3 = text3 + "'" + Convert.ToString(this.dataGridView_List.Rows[j].Cells[2].Value).Replace("'", "''") + "',";
                    }
                }
                if (text2.Length > 0)
                {
                    // Button2, which is No, is the default, so pressing Enter cancels the
                    // irreversible delete.
                    if (MessageBoxEx.Show("您确定要删除已选择的会员么?此操作不可恢复.\n\n注意:删除会员将同时删除与此会员相关的所有充值、消费、转账、兑换记录,此操作可能会产生财务统计数据的不准确性\n建议:您可以将少数会员状态设置为锁定,或者使用系统初始化工具完成批量操作.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                    // Substring drops the trailing comma from each list before they are passed on.
                    if (memCard.Delete(text2.Substring(0, text2.Length - 1), text3.Substring(0, text3.Length - 1)))
                    {
                        MessageBoxEx.Show("批量删除会员成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.RefreshList();
                        char[] separator = new char[] { ',' };
                        string[] array = text2.Split(separator);
                        // Splitting the still comma-terminated list yields one empty trailing
                        // element, so "5,9," gives three parts and the logged count is 3 - 1 = 2.
                        SystemLogManager.writeOperationLog("批量删除会员", ManagerType.ManagerMember, "删除会员：" + (array.Length - 1));
                        return;
                    }
                    MessageBoxEx.Show("批量删除会员失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                MessageBoxEx.Show("请勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (text == "linkLabel_PointDel")
            {
                // Clearing the points of checked members is gated by the Batch_ClearMemPoint
                // setting, which is separate from the all-members setting used further down.
                if (!ZENRARENConfig.Batch_ClearMemPoint)
                {
                    MessageBoxEx.Show("对不起您不能批量会员积分清零，可在后台设置!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                string text2 = "";
                MemCard memCard = new MemCard();
                for (int j = 0; j < this.dataGridView_List.Rows.Count; j++)
                {
                    if ((bool)this.dataGridView_List.Rows[j].Cells[0].Value == true)
                    {
                        text2 = text2 + this.dataGridView_List.Rows[j].Cells[1].Value + ",";
                    }
                }
                if (text2.Length > 0)
                {
                    if (MessageBoxEx.Show("您确定要清除勾选的会员积分么?此操作不可恢复.\n注意:会员积分清零操作是对\"已勾选的会员\".", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                    // The trimmed list of checked IDs is passed on, while the logged count below
                    // is derived from the untrimmed list, as in the delete branch.
                    memCard.UpdateZeroAll(text2.Substring(0, text2.Length - 1));
                    MessageBoxEx.Show("会员积分清零成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.RefreshList();
                    string[] array2 = text2.Split(',');
                    SystemLogManager.writeOperationLog("批量积分清零", ManagerType.ManagerMember, "总共：" + (array2.Length - 1) + "个会员积分被清零");
                    return;
                }
                MessageBoxEx.Show("请勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (text == "linkLabel_AllDelPoint")
            {
                if (!ZENRARENConfig.Batch_ClearAllMemPoint)
                {
                    MessageBoxEx.Show("对不起您不能批量会员积分清零，可在后台设置!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Although every member's points are cleared, this action still does nothing when
                // the grid shows no rows.
                if (this.dataGridView_List.Rows.Count <= 0)
                {
                    return;
                }
                MemCard memCard = new MemCard();
                if (MessageBoxEx.Show("您确定要清除所有的会员积分么?此操作不可恢复.\n注意:会员积分清零操作是对\"所有的会员\".", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // This overload takes no ID list, so checked rows play no part here.
                memCard.UpdateZeroAll();
                MessageBoxEx.Show("所有会员积分清零成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.RefreshList();
                SystemLogManager.writeOperationLog("全部积分清零", ManagerType.ManagerMember, "清除所有会员的积分");
            }
        }
    }
}
