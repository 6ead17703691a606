/*
 * Shows operators in a read-only grid and the permission codes from an embedded XML resource as a
 * two-level checkbox tree. The boxes that are ticked reflect the comma-joined permission string of
 * the selected operator. On load the grid is filled first, so that currentSelectAuth is known
 * before the tree is built. Clicking a row reloads that string and re-ticks the tree. Saving
 * rebuilds the string from the ticked leaves and writes it back to the account.
 */
using System;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Properties;
using System.Xml;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.SystemManager
{
    public partial class OperatorAuthForm : Form
    {

        #region 属性字段
        /// <summary>
        /// Comma-joined permission codes of the operator shown in the tree. It stays null until an
        /// account is found, and it is read by showOperatorAuth.
        /// </summary>
        private string currentSelectAuth;

        #endregion

        #region 构造
        public OperatorAuthForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 私有方法
        private void OperatorAuthForm_Load(object sender, EventArgs e)
        {
            // The order matters: loadAllOperator sets currentSelectAuth, which loadOperatorAuth
            // reads when it ticks the leaves.
            loadAllOperator();
            loadOperatorAuth();
        }

        private void loadAllOperator() 
        {

            dataGridViewOperatorList.Rows.Clear();
            foreach (var yg in EmployeeManager.Instance.getAllOperatorModel())
            {
                dataGridViewOperatorList.Rows.Add(yg.v_no, yg.v_name,yg.v_class_name);
            }
            // Seeds currentSelectAuth from whichever row the grid reports as selected after
            // filling. If no account is found for that row, the field stays unset and every leaf
            // starts unticked.
            if (dataGridViewOperatorList.SelectedRows.Count != 0)
            {
                // Cell 0 holds v_no, which is used as the account key.
                string userAccount = dataGridViewOperatorList.SelectedRows[0].Cells[0].Value.ToString();
                zenraren_xtgl_account accountModel = (zenraren_xtgl_account)LoginManager.Instance.getAccountModel(userAccount);
                if (null != accountModel)
                {
                    currentSelectAuth = accountModel.v_auth;
                }
            }

        }

        private void loadOperatorAuth() 
        {
            System.Xml.XmlDocument xmlAuthDoc = new XmlDocument();
            try
            {
                string authXml = Resources.ZENRARENAuthSetting;
                xmlAuthDoc.LoadXml(authXml);
            }
            catch
            {
            }

            if(xmlAuthDoc.DocumentElement.ChildNodes.Count > 0)
            foreach(System.Xml.XmlNode node in xmlAuthDoc.DocumentElement.ChildNodes )
            {
                // Each top-level element becomes a group node that has only a Text. Its children
                // become leaves whose Name is the Code attribute, the same token that is stored in
                // the permission string.
                var tn = new TreeNode();
                tn.Text = node.Attributes["Text"].InnerText;
                tn.Checked = false;
                foreach(System.Xml.XmlNode node2 in node.ChildNodes)
                {
                    var tn2 = new TreeNode();
                    
                    tn2.Name = node2.Attributes["Code"].InnerText;
                    tn2.Checked = false;
                    if(showOperatorAuth(tn2.Name))
                        tn2.Checked = true;
                    tn.Nodes.Add(tn2);
                    tn2.Text = node2.Attributes["Text"].InnerText;
                    
                }
                
                this.treeViewAuthList.Nodes.Add(tn);
            }
            this.treeViewAuthList.ExpandAll();
        }

        /// <summary>
        /// Example: with currentSelectAuth "MainForm,A1,B2," the split gives MainForm, A1, B2 and
        /// an empty entry. A key of "A1" returns true, and "A" returns false.
        /// </summary>
        private bool showOperatorAuth(string authKey) 
        {   
            bool showFlag = false;
            if (string.IsNullOrEmpty(authKey))
            {
                return false;
            }
            if (string.IsNullOrEmpty(currentSelectAuth))
            {
                return false;
            }
            // Membership is an exact match against the codes in the comma-joined string.
            if (Array.IndexOf(currentSelectAuth.Split(','), authKey) == -1)
            {
                return false;
            }
            showFlag = true;
            return showFlag;
        }

        private void buttonXSave_Click(object sender, EventArgs e)
        {
            if (dataGridViewOperatorList.SelectedRows.Count == 0)
            {
                MessageBoxFunction.showInfoMessageBox("请选择操作员");
                return;
            }
            string userAccount = dataGridViewOperatorList.SelectedRows[0].Cells[0].Value.ToString();
            zenraren_xtgl_account accountModel = (zenraren_xtgl_account)LoginManager.Instance.getAccountModel(userAccount);
            if (null == accountModel)
            {
                return;
            }

            // "MainForm," always leads the string, and each ticked leaf appends its Name and a
            // comma. For example, ticked leaves A1 and B2 give "MainForm,A1,B2,". The state of the
            // group checkboxes is not stored.
            string authString = ("MainForm,");
            foreach (TreeNode tn in treeViewAuthList.Nodes)
            {
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    if (tn2.Checked)
                        authString = authString + tn2.Name + ",";
                }
            }
            accountModel.v_auth = authString;
            LoginManager.Instance.accountUpdate(accountModel);
            MessageBoxFunction.showInfoMessageBox("保存成功");
           
        }

        private void treeViewAuthList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Ticking or unticking a group copies its state to each child. Each child raises
            // AfterCheck in turn, finds no children and returns. Leaves never update their parent.
            if (e.Node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in e.Node.Nodes)
                {
                    tn.Checked = e.Node.Checked;
                }
                return;
            }
        }

        private void dataGridViewOperatorList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked row: under Mono the selection moves to it only after this event.
            if (e.RowIndex < 0)
            {
                return;
            }
            string userAccount = dataGridViewOperatorList.Rows[e.RowIndex].Cells[0].Value.ToString();

            zenraren_xtgl_account accountModel = (zenraren_xtgl_account)LoginManager.Instance.getAccountModel(userAccount);
            if (null == accountModel)
            {
                return;
            }
            // The tree is re-ticked only when an account is found. Otherwise it keeps showing the
            // previous operator.
            this.currentSelectAuth = accountModel.v_auth;
            foreach (TreeNode tn in treeViewAuthList.Nodes)
            {
                tn.Checked = false;
                // Group nodes have no Name, so this check is false. A group ends up ticked only if
                // one of its leaves matches.
                if (showOperatorAuth(tn.Name))
                {
                    tn.Checked = true;
                }
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    if (showOperatorAuth(tn2.Name))
                    {
                        tn.Checked = true;
                    }
                }
                // This pass must come last. Ticking the group fires AfterCheck, which ticks every
                // leaf, and this loop then sets each leaf back to its own match.
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    tn2.Checked = showOperatorAuth(tn2.Name);
                }

            }
        }
        #endregion
    }
}
