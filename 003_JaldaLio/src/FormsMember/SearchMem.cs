/*
 * Lists members found by one search text in a grid and passes the picked member to a subscriber.
 * LoadMembers fills the grid when the form loads, when 查询 is clicked and when Enter is pressed in
 * the text box. A double click on a data row, or Enter in the grid, goes to SelectCurrent, which
 * looks the member up again by CardID, raises SearchMemSelected and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员搜索: a pop-up list of members matching a card number, name or mobile; the member picked
    /// (double click or Enter) is sent with SearchMemSelected and the window closes.
    /// </summary>
    public class SearchMem : Form
    {
        private TextBox txtKey;
        private Button btnFind;
        private DataGridView dgvMember;

        /// <summary>
        /// 会员选中
        /// </summary>
        public event SearchMemSelectedHandler SearchMemSelected;

        public SearchMem()
        {
            InitializeComponent();
            // Searching on Load fills the grid before anything is typed, with an empty key.
            this.Load += delegate { LoadMembers(); };
        }

        private void InitializeComponent()
        {
            this.txtKey = new TextBox();
            this.btnFind = new Button();
            this.dgvMember = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dgvMember).BeginInit();
            this.SuspendLayout();
            this.txtKey.Location = new Point(8, 8);
            this.txtKey.Size = new Size(330, 21);
            this.txtKey.KeyDown += new KeyEventHandler(this.txtKey_KeyDown);
            this.btnFind.Location = new Point(344, 6);
            this.btnFind.Size = new Size(75, 25);
            this.btnFind.Text = "查询";
            this.btnFind.Click += delegate { LoadMembers(); };
            this.dgvMember.Location = new Point(8, 38);
            this.dgvMember.Size = new Size(500, 240);
            this.dgvMember.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMember.ReadOnly = true;
            this.dgvMember.AllowUserToAddRows = false;
            this.dgvMember.AllowUserToDeleteRows = false;
            this.dgvMember.RowHeadersVisible = false;
            this.dgvMember.MultiSelect = false;
            this.dgvMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMember.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMember.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMember_CellDoubleClick);
            this.dgvMember.KeyDown += new KeyEventHandler(this.dgvMember_KeyDown);
            this.ClientSize = new Size(516, 286);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.dgvMember);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "SearchMem";
            this.Text = "会员搜索";
            ((System.ComponentModel.ISupportInitialize)this.dgvMember).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void LoadMembers()
        {
            string key = txtKey.Text.Trim();
            // The same trimmed text is passed for all three GetList arguments.
            DataSet ds = new MemCard().GetList(key, key, key);
            // A null DataSet, or one with no tables, empties the grid.
            dgvMember.DataSource = (ds != null && ds.Tables.Count > 0) ? ds.Tables[0] : null;
        }

        private void SelectCurrent()
        {
            if (dgvMember.CurrentRow == null)
            {
                return;
            }
            DataRowView row = dgvMember.CurrentRow.DataBoundItem as DataRowView;
            if (row == null)
            {
                return;
            }
            // The grid row only supplies CardID, and the model that is sent comes from a fresh
            // lookup. If any step yields null, the form stays open and nothing is raised.
            ModelMemCard model = new MemCard().GetMemCardInfo(Convert.ToString(row["CardID"]));
            if (model == null)
            {
                return;
            }
            if (SearchMemSelected != null)
            {
                SearchMemSelected(model);
            }
            this.Close();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LoadMembers();
            }
        }

        private void dgvMember_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column header double click, which must not pick a member.
            if (e.RowIndex >= 0)
            {
                SelectCurrent();
            }
        }

        private void dgvMember_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelectCurrent();
            }
        }
    }
}
