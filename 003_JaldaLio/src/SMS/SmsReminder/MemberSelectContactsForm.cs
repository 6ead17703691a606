/*
 * Lets the user choose members as SMS recipients. On load it fills the card-status combo box, the
 * member-level tree and the member grid. Each change of level, status or keyword search rebuilds a
 * filter array and hands it to initData. Rows are ticked through the check column, and a member
 * without a mobile number cannot be ticked. Either confirm button fills the public
 * m_allSelectedMemberContacts list from the rows' ModelMemCard tags and closes the form. A
 * separate entry point fills the grid from a worker thread that passes each change to the UI
 * thread.
 */
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// 会员-选择联系人窗口
    /// </summary>
    public partial class MemberSelectContactsForm : Form
    {
        /// <summary>
        /// 记录选中的分类
        /// </summary>
        private string selectLXPK;

        /// <summary>
        /// 多选时，所有选中的会员资料数据
        /// </summary>
        public List<ModelMemCard> m_allSelectedMemberContacts;

        private DevComponents.DotNetBar.PanelEx panelExBody;
        private DevComponents.DotNetBar.PanelEx panelEx_body_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnMemberSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMemberKeyWord;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX7;
        /// <summary>
        /// Status filter bound to a DataTable in initCombobox; its SelectedValue is the status
        /// number placed in the filter array.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxCardStatus;
        private DevComponents.Editors.ComboItem cbimAll;
        private DevComponents.Editors.ComboItem cbimNormal;
        private DevComponents.Editors.ComboItem cbimgs;
        private DevComponents.Editors.ComboItem cbimzf;
        private DevComponents.DotNetBar.PanelEx panelEx_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnCancel;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnAdd;
        private DevComponents.AdvTree.AdvTree advTreeMemberType;
        private DevComponents.AdvTree.Node tvMemberType;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressLoading;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvMemberList;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExAddSelectAll;
        /// <summary>
        /// Check column holding each row's tick state; the handlers find its cells by this column's
        /// Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnMultiSelect;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnRowIndex;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnPK;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMemberId;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnCardNo;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnSex;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnType;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnLunarBirthday;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnGregorianBirthday;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMobelPhone;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnStatus;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnLimitDate;

        /// <summary>
        /// 会员-选择联系人窗口
        /// </summary>
        public MemberSelectContactsForm()
        {
            InitializeComponent();
            // "0" is the level filter used before any tree node with a tag has been clicked.
            this.selectLXPK = "0";
        }

        #region 窗口加载
        /// <summary>
        /// 会员-选择联系人窗口---加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemberSelectContactsForm_Load(object sender, EventArgs e)
        {
            // initCombobox runs before the grid load so a status item is already selected when
            // loadDataGridViewData reads cbxCardStatus.
            initCombobox();
            loadMemberType();
            loadDataGridViewData();
        }
        #endregion

        #region 确认添加
        /// <summary>
        /// 确认添加按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The list is created on first use and cleared rather than replaced later, so a caller
            // holding this list object sees the new contents.
            if (m_allSelectedMemberContacts == null)
                m_allSelectedMemberContacts = new List<ModelMemCard>();
            else
                m_allSelectedMemberContacts.Clear();

            for (int i = 0; i < dgvMemberList.RowCount; i++)
            {
                ModelMemCard memberData = dgvMemberList.Rows[i].Tag as ModelMemCard;

                // Convert.ToBoolean turns a null cell value into false, so rows whose check cell
                // was never set count as unticked.
                if (Convert.ToBoolean(dgvMemberList[this.ColumnMultiSelect.Name, i].Value))
                {
                    m_allSelectedMemberContacts.Add(memberData);
                }
            }
            // Closing is the only result signal; the chosen members stay in
            // m_allSelectedMemberContacts.
            this.Close();
        }
        #endregion

        #region 加载会员类型
        /// <summary>
        /// 加载会员类型
        /// </summary>
        private void loadMemberType()
        {
            // Clearing first keeps a repeated call from adding each level twice.
            tvMemberType.Nodes.Clear();
            // Each level becomes a node whose Tag carries the level's ID; the click handler
            // reads that Tag back as the filter key. A null result leaves the tree empty.
            List<ModelCardLevel> allClassifyList = MemberProfileManager.Instance.getAllLXModel();
            if (allClassifyList != null)
            {
                foreach (ModelCardLevel lxModel in allClassifyList)
                {
                    Node tmpNode = new Node();
                    tmpNode.Text = lxModel.LevelName;
                    tmpNode.Tag = lxModel.ID;
                    tvMemberType.Nodes.Add(tmpNode);
                }
            }
        }
        #endregion

        #region 更新DataGridView的数据
        /// <summary>
        /// 更新DataGridView的数据
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateDishesInfoDataGridView(object obj)
        {
            // Rows are cleared on the calling thread before the worker starts, so the grid stays
            // empty until the worker's first Invoke runs.
            this.dgvMemberList.Rows.Clear();
            // A new thread is made on every call; overlapping calls are kept apart only by
            // m_loadLock.
            System.Threading.Thread _RefurbishThread = new System.Threading.Thread(
                new System.Threading.ThreadStart(delegate()
                {
                    // obj is expected to be an IList; the worker walks it in order and hands each
                    // item on as a row tag. The grid is changed on the UI thread, one load at a time.
                    System.Collections.IList lstObj = obj as System.Collections.IList;
                    // Holding the lock for the whole sequence keeps two overlapping refreshes from
                    // interleaving their Invoke calls.
                    lock (m_loadLock)
                    {
                        // Control.Invoke waits for the UI thread, so each step finishes before the
                        // next begins; here state is null and index -1, which appends one blank
                        // row.
                        this.dgvMemberList.Invoke(new updataLogDataUIDelegate(updataLogDataUIFuns), null, -1);
                        foreach (object modelObj in lstObj)
                        {
                            this.dgvMemberList.Invoke(new updataLogDataUIDelegate(updataLogDataUIFuns), new object[] { "-2", modelObj }, -2);
                        }
                    }
                }));
            _RefurbishThread.Start();
        }

        /// <summary>
        /// 更新界面线程数据
        /// </summary>
        /// <param name="state"></param>
        /// <param name="index"></param>
        private void updataLogDataUIFuns(object[] state, int index)
        {
            // Any exception here, such as a bad row index, unknown column name or unparsable
            // state[0], is swallowed, so that step simply does nothing.
            try
            {
                // index picks the action: -1 appends a blank row, -2 reads state[0] as a row
                // number and sets that row's Tag to state[1], and any other value is a row index
                // with state holding a column name and the cell text.
                if (index == -1)
                {
                    this.dgvMemberList.Rows.Add();
                }
                else if (index == -2)
                {
                    int rowIndex = Int32.Parse(state[0].ToString());
                    this.dgvMemberList.Rows[rowIndex].Tag = state[1];
                }
                else
                {
                    string columnName = state[0].ToString();
                    string val = state[1].ToString();
                    // The value is stored as the string from ToString, so a null state[1] throws
                    // and is swallowed.
                    this.dgvMemberList.Rows[index].Cells[columnName].Value = val;
                }
            }
            catch { }
        }
        #endregion

        #region 分类选择
        private void advTreeMemberType_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            // With no selected node the filter resets to "0" but the grid is not reloaded.
            if (this.advTreeMemberType.SelectedNode != null)
            {
                if (this.advTreeMemberType.SelectedNode.Tag != null)
                {
                    // The level ID stored by loadMemberType becomes the level filter as text.
                    string pk = this.advTreeMemberType.SelectedNode.Tag.ToString();
                    this.selectLXPK = pk;
                }
                else
                {
                    this.selectLXPK = "0";
                }
                // The grid is reloaded with the new level filter together with the current status
                // and keyword.
                loadDataGridViewData();
            }
            else
            {
                this.selectLXPK = "0";
            }
        }
        #endregion

        #region 加载DataGridView数据
        /// <summary>
        /// 加载会员数据
        /// </summary>
        private void loadDataGridViewData()
        {
            try
            {
                // 0 is used only when nothing is selected; the "全部" item gives -1 instead.
                int memberStatus = 0;
                if (this.cbxCardStatus.SelectedItem != null)
                {
                    // The selected value must convert to an integer; if it does not, the catch
                    // below skips the reload and the grid keeps its old rows.
                    memberStatus = Convert.ToInt32(this.cbxCardStatus.SelectedValue);
                }
                // Array order is level ID text, keyword text, then status number, and initData
                // receives it as one argument.
                object[] os = { selectLXPK.ToString(), this.tbMemberKeyWord.Text.ToString(), memberStatus };

                // Any exception from initData is swallowed, so a failed query leaves the grid as
                // it was.
                initData(os);
            }
            catch { }
        }
        #endregion

        #region 查询按钮
        private void btnMemberSearch_Click(object sender, EventArgs e)
        {
            loadDataGridViewData();
        }
        #endregion

        #region 会员状态切换事件
        private void cbxCardStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadDataGridViewData();
        }
        #endregion

        #region 初始化会员状态下拉选项 ・
        /// <summary>
        /// 初始化会员状态下拉选项
        /// </summary>
        private void initCombobox()
        {
            // Column 0 of the table holds the display text and column 1 the value.
            DataTable allItemsDt = new DataTable();
            allItemsDt.Columns.Add("Text");
            // Value is typed int, so SelectedValue returns an int that loadDataGridViewData
            // converts with Convert.ToInt32.
            allItemsDt.Columns.Add("Value", typeof(int));
            allItemsDt.Rows.Add("正常", (int)MemberProfileManager.MemberStatus.MemberStatusNormal);
            allItemsDt.Rows.Add("锁住", (int)MemberProfileManager.MemberStatus.MemberStatusLock);
            allItemsDt.Rows.Add("挂失", (int)MemberProfileManager.MemberStatus.MemberStatusLoss);
            DataRow newRow = (DataRow)allItemsDt.NewRow();
            newRow[0] = "全部";
            // The "全部" row sits first with value -1, separate from the status values added above.
            newRow[1] = -1;
            // Inserting at index 0 puts "全部" first in the drop-down, ahead of the three status
            // rows.
            allItemsDt.Rows.InsertAt(newRow, 0);

            this.cbxCardStatus.DataSource = allItemsDt;
            this.cbxCardStatus.DataSourceNeedCheckType = "String";

            this.cbxCardStatus.ValueMember = "Value";
            // Selects the item whose Value equals 0; which status that is depends on the
            // MemberStatus enum values.
            this.cbxCardStatus.SelectedValue = 0;
        }
        #endregion

        #region DataGridView点击
        private void dgvMemberList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) are ignored.
            if (this.dgvMemberList == null || e.RowIndex < 0)
                return;

            if (this.dgvMemberList.CurrentCell == null)
                return;

            // A check cell that has never been given a value stops here, so such a row cannot be
            // ticked by clicking.
            if (this.dgvMemberList.Rows[e.RowIndex].Cells[this.ColumnMultiSelect.Name].Value == null)
                return;

            ModelMemCard memberData = this.dgvMemberList.Rows[e.RowIndex].Tag as ModelMemCard;

            // The tick is toggled by hand and the row's Selected state follows it, so highlighted
            // rows match ticked ones.
            if (Convert.ToBoolean(this.dgvMemberList.Rows[e.RowIndex].Cells[this.ColumnMultiSelect.Name].Value))
            {
                this.dgvMemberList.Rows[e.RowIndex].Cells[this.ColumnMultiSelect.Name].Value = false;
                this.dgvMemberList.Rows[e.RowIndex].Selected = false;
            }
            else
            {
                // Unticking is always allowed; ticking needs a non-empty Mobile, otherwise a
                // warning is shown and the cell stays unticked.
                if (memberData.Mobile == null || memberData.Mobile.Length == 0)
                {
                    JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("此会员无手机号码，不能进行发送短信操作！");
                    return;
                }
                this.dgvMemberList.Rows[e.RowIndex].Cells[this.ColumnMultiSelect.Name].Value = true;
                this.dgvMemberList.Rows[e.RowIndex].Selected = true;
            }
        }
        #endregion

        #region 添加全部数据
        /// <summary>
        /// 添加全部数据，点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zenrarenButtonExAddSelectAll_Click(object sender, EventArgs e)
        {
            // Same reuse rule as btnAdd_Click: the existing list object is cleared, not replaced.
            if (m_allSelectedMemberContacts == null)
                m_allSelectedMemberContacts = new List<ModelMemCard>();
            else
                m_allSelectedMemberContacts.Clear();

            // Every listed row is taken whether ticked or not; rows whose member has an empty or
            // null Mobile are skipped, matching the rule for single ticks.
            for (int i = 0; i < dgvMemberList.RowCount; i++)
            {
                ModelMemCard memberData = dgvMemberList.Rows[i].Tag as ModelMemCard;
                // For example, with three rows where one member's Mobile is "", the list ends with
                // the other two members in grid order.
                if (memberData.Mobile == null || memberData.Mobile.Length <= 0)
                {
                    continue;
                }

                m_allSelectedMemberContacts.Add(memberData);
            }
            // Closes at once, so the tick state in the grid plays no part in this result.
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning an explicit Dispose call
            // rather than finalization; the base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
