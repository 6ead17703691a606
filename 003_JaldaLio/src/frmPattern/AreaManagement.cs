/*
 * A Windows Forms screen that lists areas page by page in a grid and loads a row into the edit
 * panel when it is double-clicked. On load, one area class list fills both category combo boxes,
 * then a simulated first-page click shows the first page. Each navigation path (the page links,
 * the page-number jump and the select button) runs the same two steps in order.
 * SortDGRowHeaderText fetches the current page into areaTable and recomputes the page count, then
 * BindArea copies areaTable into the grid. Each grid row keeps its area class id in Tag, which the
 * double-click handler uses to reselect the category combo.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.FormsMember;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.frmPattern

{
    public partial class AreaManagement : KeyShortcutForm
    {

        #region Files
        /// <summary>
        /// Id of the row last double-clicked, parsed from its colId cell.
        /// </summary>
        private int areaId;
        /// <summary>
        /// One-based current page; the query receives PageIndex - 1.
        /// </summary>
        private int PageIndex;
        /// <summary>
        /// Total page count, recomputed after each successful fetch and used to bound the next-page
        /// and jump checks.
        /// </summary>
        private int PageNumbers = 0;
        /// <summary>
        /// Rows per page; it is the divisor in the page-count math, so it must be positive before
        /// any page is fetched.
        /// </summary>
        private int PageRowCount;
        /// <summary>
        /// Total matching records, written by the page query through its ref argument.
        /// </summary>
        private int RecordCount;
        /// <summary>
        /// Current page of rows; SortDGRowHeaderText writes it and BindArea reads it, so they must
        /// run in that order.
        /// </summary>
        private DataTable areaTable;
        /// <summary>
        /// Category filter passed to the page query.
        /// </summary>
        private int selectAreaClassId;
        #endregion

        #region Controls
        private IContainer components;
        private PanelEx panelEx1;
        private ZenrarenButtonEx buttonX1;
        private ZenrarenButtonEx btnSelect;
        private Panel panel1;
        private ZenrarenTextBoxEx txt_Rent;
        private Label label4;
        private LinkLabel lnkSelect;
        private ZenrarenTextBoxEx txtPage;
        private Label lblPage;
        private LinkLabel lnkLastPage;
        private LinkLabel lnkNextPage;
        private LinkLabel lnkPreviousPage;
        private LinkLabel lnkFristPage;
        private CheckBox chkIsInitAreaClass;
        private CheckBox chkIsInitCode;
        private RadioButton rbtnExistRent;
        private RadioButton rbtnNoExistRent;
        private ComboBox cboSelectAreaClass;
        private CheckBox chkIsClose;
        private Label label3;
        private GroupBox groupBox1;
        private Label lblDesc3;
        private Label lblDesc2;
        private Label lblDesc1;
        private DataGridView dgvAreas;
        private ZenrarenTextBoxEx txtCode;
        private Label label1;
        private ComboBox cboAreaClass;
        private Label label2;
        private ZenrarenButtonEx btnSubmit;
        private ZenrarenButtonEx btnBatchAdd;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem tsmtDelete;
        private ToolStripMenuItem tsmiDeleteInAreaClass;
        private ZenrarenTextBoxEx txtAreaName;
        private Label label5;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colAreaName;
        private DataGridViewTextBoxColumn colAreaClass;
        private DataGridViewTextBoxColumn AreaName;
        private DataGridViewTextBoxColumn AreaStatus;
        private DataGridViewTextBoxColumn IsExistRent;
        private DataGridViewTextBoxColumn AreaRent;
        #endregion

        #region Events

        /// <summary>
        /// 触发事件
        /// </summary>
        public event EventHandler AddButtonClick;//添加事件


        private void zenrarenButtonEx2_Click(object sender, EventArgs e)
        {

        }


        #endregion

        #region Methods

        /// <summary>
        /// 绑定场地类别
        /// </summary>
        public void BindAreaClass(List<ModelAreaClass> areaClassList)
        {
            // Clearing first and adding the -1 placeholder at index 0 leaves a valid default
            // selection, even for an empty list.
            cboAreaClass.Items.Clear();
            ComplexItemModel tot = new ComplexItemModel("请选择场地", -1);
            cboAreaClass.Items.Add(tot);
            cboAreaClass.SelectedIndex = 0;

            // An empty list leaves only the placeholder; a null list would throw on Count.
            if (areaClassList.Count == 0)
            {
                return;
            }
            foreach (ModelAreaClass item in areaClassList)
            {
                ComplexItemModel ot = new ComplexItemModel(item.AreaName, item.Id);
                ot.Tag = ot;
                cboAreaClass.Items.Add(ot);
            }

        }
        /// <summary>
        /// 绑定搜索场地类别
        /// </summary>
        public void BindSelectClass(List<ModelAreaClass> areaClassList)
        {
            // Same pattern as BindAreaClass, with a placeholder entry whose text offers every
            // category and whose value is -1.
            cboSelectAreaClass.Items.Clear();
            ComplexItemModel tot = new ComplexItemModel("选择全部", -1);
            cboSelectAreaClass.Items.Add(tot);
            cboSelectAreaClass.SelectedIndex = 0;

            if (areaClassList.Count == 0)
            {
                return;
            }
            foreach (ModelAreaClass item in areaClassList)
            {
                ComplexItemModel ot = new ComplexItemModel(item.AreaName, item.Id);
                ot.Tag = ot;
                cboSelectAreaClass.Items.Add(ot);
            }
        }

        #endregion

        #region AreaClass
        private void AreaManagement_Load(object sender, EventArgs e)
        {
            txtCode.Select();
            #region 绑定编码
            List<ModelAreaClass> areaClassList;
            // DisplayMember and ValueMember name properties of the ComplexItemModel items added by
            // the bind methods.
            cboAreaClass.ValueMember = "valueMember";
            cboAreaClass.DisplayMember = "displayMember";
            cboSelectAreaClass.ValueMember = "valueMember";
            cboSelectAreaClass.DisplayMember = "displayMember";
            // One fetch serves both combos, so they list the same categories.
            areaClassList = new AreaClass().GetAreaClassList();
            BindAreaClass(areaClassList);
            BindSelectClass(areaClassList);
            #endregion
            #region 绑定场地
            // Passes the first-page link as sender with null args; only the sender's Tag is read,
            // so that Tag must hold "FristPage".
            this.lnkFristPage_LinkClicked(this.lnkFristPage, null);
            #endregion
        }

        #endregion

        #region Methods

        private void lnkFristPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string flag = null;
            // The clicked link's Tag picks the action and must not be null; an unmatched Tag
            // leaves PageIndex unchanged and just reloads it.
            switch ((flag = (((LinkLabel)sender).Tag.ToString())))
            {
                case "FristPage":
                    {
                        this.PageIndex = 1;
                        break;
                    }
                case "NextPage":
                    {
                        // PageNumbers comes from the previous fetch; with PageIndex 3 of 3, the
                        // message shows and nothing is fetched.
                        if (this.PageIndex >= this.PageNumbers)
                        {
                            MessageBox.Show("已是最后一页", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        PageIndex++;
                        break;
                    }
                case "PreviousPage":
                    {
                        if (this.PageIndex <= 1)
                        {
                            MessageBox.Show("已是第一页", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        PageIndex--;
                        break;
                    }
                case "LastPage":
                    {
                        // When the last fetch found no records, PageNumbers is 0, so PageIndex
                        // becomes 0 here.
                        this.PageIndex = this.PageNumbers;
                        break;
                    }
            }
            //计算总共的页数
            this.SortDGRowHeaderText();
            //绑定数据
            this.BindArea();
        }

        #region  BindArea

        public void BindArea()
        {
            int rowIndex;
            //然后清空数据表重新添加数据
            dgvAreas.Rows.Clear();
            // The grid is rebuilt one row per areaTable row.
            foreach (DataRow dr in areaTable.Rows)
            {
                rowIndex = dgvAreas.Rows.Add();
                DataGridViewRow dgvr = dgvAreas.Rows[rowIndex];
                dgvr.Cells["colId"].Value = dr["ID"].ToString();
                // Column names differ from their contents: colAreaName holds AreaCode,
                // colAreaClass holds AreaName and the AreaName column holds ZoneName. The
                // double-click handler reads these same cells back.
                dgvr.Cells["colAreaName"].Value = dr["AreaCode"].ToString();
                dgvr.Cells["colAreaClass"].Value = dr["AreaName"].ToString();
                // AreaStatus has to be a key of PaymentType.dictionaryAreaStatus, and AreaRent has to
                // parse as a number, or the row fails to bind.
                dgvr.Cells["AreaStatus"].Value = PaymentType.dictionaryAreaStatus[Convert.ToInt32(dr["AreaStatus"].ToString())];
                // Only the string "1" maps to "有"; the double-click handler compares against that
                // same text to set the radio buttons.
                dgvr.Cells["IsExistRent"].Value = dr["IsExistRent"].ToString().Equals("1") ? "有" : "无";
                // Rent is shown with two decimals, so 12.5 displays as "12.50", which is the text
                // copied into txt_Rent on double-click.
                dgvr.Cells["AreaRent"].Value = Convert.ToDouble(dr["AreaRent"].ToString()).ToString("0.00");
                dgvr.Cells["AreaName"].Value = dr["ZoneName"].ToString();
                // The class id in Tag is matched against combo item values on double-click.
                dgvr.Tag = dr["areaClassId"].ToString();
            }
        }
        /// <summary>
        /// 查询当前页数据并计算总页数
        /// </summary>
        private void SortDGRowHeaderText()
        {
            #region 计算一共多个页数
            // Reset before the ref call so a query that leaves it untouched yields zero pages.
            this.RecordCount = 0;
            areaTable = new Area().GetAreaTablePage(this.selectAreaClassId, this.PageRowCount, this.PageIndex - 1, ref this.RecordCount);
            if (areaTable != null)
            {
                // Ceiling division: 45 records at 20 per page gives 2, remainder 5 raises it to 3,
                // shown as "/3".
                this.PageNumbers = this.RecordCount / this.PageRowCount;
                if (((this.RecordCount % this.PageRowCount) != 0))
                {
                    this.PageNumbers++;
                }
                txtPage.Text = this.PageIndex.ToString();
                // With no records the label still reads "/1".
                if (this.PageNumbers == 0)
                {
                    lblPage.Text = "/1";
                }
                else
                {
                    lblPage.Text = "/" + PageNumbers;
                }
            }
            else
            {
                // On a null table, the page count and labels keep the values from the previous
                // fetch.
                return;
            }
            #endregion
        }


        /// <summary>
        /// 查询按钮点击
        /// </summary>
        private void lnkSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int index;
            // Unparsable text leaves index at 0, which the second check rejects.
            int.TryParse(txtPage.Text.Trim(), out index);
            #region 跳转页数判断
            // Compared with PageNumbers from the last fetch: with 3 pages, entering 5 is rejected
            // and the box is reset to the current page. With 0 pages, every positive entry is
            // rejected.
            if (this.PageNumbers < index)
            {
                MessageBox.Show("查询的页数不能超过总页数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPage.Text = PageIndex.ToString();
                return;
            }
            if (index <= 0)
            {
                MessageBox.Show("查询的页数不能小于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPage.Text = PageIndex.ToString();
                return;
            }
            else
            {
                PageIndex = index;
            }
            #endregion

            //计算总共的页数
            this.SortDGRowHeaderText();
            //绑定数据
            this.BindArea();
        }

        #endregion
        #endregion

        #region View

        /// <summary>
        /// Reloads the current PageIndex without resetting it, so a changed filter is applied to
        /// the same page number.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            #region 计算页数和绑定
            //计算总共的页数
            this.SortDGRowHeaderText();
            //绑定数据
            this.BindArea();
            #endregion
        }



        /// <summary>
        /// 双击查看房间信息
        /// </summary>
        private void dgvAreas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row.
            if (e.RowIndex != -1)
            {
                DataGridViewRow dgvr = dgvAreas.Rows[e.RowIndex];
                if (dgvr == null)
                {
                    return;
                }
                areaId = Convert.ToInt32(dgvr.Cells["colId"].Value.ToString());
                // Matches the "有" text BindArea wrote, not the raw "1".
                if (dgvr.Cells["IsExistRent"].Value.ToString().Equals("有"))
                {
                    rbtnExistRent.Checked = true;
                }
                else
                {
                    rbtnNoExistRent.Checked = true;
                }
                txtCode.Text = dgvr.Cells["colAreaName"].Value.ToString();
                txtAreaName.Text = dgvr.Cells["AreaName"].Value.ToString();
                txt_Rent.Text = dgvr.Cells["AreaRent"].Value.ToString();
                // Switches the submit button to its save caption while a row is loaded.
                btnSubmit.Text = "保 存";
                // The first item whose value equals the row's Tag is selected; if none matches,
                // the combo keeps its current selection.
                foreach (ComplexItemModel item in cboAreaClass.Items)
                {
                    if ((int)item.ValueMember == Convert.ToInt32(dgvr.Tag.ToString()))
                    {
                        cboAreaClass.SelectedItem = item;
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// 选中行
        /// </summary>
        private void dgvAreas_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Point point = new Point();
            // Only right clicks on data rows select the row and open the menu; the header row is
            // ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                dgvAreas.Rows[e.RowIndex].Selected = true;
                // Show takes coordinates relative to dgvAreas, so the screen mouse position is
                // converted first.
                point = dgvAreas.PointToClient(Control.MousePosition);
                contextMenuStrip2.Show(dgvAreas, point);
            }
        }

        #endregion
    }
}
