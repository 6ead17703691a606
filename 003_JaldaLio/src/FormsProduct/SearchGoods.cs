/*
 * Fills a grid with goods matching the search text and hands the chosen row's full model to the
 * subscriber. ShowGoods is the single refresh path, called at load and on every text change. It
 * either requeries with a LIKE pattern, or reuses goodsTable (read once with an empty pattern) and
 * narrows it through the DataView RowFilter. Double-click, Enter in the grid, or Enter in the box
 * when exactly one row remains all go through SelectRow. SelectRow reads the hidden ID column,
 * reloads that goods by ID, raises the event and closes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 查找商品: type a code, name or short code, pick a row; SearchGoodsSelected gets the goods
    /// and the window closes. isChooseCombo 1 lists combos only (GoodsType 3), 0 every goods.
    /// AllowQueryDB asks the database on every change of the text; otherwise the list read at
    /// load is filtered in place.
    /// </summary>
    public class SearchGoods : KeyShortcutForm
    {
        public int isChooseCombo = 0;
        public bool AllowQueryDB = false;
        /// <summary>
        /// Stays null until the first ShowGoods. In filter mode it is never reloaded, so goods
        /// saved while the window is open do not appear.
        /// </summary>
        private DataTable goodsTable;
        private TextBox textBox_Search;
        private DataGridView dataGridViewGoods;
        private Label label1;

        public event SearchGoodsSelectedHandler SearchGoodsSelected;

        public SearchGoods()
        {
            InitializeComponent();
        }

        private DataTable QueryGoods(string text)
        {
            string sql = "select ID,GoodsCode,[Name],NameCode,Price,[Number] from hy_sp_t where "
                + (this.isChooseCombo == 1 ? "GoodsType=3 and " : "")
                + "(GoodsCode like @GoodsCode or [Name] like @Name or NameCode like @NameCode) order by GoodsCode";
            // The same "%text%" pattern goes into all three parameters; OleDb binds by position,
            // so their order must match the placeholders.
            string pattern = "%" + text + "%";
            return DbHelperOleDb.Query(sql, new OleDbParameter("@GoodsCode", pattern), new OleDbParameter("@Name", pattern), new OleDbParameter("@NameCode", pattern)).Tables[0];
        }

        private void ShowGoods()
        {
            string text = this.textBox_Search.Text.Trim();
            if (this.AllowQueryDB || this.goodsTable == null)
            {
                // In filter mode the table is read with an empty text, giving the pattern "%%",
                // which matches every row of the chosen goods type.
                this.goodsTable = this.QueryGoods(this.AllowQueryDB ? text : "");
            }
            DataView view = this.goodsTable.DefaultView;
            // Escapes the text for RowFilter: quotes are doubled, and '[', '%' and '*' are wrapped
            // in brackets to match literally, so "a%b" becomes "a[%]b".
            view.RowFilter = this.AllowQueryDB || text == "" ? "" : string.Format("GoodsCode like '%{0}%' or Name like '%{0}%' or NameCode like '%{0}%'", text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"));
            this.dataGridViewGoods.DataSource = view;
        }

        private void SelectRow(DataGridViewRow row)
        {
            if (row == null) return;
            // Column_ID is invisible but still bound to ID, so it carries the key for the reload.
            int id = Convert.ToInt32(row.Cells["Column_ID"].Value);
            if (this.SearchGoodsSelected != null)
            {
                this.SearchGoodsSelected(new Goods().GetModel(id));
            }
            this.Close();
        }

        private void SearchGoods_Load(object sender, EventArgs e)
        {
            this.ShowGoods();
            this.textBox_Search.Focus();
        }

        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            this.ShowGoods();
        }

        private void textBox_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && this.dataGridViewGoods.Rows.Count > 0)
            {
                this.dataGridViewGoods.Focus();
            }
            else if (e.KeyCode == Keys.Return && this.dataGridViewGoods.Rows.Count == 1)
            {
                // Enter picks a row on its own only when one row is left; with more rows the user
                // presses Down to move into the grid.
                this.SelectRow(this.dataGridViewGoods.Rows[0]);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dataGridViewGoods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) this.SelectRow(this.dataGridViewGoods.Rows[e.RowIndex]);
        }

        private void dataGridViewGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.SelectRow(this.dataGridViewGoods.CurrentRow);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox_Search = new TextBox();
            this.dataGridViewGoods = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewGoods).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Text = "编码/名称/简码:";
            this.textBox_Search.Location = new Point(110, 9);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new Size(300, 21);
            this.textBox_Search.TabIndex = 0;
            this.textBox_Search.TextChanged += new EventHandler(this.textBox_Search_TextChanged);
            this.textBox_Search.KeyDown += new KeyEventHandler(this.textBox_Search_KeyDown);
            this.dataGridViewGoods.AllowUserToAddRows = false;
            this.dataGridViewGoods.AllowUserToDeleteRows = false;
            this.dataGridViewGoods.AutoGenerateColumns = false;
            this.dataGridViewGoods.BackgroundColor = Color.White;
            this.dataGridViewGoods.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "Column_ID", DataPropertyName = "ID", Visible = false },
                new DataGridViewTextBoxColumn { Name = "Column_GoodsCode", DataPropertyName = "GoodsCode", HeaderText = "编码", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "Column_Name", DataPropertyName = "Name", HeaderText = "产品名称", Width = 160 },
                new DataGridViewTextBoxColumn { Name = "Column_NameCode", DataPropertyName = "NameCode", HeaderText = "简码", Width = 70 },
                new DataGridViewTextBoxColumn { Name = "Column_Price", DataPropertyName = "Price", HeaderText = "售价", Width = 70, DefaultCellStyle = new DataGridViewCellStyle { Format = "0.00" } },
                new DataGridViewTextBoxColumn { Name = "Column_Number", DataPropertyName = "Number", HeaderText = "库存", Width = 60 }
            });
            this.dataGridViewGoods.Location = new Point(9, 38);
            this.dataGridViewGoods.MultiSelect = false;
            this.dataGridViewGoods.Name = "dataGridViewGoods";
            this.dataGridViewGoods.ReadOnly = true;
            this.dataGridViewGoods.RowHeadersWidth = 20;
            this.dataGridViewGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGoods.Size = new Size(520, 290);
            this.dataGridViewGoods.TabIndex = 1;
            this.dataGridViewGoods.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewGoods_CellDoubleClick);
            this.dataGridViewGoods.KeyDown += new KeyEventHandler(this.dataGridViewGoods_KeyDown);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(538, 336);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBox_Search);
            base.Controls.Add(this.dataGridViewGoods);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SearchGoods";
            base.StartPosition = FormStartPosition.Manual;
            base.Text = "查找商品";
            base.Load += new EventHandler(this.SearchGoods_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewGoods).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
