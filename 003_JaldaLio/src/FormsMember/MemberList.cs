/*
 * Lists members in a paged grid, with a tree for filtering by card level or account state and a
 * row of query fields. On load, the form shows or hides its export controls according to a login
 * permission, then builds the tree, loads a page, configures the pager and fills the query
 * drop-downs, in that order. The card-level list read in LoadClassTree is reused by
 * InitQueryControls, so the tree has to be built first. A hotkey can start a card read that feeds
 * the card number into the embedded member search control.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using JaldaLio.Controls;
using ZENRARENControlLibrary.TextBoxEx;
using JaldaLio.FormsProduct;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        #region 基本参数
        /// <summary>
        /// The total record count, page size and page index that BindPager copies into the pager
        /// control.
        /// </summary>
        int m_recordCount;
        int m_pageSize;
        int m_pageIndex;
        string m_queryWhere;
        private DataTable dataTable;
        private List<ModelCardLevel> m_cardLevelList;
        private List<GridField> m_memberGridList;
        private string m_treeWhere;
        private FormStateDiagram m_stateDiagram;
        private string m_exportFileName;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip_Menu;
        private System.Windows.Forms.ToolStripButton toolStripButton_Add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Edit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_Pay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton_PayCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_Sms;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton_ListShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton_DataInput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private ZenrarenSearchMember searchMemberControl;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx alButton_exle;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSel;
        private System.Windows.Forms.GroupBox groupBox2;
        private Pager pager_List;
        private System.Windows.Forms.LinkLabel lnkRechargeCount;
        private System.Windows.Forms.LinkLabel likAllRecharge;
        private System.Windows.Forms.LinkLabel likAllDelete;
        private System.Windows.Forms.LinkLabel linkLabel_Check2;
        private System.Windows.Forms.LinkLabel linkLabel_Check1;
        private System.Windows.Forms.LinkLabel linkLabel_AllDelPoint;
        private System.Windows.Forms.LinkLabel linkLabel_PointDel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_jifen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_Totalyue;
        private System.Windows.Forms.Label lbl_yue;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardmianID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnExit;
        private System.Windows.Forms.TreeView treeView_Class;
        private System.Windows.Forms.ComboBox query_type2;
        private ZenrarenTextBoxEx query_type2_Key;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Reset;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Query;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox query_type1;
        private ZenrarenTextBoxEx query_type1_Key;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox query_sign_TotalMoney;
        private ZenrarenTextBoxEx query_TotalMoney;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox query_sign_Money;
        private ZenrarenTextBoxEx query_Money;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox query_sign_Point;
        private System.Windows.Forms.ComboBox query_State;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox query_level;
        private ZenrarenTextBoxEx query_Point;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private ZenrarenTextBoxEx query_Name;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Header;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangePwd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Recharge;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RechargeCount;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LossLock;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Transfer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Zero;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Order;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RechargeLog;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_OrderLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Sms;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Sms_Checked;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Sms_All;
        private System.Windows.Forms.DataGridView dgvOne;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardmianID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email1;
        private System.Windows.Forms.ToolStripButton tsbtnALL;
        private System.Windows.Forms.ToolStripButton tsbtnRecover;
        private System.Windows.Forms.ToolStripButton tsbtnAlldelete;
        private System.Windows.Forms.ToolStripButton toolStripButton_DataExport;
        private System.Windows.Forms.Label labelTotalMemberCount;
        private System.Windows.Forms.Label label11;
        #endregion

        #region 加载窗口
        /// <summary>
        /// Runs once when the form loads. The calls below are order-dependent: InitQueryControls
        /// enumerates m_cardLevelList, which only LoadClassTree fills, and BindPager pushes
        /// whatever paging values exist at the moment it is called.
        /// </summary>
        private void MemberList_Load(object sender, EventArgs e)
        {
            // Asks the login manager whether the current user holds permission code "2-017"; both
            // export controls, the button and the toolbar item, are shown or hidden together by
            // the answer.
            if (LoginManager.Instance.getLoginerAuth("2-017"))
            {
                alButton_exle.Visible = true;
                toolStripButton_DataExport.Visible = true;
            }
            else
            {
                alButton_exle.Visible = false;
                toolStripButton_DataExport.Visible = false;
            }
            LoadClassTree();
            // Loads the member page before the pager is bound, so BindPager sees the paging fields
            // as they stand after this call.
            LoadMemberPage();
            BindPager();
            InitQueryControls();
            // Clears the card number held by the search control once everything else has loaded.
            searchMemberControl.CardID = "";
        }

        /// <summary>
        /// The second page lists every member of the current filter at once (the list the Excel
        /// export writes); the first page goes back to the paged list.
        /// </summary>
        private void xtraTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to the second tab calls getLevelInfo; switching back to any other tab
            // calls RefreshList, so the list is reloaded each time the user returns.
            if (xtraTabControl1.SelectedTab == xtraTabPage2)
            {
                getLevelInfo();
            }
            else
            {
                RefreshList();
            }
        }

        /// <summary>
        /// 加载会员等级和会员状态分类树
        /// </summary>
        private void LoadClassTree()
        {
            // Builds two root nodes, one listing the card levels and one listing the three account
            // states. Each node's Name encodes what it selects, so a filter can read the Name
            // instead of the display text.
            List<ModelCardLevel>.Enumerator enumerator;
            CardLevel cardLevel = new CardLevel();
            // The levels come from the cached list and are kept in m_cardLevelList, where
            // InitQueryControls later reuses them.
            m_cardLevelList = cardLevel.GetModelListByCache();
            TreeNode node = new TreeNode("所有会员");
            node.Name = "all_Level";
            // This explicit enumerator with Dispose in finally behaves like a foreach over the
            // level list.
            enumerator = m_cardLevelList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ModelCardLevel current = enumerator.Current;
                    TreeNode node2 = new TreeNode(current.LevelName);
                    // The child Name is "level_" followed by the level ID; a level with ID 3, for
                    // example, gets the Name "level_3".
                    node2.Name = "level_" + current.ID;
                    node.Nodes.Add(node2);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            this.treeView_Class.Nodes.Add(node);

            // The second root has the same caption as the first but the Name "all_state", so the
            // two roots are told apart only by Name.
            TreeNode node5 = new TreeNode("所有会员");
            node5.Name = "all_state";
            TreeNode node3 = new TreeNode("正常");
            // The state nodes are named "state_0" for normal, "state_1" for locked and "state_2"
            // for reported lost. The concatenation turns each number into text.
            node3.Name = "state_" + 0;
            node5.Nodes.Add(node3);
            TreeNode node4 = new TreeNode("锁定");
            node4.Name = "state_" + 1;
            node5.Nodes.Add(node4);
            TreeNode node6 = new TreeNode("挂失");
            node6.Name = "state_" + 2;
            node5.Nodes.Add(node6);
            this.treeView_Class.Nodes.Add(node5);
            // Expands both roots so every level and state is visible without clicking.
            this.treeView_Class.ExpandAll();
        }
        /// <summary>
        /// 初始化查询条件下拉框
        /// </summary>
        private void InitQueryControls()
        {
            // Fills each query drop-down with DictionaryEntry items that show the Key as text and
            // carry the Value, with an empty entry first. Requires m_cardLevelList and
            // m_memberGridList to be populated already, since both are enumerated directly.
            List<ModelCardLevel>.Enumerator levelEnumerator;
            List<GridField>.Enumerator enumerator;
            query_level.Items.Add(new DictionaryEntry("", ""));
            levelEnumerator = m_cardLevelList.GetEnumerator();
            try
            {
                while (levelEnumerator.MoveNext())
                {
                    ModelCardLevel level = levelEnumerator.Current;
                    // Each level entry shows the level name and carries the level ID.
                    query_level.Items.Add(new DictionaryEntry(level.LevelName, level.ID));
                }
            }
            finally
            {
                levelEnumerator.Dispose();
            }
            query_level.DisplayMember = "Key";
            query_level.ValueMember = "Value";
            query_level.SelectedIndex = 0;
            query_State.Items.Add(new DictionaryEntry("", ""));
            // The states are listed as normal (0), reported lost (2), locked (1). Because of this
            // order, SelectedIndex does not equal the state value; picking "locked" gives index 3
            // but value 1.
            query_State.Items.Add(new DictionaryEntry("正常", 0));
            query_State.Items.Add(new DictionaryEntry("挂失", 2));
            query_State.Items.Add(new DictionaryEntry("锁定", 1));
            query_State.DisplayMember = "Key";
            query_State.ValueMember = "Value";
            query_State.SelectedIndex = 0;
            query_type1.Items.Add(new DictionaryEntry("", ""));
            query_type2.Items.Add(new DictionaryEntry("", ""));
            enumerator = m_memberGridList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    GridField current = enumerator.Current;
                    // Only grid fields whose Field contains "C_" anywhere in the string, not just
                    // at the start, become choices. The same entries go into both field-type
                    // drop-downs, so each offers an identical list.
                    if (current.Field.IndexOf("C_") != -1)
                    {
                        query_type1.Items.Add(new DictionaryEntry(current.FieldName, current.Field));
                        query_type2.Items.Add(new DictionaryEntry(current.FieldName, current.Field));
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            query_type1.DisplayMember = "Key";
            query_type1.ValueMember = "Value";
            query_type2.DisplayMember = "Key";
            query_type2.ValueMember = "Value";
            this.query_type1.SelectedIndex = 0;
            this.query_type2.SelectedIndex = 0;
            // Index 0 must already exist in these three comparison drop-downs, because nothing
            // above adds items to them and setting index 0 on an empty ComboBox throws.
            this.query_sign_Money.SelectedIndex = 0;
            this.query_sign_Point.SelectedIndex = 0;
            this.query_sign_TotalMoney.SelectedIndex = 0;
        }
        /// <summary>
        /// 设置分页控件的参数
        /// </summary>
        private void BindPager()
        {
            // The three values are copied in before Bind, so the pager renders with the count,
            // size and index current at this moment.
            pager_List.RecordCount = m_recordCount;
            pager_List.PageSize = m_pageSize;
            pager_List.CurrentPageIndex = m_pageIndex;
            pager_List.Bind();
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// Runs the base hotkey handling first, then acts only on IDs "1020" and "1030"; any other
        /// ID gets only the base behaviour.
        /// </summary>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            switch (hotKeyID)
            {
                case "1020":
                    // When the IC card setting is nonzero, a new card-reader window opens and
                    // OnCardNumberRead is subscribed to it. Otherwise the card-number box gets
                    // focus with its text selected, so typing replaces the previous number. Each
                    // press creates a new reader window with its own subscription.
                    if (ZENRARENConfig.Sys_UseICCard != 0)
                    {
                        ICCardMgr icCard = new ICCardMgr();
                        icCard.ICCardReaded += new ICCardReadDelegateFunction(OnCardNumberRead);
                        icCard.Show();
                    }
                    else
                    {
                        searchMemberControl.txtCardNumber.Focus();
                        searchMemberControl.txtCardNumber.SelectAll();
                    }
                    break;
                case "1030":
                    // Hotkey "1030" hands off to the search control's ShowMemberList.
                    searchMemberControl.ShowMemberList();
                    break;
            }
        }

        /// <summary>
        /// 读卡后填入卡号并查询会员
        /// </summary>
        private void OnCardNumberRead(string cardNumber)
        {
            searchMemberControl.txtCardNumber.Text = cardNumber;
            searchMemberControl.CardInputKeyDown();
        }
        #endregion
    }
}
