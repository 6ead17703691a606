/*
 * Shows stock-check records in a grid, filtered by a date range, goods code or name, and gain/loss
 * status, and can export the same records through FastReport. GetCondition_StockCheck reads the
 * filter controls and rebuilds the shared strwhere field each time it is called. QueryStockCheck
 * and the export handler both call it first and then pass strwhere to Goods.GetStockCheckList. In
 * the grid, each row's status text comes from comparing its counted Number with its OldNumber. On
 * load the start date is set to seven days ago and a first query runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using FastReport;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 库存盘点报表
    /// </summary>
    public class ProductCheckReport : KeyShortcutForm
    {
        /// <summary>
        /// 查询条件
        /// </summary>
        private string strwhere = string.Empty;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Query_StockCheck;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox myGroupBox1;
        private System.Windows.Forms.ComboBox cbx_Type_StockCheck;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtp_End_StockCheck;
        private System.Windows.Forms.DateTimePicker dtp_Start_StockCheck;
        private System.Windows.Forms.Label label5;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txt_GoodsInfo_StockCheck;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dataGridViewOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGoodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOldNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCheckTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRemarks;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonEx2;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Print_StockCheck;

        public ProductCheckReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 查询前获取查询条件填充到属性strwhere中
        /// </summary>
        public void GetCondition_StockCheck()
        {
            // Seeding with " 1=1 " lets every optional filter below begin with " and ", whichever
            // filters are set.
            strwhere = " 1=1 ";
            if (this.dtp_Start_StockCheck.Checked == true)
            {
                // Dates are written between # delimiters in DateTime's default string form. The
                // added second means a start picker at 00:00:00 gives ">= 00:00:01", so a record
                // stamped exactly at midnight falls outside the range.
                this.strwhere = this.strwhere + " and CheckTime>=#" + this.dtp_Start_StockCheck.Value.AddSeconds(1) + "# ";
            }
            if (this.dtp_End_StockCheck.Checked == true)
            {
                // Adding one day and subtracting one second turns a midnight pick on day D into D
                // 23:59:59, so the whole end day is included. If the picker still holds a time of
                // day, the bound moves by that time.
                strwhere = strwhere + " and CheckTime<=#" + this.dtp_End_StockCheck.Value.AddDays(1).AddSeconds(-1) + "#";
            }
            if (txt_GoodsInfo_StockCheck.Text != "")
            {
                string condition = strwhere;
                // Single quotes are doubled so the text stays inside the quoted literals. The
                // match is exact on either code or name.
                string goodsInfo = txt_GoodsInfo_StockCheck.Text.Replace("'", "''");
                strwhere = string.Concat(new string[] { condition, " and (GoodsCode ='", goodsInfo, "' or GoodsName='", goodsInfo, "')" });
            }
            // These index checks depend on the designer's item order: 0 "不限" (or -1, no selection)
            // adds nothing, 1 "亏" is Number < OldNumber, 2 "盈" is Number > OldNumber, and 3 "正常"
            // is equality.
            if (cbx_Type_StockCheck.SelectedIndex == 1)
            {
                strwhere += " and Number < OldNumber ";
            }
            else if (cbx_Type_StockCheck.SelectedIndex == 2)
            {
                strwhere += " and Number > OldNumber ";
            }
            else if (cbx_Type_StockCheck.SelectedIndex == 3)
            {
                strwhere += " and Number = OldNumber ";
            }
            // The ORDER BY goes into the same string, so whatever consumes strwhere receives the
            // ordering together with the filter, newest first.
            strwhere = strwhere + " Order By CheckTime desc";
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        private void QueryStockCheck()
        {
            // The grid is cleared first so repeated queries don't stack rows.
            dataGridViewOrder.Rows.Clear();
            this.GetCondition_StockCheck();
            string strType = "";
            foreach (System.Data.DataRow dr in new Goods().GetStockCheckList(this.strwhere).Tables[0].Rows)
            {
                // Both values are parsed from their string form on each comparison. A null or
                // non-numeric value throws here and stops the fill.
                if (decimal.Parse(dr["Number"].ToString()) == decimal.Parse(dr["OldNumber"].ToString()))
                {
                    strType = "正常";
                }
                else if (decimal.Parse(dr["Number"].ToString()) > decimal.Parse(dr["OldNumber"].ToString()))
                {
                    strType = "盈";
                }
                else if (decimal.Parse(dr["Number"].ToString()) < decimal.Parse(dr["OldNumber"].ToString()))
                {
                    strType = "亏";
                }
                // The array order must match the grid's column order, ID through Remarks. The ID
                // column is hidden.
                this.dataGridViewOrder.Rows.Add(new object[] { dr["ID"], dr["GoodsCode"], dr["GoodsName"], dr["Price"], dr["OldNumber"], dr["Number"].ToString(), strType, dr["CheckTime"].ToString(), dr["Remarks"] });
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void ProductCheckReport_Load(object sender, EventArgs e)
        {
            // Only the start picker is checked, so the initial query has no upper date bound until
            // the user ticks the end picker.
            this.dtp_Start_StockCheck.Checked = true;
            this.dtp_Start_StockCheck.Value = DateTime.Now.AddDays(-7).Date;
            // The round-trip through a date-only string leaves today at midnight, which the end
            // bound then widens to 23:59:59.
            this.dtp_End_StockCheck.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
            this.cbx_Type_StockCheck.SelectedIndex = 0;
            this.QueryStockCheck();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btn_Query_StockCheck_Click(object sender, EventArgs e)
        {
            this.QueryStockCheck();
        }

        /// <summary>
        /// 导出查询出来的单据明细
        /// </summary>
        private void btn_Print_StockCheck_Click(object sender, EventArgs e)
        {
            // The condition is rebuilt from the current controls, so the export follows what they
            // show, even without a fresh query.
            this.GetCondition_StockCheck();
            Report report = new Report();
            System.Data.DataSet ds = new Goods().GetStockCheckList(this.strwhere);
            // The first table is registered with the report under the name "Table".
            ds.Tables[0].TableName = "Table";
            report.LoadFromString(JaldaLio.Properties.Resources.hy_kc_pd);
            report.RegisterData(ds);
            report.Show();
            report.Dispose();
        }

        /// <summary>
        /// 释放窗体资源
        /// </summary>
        /// <param name="disposing">布尔值</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null, before the
            // base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初始化界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btn_Print_StockCheck = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btn_Query_StockCheck = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.myGroupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.cbx_Type_StockCheck = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dtp_End_StockCheck = new System.Windows.Forms.DateTimePicker();
            this.dtp_Start_StockCheck = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_GoodsInfo_StockCheck = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewOrder = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOldNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCheckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zenrarenButtonEx2 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.myGroupBox1);
            this.panelEx1.Controls.Add(this.dataGridViewOrder);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(944, 708);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // btn_Print_StockCheck
            // 
            this.btn_Print_StockCheck.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Print_StockCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Print_StockCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Print_StockCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Print_StockCheck.ForeColor = System.Drawing.Color.White;
            this.btn_Print_StockCheck.ImageTextSpace = 5;
            this.btn_Print_StockCheck.Location = new System.Drawing.Point(735, 27);
            this.btn_Print_StockCheck.Name = "btn_Print_StockCheck";
            this.btn_Print_StockCheck.Size = new System.Drawing.Size(86, 44);
            this.btn_Print_StockCheck.TabIndex = 5;
            this.btn_Print_StockCheck.Text = "导出";
            this.btn_Print_StockCheck.Click += new System.EventHandler(this.btn_Print_StockCheck_Click);
            // 
            // btn_Query_StockCheck
            // 
            this.btn_Query_StockCheck.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Query_StockCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Query_StockCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Query_StockCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Query_StockCheck.ForeColor = System.Drawing.Color.White;
            this.btn_Query_StockCheck.ImageTextSpace = 5;
            this.btn_Query_StockCheck.Location = new System.Drawing.Point(634, 27);
            this.btn_Query_StockCheck.Name = "btn_Query_StockCheck";
            this.btn_Query_StockCheck.Size = new System.Drawing.Size(86, 44);
            this.btn_Query_StockCheck.TabIndex = 5;
            this.btn_Query_StockCheck.Text = "查询";
            this.btn_Query_StockCheck.Click += new System.EventHandler(this.btn_Query_StockCheck_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox1.Controls.Add(this.cbx_Type_StockCheck);
            this.myGroupBox1.Controls.Add(this.label15);
            this.myGroupBox1.Controls.Add(this.zenrarenButtonEx2);
            this.myGroupBox1.Controls.Add(this.btn_Print_StockCheck);
            this.myGroupBox1.Controls.Add(this.btn_Query_StockCheck);
            this.myGroupBox1.Controls.Add(this.dtp_End_StockCheck);
            this.myGroupBox1.Controls.Add(this.dtp_Start_StockCheck);
            this.myGroupBox1.Controls.Add(this.label5);
            this.myGroupBox1.Controls.Add(this.txt_GoodsInfo_StockCheck);
            this.myGroupBox1.Controls.Add(this.label4);
            this.myGroupBox1.Controls.Add(this.label3);
            this.myGroupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myGroupBox1.Location = new System.Drawing.Point(3, 12);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(929, 99);
            this.myGroupBox1.TabIndex = 82;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "查询条件";
            // 
            // cbx_Type_StockCheck
            // 
            this.cbx_Type_StockCheck.FormattingEnabled = true;
            this.cbx_Type_StockCheck.Items.AddRange(new object[] {
            "不限",
            "亏",
            "盈",
            "正常"});
            this.cbx_Type_StockCheck.Location = new System.Drawing.Point(93, 61);
            this.cbx_Type_StockCheck.Name = "cbx_Type_StockCheck";
            this.cbx_Type_StockCheck.Size = new System.Drawing.Size(124, 28);
            this.cbx_Type_StockCheck.TabIndex = 81;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(8, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 80;
            this.label15.Text = "盘点类型：";
            // 
            // dtp_End_StockCheck
            // 
            this.dtp_End_StockCheck.Checked = false;
            this.dtp_End_StockCheck.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_End_StockCheck.Location = new System.Drawing.Point(325, 61);
            this.dtp_End_StockCheck.Name = "dtp_End_StockCheck";
            this.dtp_End_StockCheck.ShowCheckBox = true;
            this.dtp_End_StockCheck.Size = new System.Drawing.Size(148, 26);
            this.dtp_End_StockCheck.TabIndex = 79;
            this.dtp_End_StockCheck.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // dtp_Start_StockCheck
            // 
            this.dtp_Start_StockCheck.Checked = false;
            this.dtp_Start_StockCheck.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Start_StockCheck.Location = new System.Drawing.Point(325, 25);
            this.dtp_Start_StockCheck.Name = "dtp_Start_StockCheck";
            this.dtp_Start_StockCheck.ShowCheckBox = true;
            this.dtp_Start_StockCheck.Size = new System.Drawing.Size(148, 26);
            this.dtp_Start_StockCheck.TabIndex = 78;
            this.dtp_Start_StockCheck.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(240, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 70;
            this.label5.Text = "开始日期：";
            // 
            // txt_GoodsInfo_StockCheck
            // 
            this.txt_GoodsInfo_StockCheck.BorderColor = System.Drawing.Color.DimGray;
            this.txt_GoodsInfo_StockCheck.HasBorder = true;
            this.txt_GoodsInfo_StockCheck.ItemHeight = 0;
            this.txt_GoodsInfo_StockCheck.Location = new System.Drawing.Point(93, 24);
            this.txt_GoodsInfo_StockCheck.Name = "txt_GoodsInfo_StockCheck";
            this.txt_GoodsInfo_StockCheck.NullText = "";
            this.txt_GoodsInfo_StockCheck.NullTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_GoodsInfo_StockCheck.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txt_GoodsInfo_StockCheck.Size = new System.Drawing.Size(124, 26);
            this.txt_GoodsInfo_StockCheck.TabIndex = 74;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(240, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 72;
            this.label4.Text = "结束日期：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 73;
            this.label3.Text = "商品信息：";
            // 
            // dataGridViewOrder
            // 
            this.dataGridViewOrder.AllowUserToAddRows = false;
            this.dataGridViewOrder.AllowUserToDeleteRows = false;
            this.dataGridViewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOrder.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewOrder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnGoodsCode,
            this.ColumnGoodsName,
            this.ColumnPrice,
            this.ColumnOldNumber,
            this.ColumnNumber,
            this.ColumnType,
            this.ColumnCheckTime,
            this.ColumnRemarks});
            this.dataGridViewOrder.Location = new System.Drawing.Point(3, 117);
            this.dataGridViewOrder.MultiSelect = false;
            this.dataGridViewOrder.Name = "dataGridViewOrder";
            this.dataGridViewOrder.ReadOnly = true;
            this.dataGridViewOrder.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewOrder.RowTemplate.Height = 23;
            this.dataGridViewOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOrder.Size = new System.Drawing.Size(929, 579);
            this.dataGridViewOrder.TabIndex = 81;
            // 
            // ColumnID
            // 
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            this.ColumnID.DataPropertyName = "ID";
            this.ColumnID.HeaderText = "ID";
            // 
            // ColumnGoodsCode
            // 
            this.ColumnGoodsCode.Name = "ColumnGoodsCode";
            this.ColumnGoodsCode.ReadOnly = true;
            this.ColumnGoodsCode.HeaderText = "商品编号";
            this.ColumnGoodsCode.DataPropertyName = "GoodsCode";
            this.ColumnGoodsCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnGoodsName
            // 
            this.ColumnGoodsName.Name = "ColumnGoodsName";
            this.ColumnGoodsName.ReadOnly = true;
            this.ColumnGoodsName.HeaderText = "商品名称";
            this.ColumnGoodsName.Width = 120;
            this.ColumnGoodsName.DataPropertyName = "GoodsName";
            dataGridViewCellStyle3.NullValue = null;
            this.ColumnGoodsName.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnGoodsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnPrice
            // 
            this.ColumnPrice.Name = "ColumnPrice";
            this.ColumnPrice.ReadOnly = true;
            this.ColumnPrice.HeaderText = "单价";
            this.ColumnPrice.DataPropertyName = "Price";
            this.ColumnPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnOldNumber
            // 
            this.ColumnOldNumber.Name = "ColumnOldNumber";
            this.ColumnOldNumber.ReadOnly = true;
            this.ColumnOldNumber.HeaderText = "原有数量";
            this.ColumnOldNumber.DataPropertyName = "OldNumber";
            this.ColumnOldNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.HeaderText = "盘点数量";
            this.ColumnNumber.DataPropertyName = "Number";
            this.ColumnNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnType
            // 
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.HeaderText = "状态";
            this.ColumnType.DataPropertyName = "Type";
            this.ColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnCheckTime
            // 
            this.ColumnCheckTime.Name = "ColumnCheckTime";
            this.ColumnCheckTime.ReadOnly = true;
            this.ColumnCheckTime.HeaderText = "时间";
            this.ColumnCheckTime.Width = 130;
            this.ColumnCheckTime.DataPropertyName = "CheckTime";
            this.ColumnCheckTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // ColumnRemarks
            // 
            this.ColumnRemarks.Name = "ColumnRemarks";
            this.ColumnRemarks.ReadOnly = true;
            this.ColumnRemarks.HeaderText = "备注";
            this.ColumnRemarks.Width = 170;
            this.ColumnRemarks.DataPropertyName = "Remarks";
            this.ColumnRemarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // zenrarenButtonEx2
            // 
            this.zenrarenButtonEx2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonEx2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.zenrarenButtonEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenButtonEx2.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonEx2.ImageTextSpace = 5;
            this.zenrarenButtonEx2.Location = new System.Drawing.Point(836, 27);
            this.zenrarenButtonEx2.Name = "zenrarenButtonEx2";
            this.zenrarenButtonEx2.Size = new System.Drawing.Size(86, 44);
            this.zenrarenButtonEx2.TabIndex = 5;
            this.zenrarenButtonEx2.Text = "退出";
            // 
            // ProductCheckReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 708);
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = true;
            this.Name = "ProductCheckReport";
            this.Text = "库存盘点记录查询";
            this.Load += new System.EventHandler(this.ProductCheckReport_Load);
            this.panelEx1.ResumeLayout(false);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOrder)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
