/*
 * Handles the context-menu commands for the member grid through one shared Click handler that
 * branches on the clicked item's Name. Before branching, it reads the selected row's cells and
 * loads that card's expiry flag and date. Individual branches then check an operator permission
 * through LoginManager, or block expired cards, before opening a modal dialog for that action.
 * Several dialogs get RefreshList as a callback so the grid can refresh after they change data.
 * The bulk SMS and email branches ignore the selection: they collect either the ticked rows or
 * every member matching m_queryWhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.FormsConsume;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.SystemManager;
using ZENRARENControlLibrary.ZENRARENForms;
using JaldaLio.frmReport;
namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        /// <summary>
        /// Sender is cast to ToolStripMenuItem, so this handler must only be attached to menu
        /// items. The card lookup below runs before the switch, so it happens for every item,
        /// including ones that never use its result.
        /// </summary>
        private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            #region 判断选择的行是否大于0 return
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // With nothing selected the handler returns silently. With several rows selected, only
            // SelectedRows[0] is used.
            if (dataGridView_List.SelectedRows.Count==0)
            {
                return;
            }
            #endregion
            #region 定义变量
            // Column layout relied on here: cell 1 holds the numeric key handed to dialogs as
            // lockID, cell 2 the card id string, cell 3 the name. A null Value in any of them
            // throws on ToString.
            DataGridViewRow row = (DataGridViewRow)(dataGridView_List.SelectedRows[0]);
            int i;
            string id;
            int lockID = Convert.ToInt32(row.Cells[1].Value.ToString());
            id = row.Cells[2].Value.ToString();
            string trueName = row.Cells[3].Value.ToString();
            //标记卡是否失效
            DataSet ds = new MemCard().GetList(" cardid='"+id.Replace("'", "''")+"'");
            // The card id is embedded in the filter with single quotes doubled, so an id like A'1
            // becomes 'A''1'. Only the first returned row is read, so an empty result throws at
            // Rows[0]. PastTime is cast directly, so a DBNull there throws InvalidCastException.
            i = Convert.ToInt32(ds.Tables[0].Rows[0]["ispast"].ToString());
            //过期时间
            DateTime pastTime = (DateTime) ds.Tables[0].Rows[0]["PastTime"];
            #endregion
            #region 判断被点击的项是哪个
            // Matching is on the designer Name of the menu item and is case-sensitive, with mixed
            // casing across cases. A renamed item matches no case and the click does nothing.
            switch (item.Name)
            {
                case "ToolStripMenuItem_Edit":
                    //会员资料编辑
                    if (LoginManager.Instance.getLoginerAuth("2-014"))
                    {
                        // Editing is gated by permission code "2-014". It receives the card id
                        // string from cell 2, not lockID.
                        ShowMemberInfo(row.Cells[2].Value.ToString());
                    }
                    else
                    {
                        NewMessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;

                case "toolStripMenuItem_Delete":
                    // Deletion uses its own code, "2-015". deleteMember is called with no
                    // argument.
                    if (LoginManager.Instance.getLoginerAuth("2-015"))
                    {
                        deleteMember();
                    }
                    else
                    {
                        NewMessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;

                case "toolStripMenuItem_ChangePwd":
                    #region 判断会员是否失效
                    // A card counts as expired only when ispast is 1 and PastTime is earlier than
                    // now. For example, ispast=1 with yesterday's date is blocked, while ispast=0
                    // with yesterday's date, or ispast=1 with tomorrow's date, passes. The same
                    // test guards recharge, count recharge, transfer, card change and ordering.
                    // When it passes here, the password dialog opens with lockID.
                    if (i == 1 && pastTime < DateTime.Now)
                    {
                        NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行修改密码.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    #endregion
                    //调用修改密码窗体
                    new ChangeMemberPassword() { CurrentMemID = lockID }.ShowDialog();
                    return;

                case "ToolStripMenuItem_Recharge":
                    {
                        #region 判断会员是否失效
                        if (i == 1 && pastTime < DateTime.Now)
                        {
                            NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行充值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        #endregion
                        #region 调用充值窗体
                        // RechargeMoney is keyed by lockID. RefreshList is subscribed before
                        // ShowDialog so the list can be refreshed while the modal dialog is open.
                        // CurrentRecType 1 selects money recharge; the count branch below uses 2
                        // on the same form.
                        var rc = new RechargeMoney(lockID);
                        // RefreshList is handed over as the dialog's MemListRefresh callback.
                        rc.MemListRefresh += RefreshList;
                        rc.CurrentRecType = 1;
                        //窗体显示
                        rc.ShowDialog();
                        #endregion
                        return;
                    }

                case "ToolStripMenuItem_RechargeCount":
                    #region 调用充次窗体
                    // The count-recharge dialog is opened without the MemListRefresh subscription
                    // used by the money recharge.
                    if (i == 1 && pastTime < DateTime.Now)
                    {
                        NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行充次操作.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //窗体显示
                    new RechargeMoney(lockID) { CurrentRecType = 2 }.ShowDialog();
                    #endregion
                    return;

                // MemOther serves both loss/unlock (OtherType 1) and transfer (OtherType 2). This
                // branch has no expiry check, so expired cards can still be locked or unlocked.
                case "ToolStripMenuItem_LossLock":
                    {
                        //挂失解锁
                        var fs = new MemOther();
                        fs.Updater = RefreshList;
                        fs.OtherType = 1;
                        // MemInfo is loaded again by card id through GetModel rather than built
                        // from the grid row, so the dialog sees stored values, not what the grid
                        // shows.
                        fs.MemInfo = new MemCard().GetModel(id);
                        fs.ShowDialog();
                        return;
                    }

                case "ToolStripMenuItem_Transfer":
                    {
                        #region 判断会员是否失效
                        if (i == 1 && pastTime < DateTime.Now)
                        {
                            NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行转账.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        #endregion
                        #region 会员转账
                        // Same form as loss/unlock, with OtherType 2 and the same Updater
                        // callback. It is reached only after the expiry check passes.
                        MemOther frm = new MemOther();
                        frm.Updater = RefreshList;
                        frm.OtherType = 2;
                        frm.MemInfo = new MemCard().GetModel(id);
                        //会员转账
                        frm.ShowDialog();
                        #endregion
                        return;
                    }

                case "toolStripMenuItem_ChangeCard":
                    #region 判断会员是否失效
                    if (i == 1 && pastTime < DateTime.Now)
                    {
                        NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行换卡.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                    return;

                // Points reset calls ResetQueriedMemberPoints without a permission or expiry check
                // in this handler and without passing the selected id.
                case "toolStripMenuItem_Zero":
                    //调用会员归零
                    ResetQueriedMemberPoints();
                    return;

                case "ToolStripMenuItem_Order":
                    #region 判断会员是否失效
                    if (i == 1 && pastTime < DateTime.Now)
                    {
                        NewMessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    #endregion
                    #region 调用会员消费窗体
                    //消费单操作
                    new ConsumeProduct
                    {
                        // The order form is keyed by the card id string, unlike the recharge and
                        // password forms, which take lockID.
                        CurrentCardID = id
                    }.ShowDialog();
                    #endregion
                    return;

                case "toolStripMenuItem_RechargeLog":
                    return;

                // Viewing order history skips the expiry check, so it stays available for expired
                // cards.
                case "ToolStripMenuItem_OrderLog":
                    #region 调用消费记录
                    //消费记录
                    new ReportOrder
                    {
                        CurrentCardID = id
                    }.ShowDialog();
                    #endregion
                    return;

                case "ToolStripMenuItem_Sms_Checked":
                    {
                        #region 会员短信
                        List<ModelMemCard> listSendSMS = new List<ModelMemCard>();
                        // Every grid row is scanned, not just the selected ones. Cell 0 is the
                        // tick box, and cell 5 supplies the mobile number.
                        for (int index = 0; index < dataGridView_List.Rows.Count; index++)
                        {
                            DataGridViewRow checkedRow = (DataGridViewRow)dataGridView_List.Rows[index];
                            // EditedFormattedValue is read instead of Value so that a box ticked
                            // but not yet committed still counts. Its "True"/"False" text is
                            // parsed by Convert.ToBoolean.
                            if (Convert.ToBoolean(checkedRow.Cells[0].EditedFormattedValue.ToString()))
                            {
                                listSendSMS.Add(new ModelMemCard
                                {
                                    CardID = checkedRow.Cells[2].Value.ToString(),
                                    Name = checkedRow.Cells[3].Value.ToString(),
                                    Mobile = checkedRow.Cells[5].Value.ToString()
                                });
                            }
                        }
                        // If no box is ticked, the operator gets a prompt and no send dialog
                        // opens.
                        if (listSendSMS.Count == 0)
                        {
                            NewMessageBox.Show("批量发送短信请先勾选会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            new JaldaLio.SMS.SmsReminder.SmsGroupSendsForm { m_allGroupSendMemberContacts = listSendSMS }.ShowDialog();
                        }
                        #endregion
                        return;
                    }

                case "ToolStripMenuItem_Sms_All":
                    {
                        #region 会员短信
                        //查询出要发送短信的会员信息
                        var dt = new MemCard().GetListForSMS(m_queryWhere).Tables[0];
                        // This variant ignores ticks and selection and queries every member
                        // matching m_queryWhere, the current search condition. The DataTable must
                        // expose CardID, Name and Mobile columns, or the indexer throws.
                        List<ModelMemCard> listSendSMS = new List<ModelMemCard>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            listSendSMS.Add(new ModelMemCard
                            {
                                CardID = dr["CardID"].ToString(),
                                Name = dr["Name"].ToString(),
                                Mobile = dr["Mobile"].ToString()
                            });
                        }
                        // The send form opens even when the query returned no rows, in which case
                        // it gets an empty list.
                        new JaldaLio.SMS.SmsReminder.SmsGroupSendsForm { m_allGroupSendMemberContacts = listSendSMS }.ShowDialog();
                        #endregion
                        return;
                    }

                case "ToolStripMenuItem_Email_Checked":
                    {
                        #region 发送邮件
                        // Ticked rows are collected exactly as in the checked-SMS branch, but each
                        // value is stored in Email instead of Mobile.
                        var li = new List<ModelMemCard>();
                        for (int index = 0; index < dataGridView_List.Rows.Count; index++)
                        {
                            DataGridViewRow checkedRow = (DataGridViewRow)dataGridView_List.Rows[index];
                            if (Convert.ToBoolean(checkedRow.Cells[0].EditedFormattedValue.ToString()))
                            {
                                li.Add(new ModelMemCard
                                {
                                    CardID = checkedRow.Cells[2].Value.ToString(),
                                    Name = checkedRow.Cells[3].Value.ToString(),
                                    Email = checkedRow.Cells[5].Value.ToString()
                                });
                            }
                        }
                        // An empty selection shows the same prompt text as the SMS branch.
                        if (li.Count == 0)
                        {
                            NewMessageBox.Show("批量发送短信请先勾选会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                        return;
                    }

                case "ToolStripMenuItem_Email_All":
                    {
                        #region 发送邮件
                        // Reuses GetListForSMS with the same m_queryWhere filter, so the result
                        // must also contain an Email column for the loop below.
                        var listEmail = new MemCard().GetListForSMS(m_queryWhere).Tables[0];
                        var li = new List<ModelMemCard>();
                        foreach (DataRow org in listEmail.Rows)
                        {
                            li.Add(new ModelMemCard
                            {
                                CardID = org["CardID"].ToString(),
                                Name = org["Name"].ToString(),
                                Email = org["Email"].ToString()
                            });
                        }
                        #endregion
                        return;
                    }
            }
            #endregion
        }
    }
}
