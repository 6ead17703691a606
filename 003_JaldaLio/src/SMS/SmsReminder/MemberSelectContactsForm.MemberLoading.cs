/*
 * Loads members into the contact-selection grid on a thread-pool thread, so the form stays
 * responsive while a business-layer query runs. initData queues the work. That work hides the
 * member-type tree, shows a spinner and disables the body panel. It then picks one of four
 * MemberProfileManager queries from a member type ID and a search key, and posts each returned
 * member's cells to the grid through updataLogDataUIFuns. Members already in
 * m_allSelectedMemberContacts come back checked, and afterwards the spinner is hidden and the
 * panel and tree are restored, even when loading failed.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.Common;
using System.Threading;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.AdvTree;


namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// 描述:会员选择联系人界面
    /// </summary>
    public partial class MemberSelectContactsForm : Form
    {
        /// <summary>
        /// Shared by every queued load, so a second load's worker waits here until the first has
        /// restored the UI and their row indexes never interleave in the grid.
        /// </summary>
        private readonly object m_loadLock = new object();

        /// <summary>
        /// obj must be an object[] of at least three items: the member type ID, the search key, and
        /// a number passed as the last-but-one or last argument to every query. The method returns
        /// at once because the work runs on a pool thread.
        /// </summary>
        private void initData(object obj)
        {
            ThreadPool.QueueUserWorkItem(delegate
                {
                  // One load at a time, each starting from an empty grid: the form loads on
                  // start and again when the status list is filled.
                  lock (m_loadLock)
                  {
                    // Invoke is synchronous, so the grid is already empty before any row update
                    // below is posted.
                    this.dgvMemberList.Invoke(new Action(() => this.dgvMemberList.Rows.Clear()));
                    if (this.advTreeMemberType.InvokeRequired)
                    {
                        this.advTreeMemberType.Invoke(new Action(() => { this.advTreeMemberType.Visible = false; }));
                    }
                    else
                    {
                        this.advTreeMemberType.Invoke(new Action(() => { this.advTreeMemberType.Visible = false; }));
                    }

                    // The spinner is shown and the body panel disabled so the user cannot start
                    // another action while data loads.
                    if (this.circularProgressLoading.InvokeRequired)
                    {
                        this.circularProgressLoading.Invoke(new Action(() => { this.circularProgressLoading.Visible = true; }));
                        this.circularProgressLoading.Invoke(new Action(() => { this.circularProgressLoading.IsRunning = true; }));
                        this.panelExBody.Invoke(new Action(() => { this.panelExBody.Enabled = false; }));
                    }
                    else
                    {
                        this.circularProgressLoading.Visible = true;
                        this.circularProgressLoading.IsRunning = true;
                        this.panelExBody.Enabled = false;
                    }

                    try
                    {
                        // A bad argument (not an object[], too short, or a non-numeric ID) throws
                        // here and lands in the catch, which still leads on to the UI being
                        // restored below.
                        object[] ss = obj as object[];
                        int _MemberTypeID = int.Parse(ss[0].ToString());
                        string _Key = ss[1].ToString();
                        int _RowIndex = System.Convert.ToInt32(ss[2].ToString());

                        List<ModelMemCard> members = null;

                        // Four-way choice: no key with type 0 queries by the third value alone, no
                        // key with a type filters by type, a key with type 0 searches by key, and
                        // a key with a type combines both. Example: {5, "", 1} calls
                        // getZLModelListByLxPK(5, 1).
                        if (string.IsNullOrEmpty(_Key))
                        {
                            if (_MemberTypeID == 0)
                            {
                                members =
                                    JaldaLio.CysaLix.BLL.MemberProfileManager.Instance
                                        .getZLListByStatus(_RowIndex);
                            }
                            else
                            {
                                members =
                                    JaldaLio.CysaLix.BLL.MemberProfileManager.Instance
                                        .getZLModelListByLxPK(_MemberTypeID, _RowIndex);
                            }
                        }
                        else
                        {
                            if (_MemberTypeID == 0)
                            {
                                members = JaldaLio.CysaLix.BLL.MemberProfileManager.Instance
                                        .getZLModelListByKey(_Key, _RowIndex);
                            }
                            else
                            {
                                members = JaldaLio.CysaLix.BLL.MemberProfileManager.Instance
                                        .getZLModelListByKeyAndLXPK(_Key, _RowIndex, _MemberTypeID);
                            }

                        }

                        // A null or empty result leaves the grid empty and shows no message.
                        if (members != null && members.Count > 0)
                        {
                            // j is the zero-based grid row that this member's cells go to, and
                            // every posted update carries it.
                            int j = 0;
                            foreach (ModelMemCard item in members)
                            {
                                // Posted with a null payload and index -1 before each member's
                                // cells. BeginInvoke calls made from this one thread run on the UI
                                // thread in the order posted, so this comes before the member's
                                // cell writes.
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { null, -1 });

                                // The box is checked when the member's CardID matches any already
                                // selected contact, so earlier choices survive a reload. A null
                                // selection list means nothing is checked.
                                bool m_IsSelecting = false;
                                if (this.m_allSelectedMemberContacts != null)
                                {
                                    if (this.m_allSelectedMemberContacts.Where(p => p.CardID == item.CardID).FirstOrDefault() != null)
                                    {
                                        m_IsSelecting = true;
                                    }
                                }

                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnMultiSelect", m_IsSelecting }, j });
                                // The shown number is one-based: the first member (j = 0) shows 1.
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnRowIndex", j + 1 }, j });/*序号*/
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnPK", item.ID }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnMemberId", item.CardID }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnCardNo", item.CardmianID }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnName", item.Name }, j });
                                // Sex 0 gives the first label; any other value, such as 1 or 2,
                                // gives the second.
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnSex", (item.Sex == 0 ? "男" : "女") }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnType", item.v_lx_name }, j });

                                // Both birthday columns receive the same Birthday value.
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnLunarBirthday", item.Birthday }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnGregorianBirthday", item.Birthday }, j });
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { "ColumnMobelPhone", item.Mobile }, j });

                                // The payload here is {row, member} with index -2 instead of a
                                // column name, so the whole ModelMemCard is handed over for row j.
                                this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                    new object[] { new object[] { j, item }, -2 });

                                // State is cast to MemberStatus; any value other than the three
                                // handled cases leaves the status cell unset.
                                MemberProfileManager.MemberStatus status = (MemberProfileManager.MemberStatus)item.State;
                                switch (status)
                                {
                                    case MemberProfileManager.MemberStatus.MemberStatusNormal:
                                        this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                            new object[] { new object[] { "ColumnStatus", "正常" }, j });
                                        break;
                                    case MemberProfileManager.MemberStatus.MemberStatusLock:
                                        this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                            new object[] { new object[] { "ColumnStatus", "锁住" }, j });
                                        break;
                                    case MemberProfileManager.MemberStatus.MemberStatusLoss:
                                        this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                            new object[] { new object[] { "ColumnStatus", "挂失" }, j });
                                        break;
                                    default:
                                        break;
                                }

                                // Only IsPast equal to 1 shows PastTime; 0 or any other value
                                // shows the permanent-validity text.
                                if (item.IsPast != 1)
                                {
                                    this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                        new object[] { new object[] { "ColumnLimitDate", "永久有效" }, j });
                                }
                                else
                                {
                                    this.dgvMemberList.BeginInvoke(new updataLogDataUIDelegate(updataLogDataUIFuns),
                                        new object[] { new object[] { "ColumnLimitDate", item.PastTime }, j });
                                }

                                j++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in parsing or in any query ends the row loop, and rows already
                        // posted stay in the grid.
                        JaldaLio.Modules.MessageBoxFunction.showErrorMessageBox("数据加载失败：" + ex.Message);
                    }


                    // Runs after success and failure alike, so a caught error never leaves the
                    // panel disabled.
                    if (this.circularProgressLoading.InvokeRequired)
                    {
                        this.circularProgressLoading.Invoke(new Action(() => { this.circularProgressLoading.Visible = false; }));
                        this.circularProgressLoading.Invoke(new Action(() => { this.circularProgressLoading.IsRunning = false; }));
                        this.panelExBody.Invoke(new Action(() => { this.panelExBody.Enabled = true; }));
                    }
                    else
                    {
                        this.circularProgressLoading.Visible = false;
                        this.circularProgressLoading.IsRunning = false;
                        this.panelExBody.Enabled = true;
                    }

                    // The tree is shown last, after the spinner is gone and the panel is enabled
                    // again.
                    if (this.advTreeMemberType.InvokeRequired)
                    {
                        this.advTreeMemberType.Invoke(new Action(() => { this.advTreeMemberType.Visible = true; }));
                    }
                    else
                    {
                        this.advTreeMemberType.Invoke(new Action(() => { this.advTreeMemberType.Visible = true; }));
                    }
                  }
                });

        }

    }
}
