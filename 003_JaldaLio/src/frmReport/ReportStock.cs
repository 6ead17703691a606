/*
 * Purchase statistics form with three tabs: purchase orders, supplier returns, and a per-goods
 * summary. Each tab builds a SQL-style filter string from its own date pickers, supplier combo and
 * text boxes, stores it in a field, and passes it to the business-layer query that fills a grid.
 * The print handlers rebuild the same filter and hand the query result to a FastReport template.
 * ReportStock_Load must run first: it sets the date defaults, loads the class table into the class
 * combo's Tag, fills the supplier combos, and shows the first purchase list.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using FastReport;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.frmReport
{
    /// <summary>
    /// 进货统计
    /// </summary>
    public partial class ReportStock : KeyShortcutForm
    {
        /// <summary>进货、退货、汇总的查询条件</summary>
        private string addWhere;
        /// <summary>
        /// Built by GetReturnWhere; both the return grid and the return list report read it right
        /// after it is rebuilt.
        /// </summary>
        private string returnWhere;
        /// <summary>
        /// Built by GetTotalWhere. It filters detail lines by column names with no table prefix,
        /// unlike the other two.
        /// </summary>
        private string totalWhere;
        /// <summary>商品类别</summary>
        private DataTable goodsClassTable;

        /// <summary>
        /// Only the designer controls are built here. Combos, date defaults and the first query
        /// wait for ReportStock_Load.
        /// </summary>
        public ReportStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 供应商和类别下拉框, 退出按钮
        /// </summary>
        private void InitForm()
        {
            // Each of the three supplier combos gets its own fresh copy of the list, so supplier
            // GetList runs once per combo. Clear keeps a repeated call from doubling the items.
            foreach (ComboBox combo in new ComboBox[] { this.cbxAddSupplier, this.cbxReturnSupplier, this.cbx_Supplier })
            {
                combo.Items.Clear();
                // The value "0" is the sentinel that SupplierWhere turns into no supplier filter.
                combo.Items.Add(new DictionaryEntry("所有供应商", "0"));
                foreach (DataRow row in new Supplier().GetList().Tables[0].Rows)
                {
                    combo.Items.Add(new DictionaryEntry(row["SupplierName"].ToString(), row["ID"].ToString()));
                }
                // Items are DictionaryEntry structs, so "Key" shows the name and "Value" holds the
                // ID that SupplierWhere reads back.
                combo.DisplayMember = "Key";
                combo.ValueMember = "Value";
                combo.SelectedIndex = 0;
            }
            this.cbx_GoodsClass.DisplayMember = "ClassName";
            this.cbx_GoodsClass.ValueMember = "ID";
            // These handlers are added on every call, so InitForm should run only once, from Load.
            this.buttonX1.Click += delegate { this.Close(); };
            this.zenrarenButtonEx3.Click += delegate { this.Close(); };
            this.zenrarenButtonEx6.Click += delegate { this.Close(); };
        }

        /// <summary>
        /// 日期区间: the end day counts whole; an unticked end leaves that side open.
        /// </summary>
        private static string PeriodWhere(string column, DateTimePicker start, DateTimePicker end)
        {
            // Each clause starts with " and ", so the caller must supply a leading condition such
            // as the OrderType test or "1=1".
            string where = "";
            // Checked is the picker's check box, turned on in Load. A cleared start leaves that
            // side open.
            if (start.Checked)
            {
                where += " and " + column + ">=#" + start.Value.ToString("yyyy-MM-dd") + "#";
            }
            // The end is exclusive at midnight of the next day. With end day D the clause is
            // "<#D+1#", so an order made late on D still matches.
            if (end.Checked)
            {
                where += " and " + column + "<#" + end.Value.Date.AddDays(1).ToString("yyyy-MM-dd") + "#";
            }
            return where;
        }

        private static string SupplierWhere(string column, ComboBox supplier)
        {
            // The DictionaryEntry cast only works on combos filled by InitForm. With no selection,
            // or the "0" entry, id is 0. A chosen ID of 7 gives " and SupplierID=7".
            int id = supplier.SelectedItem == null ? 0 : int.Parse(((DictionaryEntry)supplier.SelectedItem).Value.ToString());
            return id == 0 ? "" : " and " + column + "=" + id;
        }

        private static string LikeWhere(string column, string text)
        {
            // Blank or all-space text adds nothing. Single quotes are doubled so they cannot end
            // the literal, so " O'B " becomes "like '%O''B%'".
            return text.Trim() == "" ? "" : " and " + column + " like '%" + text.Trim().Replace("'", "''") + "%'";
        }

        private void GetAddWhere()
        {
            // OrderType=0 keeps purchase orders only. GetReturnWhere uses OrderType=1 on the same
            // table, so only the two filters tell the tabs apart.
            this.addWhere = "hy_cg_sp_t.OrderType=0" + PeriodWhere("hy_cg_sp_t.CreateTime", this.dtpAddStart, this.dtpAddEnd)
                + SupplierWhere("hy_cg_sp_t.SupplierID", this.cbxAddSupplier) + LikeWhere("hy_cg_sp_t.OrderCode", this.txtAddCode.Text);
        }

        private void GetReturnWhere()
        {
            this.returnWhere = "hy_cg_sp_t.OrderType=1" + PeriodWhere("hy_cg_sp_t.CreateTime", this.dtpReturnStart, this.dtpReturnEnd)
                + SupplierWhere("hy_cg_sp_t.SupplierID", this.cbxReturnSupplier) + LikeWhere("hy_cg_sp_t.OrderCode", this.txtReturnCode.Text);
        }

        /// <summary>
        /// 汇总条件 over the purchase lines: the chosen class takes its sub-classes with it.
        /// </summary>
        private void GetTotalWhere()
        {
            // "1=1" lets every optional clause below start with " and", even when no other filter
            // applies.
            this.totalWhere = "1=1" + PeriodWhere("CreateTime", this.dtp_Start, this.dtp_End) + SupplierWhere("SupplierID", this.cbx_Supplier)
                + LikeWhere("OrderCode", this.txtOrder.Text);
            // Load sets SelectedIndex to 0, so a class filter is usually present here. The list
            // only shows every class when the combo has no selected value.
            if (this.cbx_GoodsClass.SelectedValue != null)
            {
                // Parsing and re-printing the ID makes sure only digits go into the IN list.
                string classId = int.Parse(this.cbx_GoodsClass.SelectedValue.ToString()).ToString();
                // The class table kept in Tag is passed with a new StringBuilder. The returned
                // text is taken as a comma-separated list of descendant IDs.
                string children = Program.GetChildClassListStr((DataTable)this.cbx_GoodsClass.Tag, classId, new StringBuilder());
                // Class 3 with children "5,8" gives "ClassID in (3,5,8)". With no children it
                // gives "ClassID in (3)".
                this.totalWhere += " and ClassID in (" + classId + (children == "" ? "" : "," + children) + ")";
            }
            string goods = this.txtGoodsInfo.Text.Trim().Replace("'", "''");
            if (goods != "")
            {
                // One search term is matched against both code and name, so either match keeps the
                // line.
                this.totalWhere += " and (GoodsCode like '%" + goods + "%' or GoodsName like '%" + goods + "%')";
            }
        }

        private void GetAddList()
        {
            // The filter is rebuilt first, so the grid always reflects the current controls.
            GetAddWhere();
            this.dgv_AddOrder.Rows.Clear();
            foreach (DataRow row in new OrderGoods().GetList(this.addWhere).Tables[0].Rows)
            {
                // Cells are added by position and must match the designer's column order. The type
                // cell is fixed because addWhere already limits the list to OrderType 0.
                this.dgv_AddOrder.Rows.Add(new object[]
                {
                    row["ID"], row["OrderCode"], row["SupplierName"], row["TotalNumber"], row["TotalMoney"],
                    row["OrderState"].ToString() == "1" ? "已退货" : "正常", "采购进货", row["Remark"], row["CreateTime"]
                });
            }
        }

        /// <summary>报表模板 (.frx) in the Report folder beside the program</summary>
        private static string ReportAdd() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "StockAdd.frx"); }
        /// <summary>
        /// All templates are resolved against the application base directory, not the working
        /// directory, so they load however the program was started.
        /// </summary>
        private static string ReportAddDetail() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "StockAddDetail.frx"); }
        private static string ReportReturn() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "StockReturn.frx"); }
        private static string ReportReturnDetail() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "StockReturnDetail.frx"); }
        private static string ReportSummary() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "StockSummary.frx"); }

        /// <summary>
        /// Reloads the supplier-return grid from scratch, with the filter GetReturnWhere leaves in
        /// returnWhere, so the refresh always matches the current date and supplier controls.
        /// </summary>
        private void GetReturnList()
        {
            // This must run before the query, because returnWhere is read straight after it and would
            // otherwise still hold the previous filter.
            GetReturnWhere();
            this.dgv_ReturnOrder.Rows.Clear();
            // GetList runs before any result exists. The grid was already cleared, so a failing
            // query leaves it empty.
            IEnumerator enumerator = new OrderGoods().GetList(this.returnWhere).Tables[0].Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow current = (DataRow)enumerator.Current;
                    this.dgv_ReturnOrder.Rows.Add(new object[] 
                    { 
                        current["ID"], current["OrderCode"], current["SupplierName"], current["TotalNumber"], current["TotalMoney"], 
                        current["OrderType"].ToString() == "0" ? "采购进货" : "采购退货", current["OldOrderCode"], current["CreateTime"]
                    });
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds the per-item summary from totalWhere, showing purchased and returned quantities
        /// for each goods code in one row.
        /// </summary>
        public void BindTotalList()
        {
            GetTotalWhere();
            // The query runs before the grid is cleared, so a failing query leaves the previous
            // rows on screen.
            object obj = new OrderGoodsDetail().GetTotalList(this.totalWhere).Tables[0];
            this.dgvTotal.Rows.Clear();
            IEnumerator enumerator = ((DataTable)obj).Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow current = (DataRow)enumerator.Current;
                    this.dgvTotal.Rows.Add(new object[] 
                    { current["GoodsCode"], current["GoodsName"], current["GoodsUnit"], current["TotalNumber"], current["TotalReturnNumber"] });
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private void ReportStock_Load(object sender, EventArgs e)
        {
            this.dtpAddStart.ShowCheckBox = true;
            this.dtpAddEnd.ShowCheckBox = true;
            // Formatting to a date string and parsing it back drops the time of day, so the start
            // is midnight seven days ago.
            this.dtpAddStart.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7.0).ToString("yyyy-MM-dd"));
            this.dtpAddEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            this.dtpReturnStart.ShowCheckBox = true;
            this.dtpReturnEnd.ShowCheckBox = true;
            this.dtpReturnStart.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7.0).ToString("yyyy-MM-dd"));
            this.dtpReturnEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            this.dtp_Start.ShowCheckBox = true;
            this.dtp_End.ShowCheckBox = true;
            this.dtp_Start.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7.0).ToString("yyyy-MM-dd"));
            this.dtp_End.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            // The purchase tab is shown because only its grid is filled on load. The other tabs
            // stay empty until their query buttons are pressed.
            this.tabStock.SelectedIndex = 0;
            this.goodsClassTable = (DataTable)new GoodsClass().GetListByCache().Tables[0];
            this.cbx_GoodsClass.DataSource = this.goodsClassTable;
            DataTable dataTable = (DataTable)this.cbx_GoodsClass.DataSource;
            // GetTotalWhere reads the class table from Tag, so this must be set before any summary
            // query.
            this.cbx_GoodsClass.Tag = dataTable;
            this.cbx_GoodsClass.SelectedIndex = 0;
            // InitForm runs after the class DataSource is set, because it only names display and
            // value members for that combo.
            this.InitForm();
            // Runs last, after the date defaults and supplier combos exist, so the first list uses
            // a seven-day window and all suppliers.
            this.GetAddList();
        }

        private void btn_Query_AddStock_Click(object sender, EventArgs e)
        {
            this.GetAddList();
        }

        private void btn_Print_AddStock_Click(object sender, EventArgs e)
        {
            // Opens the print menu just below the button. Both of its items share
            // ToolStripMenuItem_Print_Click.
            this.contextMenuStrip1.Show(this.btn_Print_AddStock, 2, 0x20);
        }

        private void ToolStripMenuItem_Print_Click(object sender, EventArgs e)
        {
            // Printing stops on an empty grid because the order code below needs a selected row.
            // With rows but no selection, only the list report prints.
            if (this.dgv_AddOrder.Rows.Count == 0)
            {
                return;
            }
            // The order code is read now, but only the detail branch uses it.
            string ordercode = this.dgv_AddOrder.SelectedRows.Count > 0 ? this.dgv_AddOrder.SelectedRows[0].Cells["ColumnOrderCode"].Value.ToString() : null;
            Report report = new Report();
            // Both menu items are told apart by control Name, so renaming either in the designer
            // silently turns its click into a no-op.
            string s = ((ToolStripMenuItem)sender).Name;
            if (s == "ToolStripMenuItem_Print")
            {
                // Refreshed from the controls, so the list report can differ from the grid if the
                // filters changed since the last query.
                this.GetAddWhere();
                DataSet dsList = new OrderGoods().GetList(this.addWhere);
                // The table is renamed before RegisterData, so the template finds its data under
                // "Table" whatever name the query gave it.
                dsList.Tables[0].TableName = "Table";
                report.Load(ReportAdd());
                report.RegisterData(dsList);
                report.Prepare();
                report.ShowPrepared();
            }
            else if (s == "ToolStripMenuItem_Detail" && ordercode != null)
            {
                DataSet dsDetail = new OrderGoods().GetDetailList(ordercode);
                dsDetail.Tables[0].TableName = "Table";
                report.Load(ReportAddDetail());
                report.RegisterData(dsDetail);
                report.Prepare();
                report.ShowPrepared();
            }
        }

        /// <summary>
        /// This mirrors the purchase print handler, using the return grid, the ReturnCode column
        /// and returnWhere.
        /// </summary>
        private void toolStripMenuItem_Return_Click(object sender, EventArgs e)
        {
            if (this.dgv_ReturnOrder.Rows.Count == 0)
            {
                return;
            }
            // Same rule as the purchase handler: the order code comes only from a selected row.
            string ordercode = this.dgv_ReturnOrder.SelectedRows.Count > 0 ? this.dgv_ReturnOrder.SelectedRows[0].Cells["ReturnCode"].Value.ToString() : null;
            Report report = new Report();
            string s = ((ToolStripMenuItem)sender).Name;
            if (s == "toolStripMenuItem_Return")
            {
                this.GetReturnWhere();
                DataSet dsList = new OrderGoods().GetList(this.returnWhere);
                dsList.Tables[0].TableName = "Table";
                report.Load(ReportReturn());
                report.RegisterData(dsList);
                report.Prepare();
                report.ShowPrepared();
            }
            else if (s == "toolStripMenuItem_ReturnDetail" && ordercode != null)
            {
                DataSet dsDetail = new OrderGoods().GetDetailList(ordercode);
                dsDetail.Tables[0].TableName = "Table";
                report.Load(ReportReturnDetail());
                report.RegisterData(dsDetail);
                report.Prepare();
                report.ShowPrepared();
            }
        }

        private void btn_Query_ReturnStock_Click(object sender, EventArgs e)
        {
            this.GetReturnList();
        }

        private void btn_Print_ReturnStock_Click(object sender, EventArgs e)
        {
            // This second menu routes both of its items to toolStripMenuItem_Return_Click.
            this.contextMenuStrip1_1.Show(this.btn_Print_ReturnStock, 2, 0x20);
        }

        private void btn_Query_Summary_Click(object sender, EventArgs e)
        {
            this.BindTotalList();
        }

        private void btn_Print_Summary_Click(object sender, EventArgs e)
        {
            // Printing rebuilds totalWhere on its own, so the summary grid need not have been
            // queried first.
            this.GetTotalWhere();
            Report report = new Report();
            // The same GetTotalList query that fills dgvTotal feeds the template, so print and
            // grid show the same rows for the same filters.
            DataSet dsDetail = new OrderGoodsDetail().GetTotalList(this.totalWhere);
            dsDetail.Tables[0].TableName = "Table";
            report.Load(ReportSummary());
            report.RegisterData(dsDetail);
            report.Prepare();
            report.ShowPrepared();
        }

        private void dgv_AddOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The details follow the selected row, not e.RowIndex. A click that leaves no row
            // selected changes nothing.
            if (this.dgv_AddOrder.SelectedRows.Count == 0)
            {
                return;
            }
            string ordercode = this.dgv_AddOrder.SelectedRows[0].Cells["ColumnOrderCode"].Value.ToString();
            this.dgv_AddDetail.Rows.Clear();
            // Each click queries the database again for the order's lines. The previous detail
            // rows were cleared just above.
            foreach (DataRow row in new OrderGoods().GetDetailList(ordercode).Tables[0].Rows)
            {
                this.dgv_AddDetail.Rows.Add(new object[] 
                { 
                    row["ID"], row["GoodsID"], row["GoodsCode"], row["GoodsName"], row["GoodsUnit"], row["BuyPrice"], row["DetailNumbers"], row["DetailMoneys"], row["ReturnNumber"]
                 });
            }
        }

        private void dgv_ReturnOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgv_ReturnOrder.SelectedRows.Count == 0)
            {
                return;
            }
            string ordercode = this.dgv_ReturnOrder.SelectedRows[0].Cells["ReturnCode"].Value.ToString();
            this.dgv_ReturnDetail.Rows.Clear();
            // GetDetailList is keyed by order code, so return orders use the same call as
            // purchases. This grid has no returned-quantity column.
            foreach (DataRow row in new OrderGoods().GetDetailList(ordercode).Tables[0].Rows)
            {
                this.dgv_ReturnDetail.Rows.Add(new object[] 
                { 
                    row["ID"], row["GoodsID"], row["GoodsCode"], row["GoodsName"], row["GoodsUnit"], row["BuyPrice"], row["DetailNumbers"], row["DetailMoneys"]
                 });
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
