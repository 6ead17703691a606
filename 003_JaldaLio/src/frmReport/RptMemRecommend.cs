/*
 * Lists members who were recorded with a referer, narrowed by an optional member key, a referer
 * key and a registration date range, and exports that list to an .xls file. Loading the form and
 * the query button both run BindData. BindData builds a filter string, gets the matching rows from
 * MemCard and refills dgvList. Export reads whatever BindData last put in dgvList, not the
 * database, so it writes the filtered view as shown.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace JaldaLio.frmReport
{
    public class RptMemRecommend : KeyShortcutForm
    {
        private System.ComponentModel.IContainer components;
        private PanelEx panelEx1;
        private ZENRARENControls.ZENRARENGroupBox myGroupBox5;
        private DataGridView dgvList;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column4;
        private DataGridView dgvCollect;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private ZENRARENControls.ZENRARENGroupBox groupBox1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_ReMemKey;
        private Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker_End;
        private Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Start;
        private Label label4;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_MemKey;
        private Label label1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Query_PointChange;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Print_PointChange;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;

        public RptMemRecommend()
        {
            InitializeComponent();
        }

        public void BindData()
        {
            // "1=1" lets every later condition start with " and"; RefererID<>0 keeps only members
            // that have a referer.
            string wherestr = "1=1 and RefererID<>0";

            // The untrimmed text is tested, so a key of only spaces still adds this condition,
            // with an empty key after trimming.
            if ("" != textBox_MemKey.Text)
            {
                // Doubling single quotes keeps a quote typed in the key inside the quoted literal.
                string memKey = textBox_MemKey.Text.Trim().Replace("'", "''");
                // The key must equal the card ID or the mobile number, but may appear anywhere in
                // the name.
                wherestr = wherestr + " and ( CardID='" + memKey + "' or Name like '%" + memKey + "%' or Mobile='" + memKey + "' )";
            }

            if ("" != textBox_ReMemKey.Text)
            {
                // The referer key is first resolved to a member row, and only the ID of the first
                // matching row is used as the filter.
                DataTable tabmem = new MemCard().GetMemCardInfoByCardIdOrMobile(textBox_ReMemKey.Text.Trim());
                if (tabmem == null || tabmem.Rows.Count == 0)
                {
                    // The grid is cleared before the message, so results from an earlier query do
                    // not stay on screen.
                    dgvList.Rows.Clear();
                    MessageBox.Show("未找到推荐人信息");
                    return;
                }
                wherestr = wherestr + " and ( RefererID=" + int.Parse(tabmem.Rows[0]["ID"].ToString()) + ")";
            }

            if (true == dateTimePicker_Start.Checked)
            {
                // Date drops the time of day, so the start bound is midnight and is inclusive; #
                // delimits the date literal.
                wherestr = wherestr + " and CreateTime>= #" + dateTimePicker_Start.Value.Date + "#";
            }
            if (true == dateTimePicker_End.Checked)
            {
                // Adding one day and using < keeps the whole end day: picking the 5th gives "<
                // midnight of the 6th", so a record at 23:59 on the 5th is kept.
                wherestr = wherestr + " and CreateTime< #" + dateTimePicker_End.Value.Date.AddDays(1) + "#";
            }

            dgvList.Rows.Clear();
            // Only the first table of the result is read. Cells are added in the grid's column
            // order, so reordering the columns also needs this list reordered.
            foreach (DataRow dr in new MemCard().GetMemRecommendList(wherestr).Tables[0].Rows)
            {
                dgvList.Rows.Add(dr["CardID"], dr["Name"], dr["Mobile"], dr["RefererCard"], dr["RefererName"], dr["CreateTime"]);
            }

        }

        /// <summary>
        /// The first load queries with the designer defaults, where the pickers start unchecked, so
        /// no date range is applied.
        /// </summary>
        private void RptMemRecommend_Load(object sender, EventArgs e)
        {
            BindData();
            textBox_MemKey.Focus();
            textBox_MemKey.Select();
        }

        private void btn_Query_PointChange_Click(object sender, EventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// 导出: the shown list saved as an .xls, as the other lists export.
        /// </summary>
        private void btn_Print_PointChange_Click(object sender, EventArgs e)
        {
            // An empty grid would give a sheet with only headers, so export stops here.
            if (dgvList.Rows.Count == 0)
            {
                MessageBox.Show("表格中没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog { Title = "导出到Excel", FileName = "会员推荐", DefaultExt = "xls", Filter = "Excel文件(*.xls)|*.xls" };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            IWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("会员推荐");
            ICellStyle headerStyle = NPOIExcel.CreateCellStyle(workbook, HSSFColor.Green.Index, 12, 1);
            IRow headerRow = sheet.CreateRow(0);
            for (int j = 0; j < dgvList.ColumnCount; j++)
            {
                ICell headerCell = headerRow.CreateCell(j);
                headerCell.SetCellValue(dgvList.Columns[j].HeaderText);
                headerCell.CellStyle = headerStyle;
                // NPOI widths are in 1/256 of a character, so 60*64 = 3840 makes each column about
                // 15 characters wide.
                sheet.SetColumnWidth(j, 60 * 64);
            }
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                // Row 0 holds the headers, so grid row i goes to sheet row i+1.
                IRow dataRow = sheet.CreateRow(i + 1);
                for (int j = 0; j < dgvList.ColumnCount; j++)
                {
                    object value = dgvList.Rows[i].Cells[j].Value;
                    // Every value is written as text, including dates. A null cell becomes an
                    // empty string instead of throwing.
                    dataRow.CreateCell(j).SetCellValue(value == null ? "" : value.ToString());
                }
            }
            // File.Create overwrites an existing file; the using block closes the stream once the
            // workbook is written.
            using (FileStream excelFile = File.Create(saveFileDialog.FileName))
            {
                workbook.Write(excelFile);
            }
            MessageBox.Show("导出Excel到'" + saveFileDialog.FileName + "'成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptMemRecommend));
            panelEx1 = new PanelEx();
            myGroupBox5 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            dgvList = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvCollect = new System.Windows.Forms.DataGridView();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            btn_Query_PointChange = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            textBox_ReMemKey = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            label3 = new Label();
            dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            label2 = new Label();
            dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
            label4 = new Label();
            textBox_MemKey = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            label1 = new Label();
            btn_Print_PointChange = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            panelEx1.SuspendLayout();
            myGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCollect).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add(myGroupBox5);
            panelEx1.Controls.Add(groupBox1);
            panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            panelEx1.Location = new System.Drawing.Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(925, 582);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 4;
            // 
            // myGroupBox5
            // 
            myGroupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            myGroupBox5.BackColor = System.Drawing.Color.Transparent;
            myGroupBox5.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            myGroupBox5.Controls.Add(dgvList);
            myGroupBox5.Controls.Add(dgvCollect);
            myGroupBox5.Location = new System.Drawing.Point(12, 112);
            myGroupBox5.Name = "myGroupBox5";
            myGroupBox5.Size = new System.Drawing.Size(901, 463);
            myGroupBox5.TabIndex = 18;
            myGroupBox5.TabStop = false;
            myGroupBox5.Text = "积分变动内容";
            // 
            // dgvList
            // 
            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dgvList.AllowUserToResizeRows = false;
            dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvList.BackgroundColor = System.Drawing.Color.White;
            dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvList.ColumnHeadersHeight = 25;
            dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column5, Column6, Column7, Column4 });
            dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvList.Location = new System.Drawing.Point(3, 22);
            dgvList.Name = "dgvList";
            dgvList.ReadOnly = true;
            dgvList.RowHeadersVisible = false;
            dgvList.RowTemplate.Height = 23;
            dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvList.Size = new System.Drawing.Size(895, 438);
            dgvList.TabIndex = 0;
            // 
            // Column1
            // 
            Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column1.DataPropertyName = "CardID";
            Column1.HeaderText = "会员卡号";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column2.DataPropertyName = "Name";
            Column2.HeaderText = "会员姓名";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column5
            // 
            Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column5.DataPropertyName = "Mobile";
            Column5.HeaderText = "会员手机号";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            // 
            // Column6
            // 
            Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column6.DataPropertyName = "RefererCard";
            Column6.HeaderText = "推荐人卡号";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column7.DataPropertyName = "RefererName";
            Column7.HeaderText = "推荐人姓名";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            // 
            // Column4
            // 
            Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column4.DataPropertyName = "CreateTime";
            Column4.HeaderText = "登记日期";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 135;
            // 
            // dgvCollect
            // 
            dgvCollect.AllowUserToAddRows = false;
            dgvCollect.AllowUserToDeleteRows = false;
            dgvCollect.AllowUserToResizeRows = false;
            dgvCollect.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvCollect.BackgroundColor = System.Drawing.Color.White;
            dgvCollect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvCollect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCollect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column8, Column9, Column10, Column11, Column12 });
            dgvCollect.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvCollect.Location = new System.Drawing.Point(3, 22);
            dgvCollect.Name = "dgvCollect";
            dgvCollect.ReadOnly = true;
            dgvCollect.RowHeadersVisible = false;
            dgvCollect.RowTemplate.Height = 23;
            dgvCollect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvCollect.Size = new System.Drawing.Size(895, 438);
            dgvCollect.TabIndex = 1;
            // 
            // Column8
            // 
            Column8.HeaderText = "产品编号";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            // 
            // Column9
            // 
            Column9.HeaderText = "产品名称";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            // 
            // Column10
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "0.00";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            Column10.DefaultCellStyle = dataGridViewCellStyle2;
            Column10.HeaderText = "单价";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            // 
            // Column11
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            Column11.DefaultCellStyle = dataGridViewCellStyle3;
            Column11.HeaderText = "消费数量";
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            // 
            // Column12
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            Column12.DefaultCellStyle = dataGridViewCellStyle4;
            Column12.HeaderText = "折后总价";
            Column12.Name = "Column12";
            Column12.ReadOnly = true;
            Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            groupBox1.Controls.Add(btn_Query_PointChange);
            groupBox1.Controls.Add(textBox_ReMemKey);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(dateTimePicker_End);
            groupBox1.Controls.Add(buttonX1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(dateTimePicker_Start);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(textBox_MemKey);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(btn_Print_PointChange);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(901, 94);
            groupBox1.TabIndex = 17;
            groupBox1.TabStop = false;
            groupBox1.Text = "数据查询";
            // 
            // btn_Query_PointChange
            // 
            btn_Query_PointChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_Query_PointChange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_Query_PointChange.Location = new System.Drawing.Point(580, 25);
            btn_Query_PointChange.Name = "btn_Query_PointChange";
            btn_Query_PointChange.Size = new System.Drawing.Size(102, 40);
            btn_Query_PointChange.TabIndex = 47;
            btn_Query_PointChange.Text = "查询";
            btn_Query_PointChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            btn_Query_PointChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            btn_Query_PointChange.ForeColor = System.Drawing.Color.White;
            btn_Query_PointChange.ImageTextSpace = 5;
            btn_Query_PointChange.Click += btn_Query_PointChange_Click;
            // 
            // textBox_ReMemKey
            // 
            textBox_ReMemKey.BorderColor = System.Drawing.Color.DimGray;
            textBox_ReMemKey.HasBorder = true;
            textBox_ReMemKey.ItemHeight = 0;
            textBox_ReMemKey.Location = new System.Drawing.Point(235, 58);
            textBox_ReMemKey.Name = "textBox_ReMemKey";
            textBox_ReMemKey.NullText = "";
            textBox_ReMemKey.NullTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            textBox_ReMemKey.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            textBox_ReMemKey.Size = new System.Drawing.Size(108, 26);
            textBox_ReMemKey.TabIndex = 55;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 61);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(223, 20);
            label3.TabIndex = 54;
            label3.Text = "推荐人卡号/卡面号/手机号/姓名：";
            // 
            // dateTimePicker_End
            // 
            dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker_End.Location = new System.Drawing.Point(435, 58);
            dateTimePicker_End.Name = "dateTimePicker_End";
            dateTimePicker_End.ShowCheckBox = true;
            dateTimePicker_End.Size = new System.Drawing.Size(142, 26);
            dateTimePicker_End.TabIndex = 35;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(406, 61);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(23, 20);
            label2.TabIndex = 34;
            label2.Text = "至";
            // 
            // dateTimePicker_Start
            // 
            dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker_Start.Location = new System.Drawing.Point(435, 19);
            dateTimePicker_Start.Name = "dateTimePicker_Start";
            dateTimePicker_Start.ShowCheckBox = true;
            dateTimePicker_Start.Size = new System.Drawing.Size(140, 26);
            dateTimePicker_Start.TabIndex = 33;
            dateTimePicker_Start.Value = new DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(350, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(79, 20);
            label4.TabIndex = 23;
            label4.Text = "登记日期：";
            // 
            // textBox_MemKey
            // 
            textBox_MemKey.BorderColor = System.Drawing.Color.DimGray;
            textBox_MemKey.HasBorder = true;
            textBox_MemKey.ItemHeight = 0;
            textBox_MemKey.Location = new System.Drawing.Point(235, 19);
            textBox_MemKey.Name = "textBox_MemKey";
            textBox_MemKey.NullText = "";
            textBox_MemKey.NullTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            textBox_MemKey.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            textBox_MemKey.Size = new System.Drawing.Size(108, 26);
            textBox_MemKey.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(209, 20);
            label1.TabIndex = 0;
            label1.Text = "会员卡号/卡面号/手机号/姓名：";
            // 
            // btn_Print_PointChange
            // 
            btn_Print_PointChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_Print_PointChange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_Print_PointChange.Location = new System.Drawing.Point(686, 25);
            btn_Print_PointChange.Name = "btn_Print_PointChange";
            btn_Print_PointChange.Size = new System.Drawing.Size(102, 40);
            btn_Print_PointChange.TabIndex = 48;
            btn_Print_PointChange.Text = "导出";
            btn_Print_PointChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            btn_Print_PointChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            btn_Print_PointChange.ForeColor = System.Drawing.Color.White;
            btn_Print_PointChange.ImageTextSpace = 5;
            btn_Print_PointChange.Click += btn_Print_PointChange_Click;
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            buttonX1.Location = new System.Drawing.Point(792, 25);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new System.Drawing.Size(102, 40);
            buttonX1.TabIndex = 49;
            buttonX1.Text = "退出";
            buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            buttonX1.ForeColor = System.Drawing.Color.White;
            buttonX1.ImageTextSpace = 5;
            // 
            // RptMemRecommend
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(925, 582);
            Controls.Add(panelEx1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = true;
            MinimizeBox = true;
            Name = "RptMemRecommend";
            Text = "会员推荐人统计";
            Load += RptMemRecommend_Load;
            panelEx1.ResumeLayout(false);
            myGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvList).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCollect).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}
