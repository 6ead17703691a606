/*
 * Runs the toolbar and side controls of the member list. One click handler branches on the clicked
 * button's Name. Most branches open a dialog and subscribe RefreshList, LoadMemberPage,
 * OnGridOrderSet or QueryMembers to its event, so the grid reloads or rebuilds its columns
 * afterwards. The branches share the form's dataTable, whose CheckBox column drives batch
 * selection. They also share m_queryWhere, the member filter, and m_memberGridList, the column
 * list. Choosing a tree node rebuilds m_queryWhere and resets m_pageIndex and m_recordCount before
 * calling RefreshList.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.FormsProduct;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using JaldaLio.CysaLix.BLL;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        /// <summary>
        /// Shared by all toolbar buttons; the sender must be a ToolStripButton for the cast to
        /// succeed, and a Name matching no case does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            switch (toolStripButton.Name)
            {
                case "toolStripButton_Add":
                    {
                        MemRegister memRegisterForm = new MemRegister();
                        // LoadMemberPage is attached before the modal dialog opens, so the
                        // registration form can trigger a page reload while it is still open.
                        memRegisterForm.MemListRefresh += LoadMemberPage;
                        memRegisterForm.ShowDialog(ParentForm);
                        break;
                    }
                case "toolStripButton_Edit":
                    // Editing is gated by a permission code; without it a message is shown and
                    // nothing else happens.
                    if (!LoginManager.Instance.getLoginerAuth("2-014"))
                    {
                        MessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                    // Editing needs exactly one selected row; the value in cell 2 is passed as
                    // text to ShowMemberInfo.
                    if (dataGridView_List.SelectedRows.Count != 1)
                    {
                        break;
                    }
                    ShowMemberInfo(dataGridView_List.SelectedRows[0].Cells[2].Value.ToString());
                    break;
                case "toolStripButton_Delete":
                    if (LoginManager.Instance.getLoginerAuth("2-015"))
                    {
                        deleteMember();
                    }
                    else
                    {
                        MessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "toolStripButton_Pay":
                    {
                        if (dataGridView_List.SelectedRows.Count == 0)
                        {
                            break;
                        }
                        // Expiry is read from the first row of the table built for the selected
                        // grid row.
                        DataTable memberTable = GetMemberDataTable(dataGridView_List.SelectedRows[0]);
                        int isPast = Convert.ToInt32(memberTable.Rows[0]["ispast"].ToString());
                        DateTime pastTime = Convert.ToDateTime(memberTable.Rows[0]["PastTime"].ToString());
                        // A card is refused only when ispast is 1 and PastTime is at or before
                        // now: ispast 1 with yesterday's date is blocked, while ispast 0 passes
                        // whatever the date.
                        if (isPast == 1 && pastTime <= DateTime.Now)
                        {
                            MessageBox.Show("对不起,此会员卡有效期限已过,无法进行充值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        if (dataGridView_List.SelectedRows.Count != 1)
                        {
                            break;
                        }
                        // Cell 1 must hold an integer member key for RechargeMoney; record type 1
                        // is used here and 2 for the count recharge below.
                        RechargeMoney rechargeMoneyForm = new RechargeMoney(Convert.ToInt32(dataGridView_List.SelectedRows[0].Cells[1].Value.ToString()));
                        rechargeMoneyForm.MemListRefresh += RefreshList;
                        rechargeMoneyForm.CurrentRecType = 1;
                        rechargeMoneyForm.ShowDialog();
                        break;
                    }
                case "toolStripButton_PayCount":
                    {
                        if (dataGridView_List.SelectedRows.Count == 0)
                        {
                            break;
                        }
                        DataTable memberTable = GetMemberDataTable(dataGridView_List.SelectedRows[0]);
                        int isPast = Convert.ToInt32(memberTable.Rows[0]["ispast"].ToString());
                        DateTime pastTime = Convert.ToDateTime(memberTable.Rows[0]["PastTime"].ToString());
                        if (isPast == 1 && pastTime <= DateTime.Now)
                        {
                            MessageBox.Show("对不起,此会员卡有效期限已过,无法进行充次.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        if (dataGridView_List.SelectedRows.Count != 1)
                        {
                            break;
                        }
                        new RechargeMoney(Convert.ToInt32(dataGridView_List.SelectedRows[0].Cells[1].Value.ToString()))
                        {
                            // The count recharge uses record type 2 where the money recharge uses
                            // 1.
                            CurrentRecType = 2
                        }.ShowDialog();
                        break;
                    }
                case "toolStripButton_Sms":
                    // The SMS menu opens at a fixed offset relative to the toolbar.
                    contextMenuStrip_Sms.Show(toolStrip_Menu, new Point(370, 33));
                    break;
                case "toolStripButton_Print":
                    // The print dialog receives the current filter, m_queryWhere, together with the
                    // same column list the grid uses.
                    new MemPrint(m_queryWhere)
                    {
                        fieldsList = m_memberGridList
                    }.ShowDialog();
                    break;
                case "toolStripButton_ListShow":
                    {
                        // FieldOrder receives m_memberGridList; when it raises GridOrderSeted,
                        // OnGridOrderSet rebuilds the grid columns.
                        FieldOrder fieldOrder = new FieldOrder
                        {
                            IsMemFieldsList = true,
                            fieldsList = m_memberGridList
                        };
                        fieldOrder.GridOrderSeted += OnGridOrderSet;
                        fieldOrder.ShowDialog();
                        break;
                    }
                case "toolStripButton_DataInput":
                    {
                        DataInput dataInput = new DataInput();
                        dataInput.RefreshEvent += RefreshList;
                        // IsInputMember is set to true for this import, and RefreshEvent reloads
                        // the list after it.
                        dataInput.IsInputMember = true;
                        dataInput.ShowDialog();
                        break;
                    }
                case "toolStripButton_DataExport":
                    // Export reuses alButton_exle's click handler instead of its own code.
                    alButton_exle.PerformClick();
                    break;
                case "tsbtnALL":
                    if (dataGridView_List.Rows.Count <= 0)
                    {
                        break;
                    }
                    // Selection is written into dataTable's CheckBox column, not into the grid
                    // cells, so Refresh is needed to repaint the checkboxes.
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        dataRow["CheckBox"] = true;
                    }
                    dataGridView_List.Refresh();
                    break;
                case "tsbtnRecover":
                    // Inverts every row's CheckBox flag: checked rows become unchecked and
                    // unchecked rows become checked.
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        if (!Convert.ToBoolean(dataRow["CheckBox"]))
                        {
                            dataRow["CheckBox"] = true;
                        }
                        else
                        {
                            dataRow["CheckBox"] = false;
                        }
                    }
                    dataGridView_List.Refresh();
                    break;
                case "tsbtnAlldelete":
                    {
                        // Batch delete has its own permission code, separate from the single-row
                        // delete.
                        if (!LoginManager.Instance.getLoginerAuth("2-016"))
                        {
                            MessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        if (dataGridView_List.Rows.Count <= 0)
                        {
                            break;
                        }
                        // text2 gathers the cell 1 keys as a comma list, and text3 gathers the
                        // cell 2 values, quoted with embedded quotes doubled. For example, checked
                        // rows (5, A01) and (9, O'K) give "5,9," and "'A01','O''K',".
                        string text2 = "";
                        string text3 = "";
                        MemCard memCard = new MemCard();
                        for (int i = 0; i < dataGridView_List.Rows.Count; i++)
                        {
                            DataGridViewRow row = dataGridView_List.Rows[i];
                            // Reads the checkbox from grid cell 0, which must hold a non-null bool
                            // for the cast to succeed.
                            if ((bool)row.Cells[0].Value)
                            {
                                text2 = text2 + row.Cells[1].Value + ",";
                                text3 = text3 + "'" + Convert.ToString(row.Cells[2].Value).Replace("'", "''") + "',";
                            }
                        }
                        // An empty text2 means no row was checked.
                        if (text2.Length <= 0)
                        {
                            MessageBox.Show("请勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        // The default button is No, so pressing Enter cancels the deletion.
                        if (MessageBox.Show("您确定要删除已选择的会员么?此操作不可恢复.\n\n注意:删除会员将同时删除与此会员相关的所有充值、消费、转账、兑换记录,此操作可能会产生财务统计数据的不准确性\n建议:您可以将少数会员状态设置为锁定,或者使用系统初始化工具完成批量操作.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            break;
                        }
                        // Substring drops the trailing comma from both lists before they are
                        // passed to MemCard.Delete.
                        if (!memCard.Delete(text2.Substring(0, text2.Length - 1), text3.Substring(0, text3.Length - 1)))
                        {
                            MessageBox.Show("批量删除会员失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        MessageBox.Show("批量删除会员成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshList();
                        // Because of the trailing comma, Split yields one extra empty element, so
                        // Length - 1 is the deleted count: "5,9," splits into three parts and 2 is
                        // logged.
                        string[] array = text2.Split(',');
                        SystemLogManager.writeOperationLog("批量删除会员", ManagerType.ManagerMember, "删除会员：" + (array.Length - 1));
                        break;
                    }
                case "toolStripButton_Close":
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Empties the grid by setting RowCount to 0 before the reload. It then passes dataTable to
        /// DataBindHelper, loads the current page and rebinds the pager, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshList()
        {
            dataGridView_List.RowCount = 0;
            DataBindHelper.SelectMemberWithTomorrowBrithday(dataTable);
            LoadMemberPage();
            BindPager();
        }

        /// <summary>
        /// Runs when FieldOrder raises GridOrderSeted; rebuilds both the list columns and the
        /// all-members columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridOrderSet()
        {
            BuildListColumns();
            BuildAllMembersColumns();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The filter always starts from CardID <> '0'; the node's name may then add one level
            // or state condition.
            m_queryWhere = "CardID <> '0'";
            string text = e.Node.Name;
            // Both prefixes are six characters long, so Substring(6) keeps the rest of the name:
            // "level_3" gives "CardID <> '0' and LevelID=3". Any other node keeps only the base
            // condition.
            if (text.IndexOf("level_") != -1)
            {
                string text2 = text.Substring(6, text.Length - 6);
                m_queryWhere += " and LevelID=" + text2;
            }
            else if (text.IndexOf("state_") != -1)
            {
                string text3 = text.Substring(6, text.Length - 6);
                m_queryWhere += " and State=" + text3;
            }
            // m_pageIndex and m_recordCount are reset to zero whenever the filter changes, before
            // the list reloads.
            m_pageIndex = 0;
            m_recordCount = 0;
            RefreshList();
        }

        /// <summary>
        /// Opens the search form without blocking, owned by this form; a chosen condition comes
        /// back through MstrSelected into QueryMembers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSel_Click(object sender, EventArgs e)
        {
            MemSearch memSearch = new MemSearch();
            memSearch.MstrSelected += QueryMembers;
            memSearch.Show(this);
        }
    }
}
