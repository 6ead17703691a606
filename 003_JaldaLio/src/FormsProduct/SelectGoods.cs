/*
 * Fills a read-only grid from the GoodsList table when the form loads, then reports the chosen
 * row's goods code through SelectGoodsSelected and closes the form. GoodsList must be assigned
 * before the form loads, because LoadGoods reads it at that point. A click on cell content, a
 * double click, or Return with exactly one row selected all lead to SelectRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsProduct
{
    public class SelectGoods : KeyShortcutForm
    {
        /// <summary>
        /// Each row must have ID, GoodsCode, Name, NameCode, ClassID and Price columns. ClassID
        /// must parse as an int and Price as a decimal, or LoadGoods throws.
        /// </summary>
        public System.Data.DataTable GoodsList;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.DataGridView dataGridViewGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
        private System.Windows.Forms.Label label1;

        public SelectGoods()
        {
            InitializeComponent();
        }

        public event SelectGoodsSelectedHandler SelectGoodsSelected;

        private void LoadGoods()
        {
            // Clearing first keeps a repeated load from duplicating rows.
            this.dataGridViewGoods.Rows.Clear();
            foreach (DataRow dataRow in this.GoodsList.Rows)
            {
                // Values are added by position, so their order must match the column order set in
                // InitializeComponent. Price is already text here, for example 12.5 becomes
                // "12.50".
                this.dataGridViewGoods.Rows.Add(new object[]
                {
                    dataRow["ID"].ToString(),
                    dataRow["GoodsCode"].ToString(),
                    dataRow["Name"].ToString(),
                    dataRow["NameCode"].ToString(),
                    Program.GoodsLevelToName(int.Parse(dataRow["ClassID"].ToString())),
                    decimal.Parse(dataRow["Price"].ToString()).ToString("0.00")
                });
            }
        }

        private void SelectGoods_Load(object sender, EventArgs e)
        {
            this.LoadGoods();
        }

        private void SelectRow(DataGridViewRow row)
        {
            // The cell is looked up by column name, so renaming Column_GoodsCode breaks selection.
            string code = row.Cells["Column_GoodsCode"].Value.ToString();
            if (this.SelectGoodsSelected != null)
            {
                this.SelectGoodsSelected(code);
            }
            // The form closes even when no handler is attached.
            this.Close();
        }

        private void dataGridViewGoods_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the column header was clicked, so nothing is selected.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow dataGridViewRow = this.dataGridViewGoods.Rows[e.RowIndex];
            this.SelectRow(dataGridViewRow);
        }

        private void dataGridViewGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return does nothing unless exactly one full row is selected.
                if (this.dataGridViewGoods.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow dataGridViewRow = this.dataGridViewGoods.SelectedRows[0];
                this.SelectRow(dataGridViewRow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CellContentClick and CellDoubleClick share one handler, so a single click on cell
        /// content already makes the selection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewGoods = new System.Windows.Forms.DataGridView();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewGoods).BeginInit();
            base.SuspendLayout();
            this.panelEx11.CanvasColor = SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)8;
            this.panelEx11.Controls.Add(this.label1);
            this.panelEx11.Controls.Add(this.dataGridViewGoods);
            this.panelEx11.DisabledBackColor = Color.Empty;
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panelEx11.Location = new Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new Size(538, 340);
            this.panelEx11.Style.Alignment = StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.BackColor2.Color = Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
            this.panelEx11.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 20;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(139, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(259, 25);
            this.label1.TabIndex = 93;
            this.label1.Text = "选中商品后鼠标双击即可选择";
            this.dataGridViewGoods.AllowUserToAddRows = false;
            this.dataGridViewGoods.AllowUserToDeleteRows = false;
            this.dataGridViewGoods.BackgroundColor = Color.White;
            this.dataGridViewGoods.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridViewGoods.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGoods.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column_ID,
                this.Column_GoodsCode,
                this.Column_Name,
                this.Column1,
                this.Column2,
                this.Column_Price
            });
            this.dataGridViewGoods.Location = new Point(9, 44);
            this.dataGridViewGoods.Margin = new Padding(0);
            this.dataGridViewGoods.Name = "dataGridViewGoods";
            this.dataGridViewGoods.ReadOnly = true;
            this.dataGridViewGoods.RowHeadersWidth = 20;
            this.dataGridViewGoods.RowTemplate.Height = 23;
            this.dataGridViewGoods.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGoods.Size = new Size(520, 287);
            this.dataGridViewGoods.TabIndex = 91;
            this.dataGridViewGoods.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewGoods_CellContentClick);
            this.dataGridViewGoods.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewGoods_CellContentClick);
            this.dataGridViewGoods.KeyDown += new KeyEventHandler(this.dataGridViewGoods_KeyDown);
            this.Column_ID.DataPropertyName = "ID";
            this.Column_ID.HeaderText = "编号";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            this.Column_GoodsCode.DataPropertyName = "GoodsCode";
            this.Column_GoodsCode.HeaderText = "编码";
            this.Column_GoodsCode.Name = "Column_GoodsCode";
            this.Column_GoodsCode.ReadOnly = true;
            this.Column_GoodsCode.Width = 80;
            this.Column_Name.DataPropertyName = "Name";
            this.Column_Name.HeaderText = "产品名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column1.HeaderText = "简码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            this.Column2.HeaderText = "类别";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column_Price.DataPropertyName = "Price";
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle.Format = "0.00";
            dataGridViewCellStyle.Padding = new Padding(0, 0, 13, 0);
            this.Column_Price.DefaultCellStyle = dataGridViewCellStyle;
            this.Column_Price.HeaderText = "售价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            this.Column_Price.Width = 90;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(538, 340);
            base.Controls.Add(this.panelEx11);
            base.Name = "SelectGoods";
            base.Text = "选择商品";
            base.Load += new EventHandler(this.SelectGoods_Load);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewGoods).EndInit();
            base.ResumeLayout(false);
        }
    }
}
