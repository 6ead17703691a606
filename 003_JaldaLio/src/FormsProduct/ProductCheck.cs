/*
 * A stock-count form. It loads goods into a grid, either for a chosen class or from a code/name
 * search, and lets the user type counted quantities. It shows the stock-minus-count difference for
 * each row, saves each counted row through Goods.GoodsCheck with an operation log entry, and
 * exports the grid to an .xls file. The grid's source is checkGoodsList, which a class change, a
 * search or a pick in the SelectGoods popup replaces whole. For export, btnExport_Click first
 * stores a path in exportFilePath. ExportExcel then builds the workbook on the BackgroundWorker
 * while the modal progress dialog stays open until ExportFinish closes it.
 */
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using DevComponents.DotNetBar;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsProduct
{
    public class ProductCheck : KeyShortcutForm
    {
        /// <summary>
        /// Rows the grid is bound to. It is replaced, never appended to, by the class handler or by
        /// AddCheckGoods.
        /// </summary>
        private List<ModelGoods> checkGoodsList;
        /// <summary>
        /// Set by btnExport_Click before the worker starts and read by ExportExcel on the worker
        /// thread.
        /// </summary>
        private string exportFilePath;
        /// <summary>
        /// Modal progress dialog, created once and reused for every export; ExportProgress updates
        /// its label and ExportFinish closes it.
        /// </summary>
        private FormStateDiagram stateDiagram;
        private IContainer components;
        private PanelEx panelEx11;
        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx btnSave;
        private GroupBox groupBox1;
        private ZenrarenTextBoxEx TextBoxProductCodeOrName;
        private LinkLabel linkLabel1;
        private ZenrarenButtonEx btn_sele;
        private ComboBox comboBoxProductClass;
        private Label label4;
        private Label label3;
        private ZenrarenButtonEx zenrarenImport;
        private ZenrarenButtonEx btnExport;
        private DataGridView DataGridViewCheckNumber;
        private OpenFileDialog openFileDialog;
        private BackgroundWorker backgroundWorker;
        private DataGridViewTextBoxColumn GoodsCode;
        private DataGridViewTextBoxColumn GoodsName;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn CheckNumber;
        private DataGridViewTextBoxColumn ChangeNumber;
        private DataGridViewTextBoxColumn Remark;

        public ProductCheck()
        {
            this.InitializeComponent();
            // Created after InitializeComponent so each export can show and close the same dialog
            // instance.
            this.stateDiagram = new FormStateDiagram();
        }

        /// <summary>
        /// Walks the class tree depth-first, copying each child row and then its own children
        /// before the next sibling. For example, root 1 with children 2 and 3, where 2 has child 5,
        /// yields rows 2, 5, 3. Recursion ends when Select finds no rows with that ParentID.
        /// </summary>
        private void AddChildClasses(DataTable allClasses, string parentId, DataTable result)
        {
            DataRow[] dataRowArray = null;
            int index = 0;
            DataRow row = null;

            // parentId is joined into a DataTable filter expression, so it must be a numeric ID
            // string.
            dataRowArray = allClasses.Select("ParentID=" + parentId);
            while (index < dataRowArray.Length)
            {
                row = dataRowArray[index];
                result.Rows.Add(row.ItemArray);
                this.AddChildClasses(allClasses, row["ID"].ToString(), result);
                index += 1;
            }
        }

        /// <summary>
        /// Builds a table with the same schema as the cached class list, root row first and then
        /// its descendants in tree order, and binds it to the class combo box. A class with ID 1
        /// must exist; otherwise Select returns an empty array and [0] throws.
        /// </summary>
        private void BindProductClasses()
        {
            DataSet dataSet = new GoodsClass().GetListByCache("");
            DataTable dataTable = dataSet.Tables[0].Clone();
            dataTable.Rows.Add(dataSet.Tables[0].Select("ID=1")[0].ItemArray);
            this.AddChildClasses(dataSet.Tables[0], "1", dataTable);
            Program.BindGoodsClass(this.comboBoxProductClass, dataTable);
            this.comboBoxProductClass.SelectedIndex = 0;
            // Called directly so the grid is filled even when index 0 was already selected and
            // setting it raised no event.
            this.comboBoxProductClass_SelectedIndexChanged(null, null);
        }

        private void ProductCheck_Load(object sender, EventArgs e)
        {
            this.BindProductClasses();
            this.DataGridViewCheckNumber.AutoGenerateColumns = false;
            this.DataGridViewCheckNumber.DataSource = this.checkGoodsList;
        }

        private void comboBoxProductClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            int num = 0;
            // Only a value that parses as an integer loads goods; any other SelectedValue leaves
            // the grid as it was.
            if (int.TryParse(this.comboBoxProductClass.SelectedValue.ToString(), out num))
            {
                this.checkGoodsList = new Goods().GetModelCheckList(this.comboBoxProductClass.SelectedValue.ToString());
                this.DataGridViewCheckNumber.AutoGenerateColumns = false;
                this.DataGridViewCheckNumber.DataSource = this.checkGoodsList;
            }
        }

        /// <summary>
        /// On Enter, resetting the class to index 0 reloads that class's list through the
        /// SelectedIndexChanged handler. The search then replaces the grid with its own result.
        /// </summary>
        private void TextBoxProductCodeOrName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.comboBoxProductClass.SelectedIndex = 0;
                this.btn_sele_Click(null, null);
            }
        }

        /// <summary>
        /// Shows exactly one product: the model fetched for goodsCode. It also serves as the
        /// SelectGoods popup's selection handler, so a code picked there lands here.
        /// </summary>
        private void AddCheckGoods(string goodsCode)
        {
            this.checkGoodsList = new List<ModelGoods>();
            this.checkGoodsList.Add(new Goods().GetModel(goodsCode));
            this.DataGridViewCheckNumber.AutoGenerateColumns = false;
            this.DataGridViewCheckNumber.DataSource = this.checkGoodsList;
        }

        /// <summary>
        /// Zero matches shows a message and leaves the grid unchanged. One match goes straight to
        /// AddCheckGoods. Several matches open a picker placed 20 pixels below the search box,
        /// which calls back into AddCheckGoods.
        /// </summary>
        private void btn_sele_Click(object sender, EventArgs e)
        {
            DataTable goodsList = new Goods().GetListByCodeOrName(this.TextBoxProductCodeOrName.Text).Tables[0];
            if (goodsList.Rows.Count == 0)
            {
                MessageBox.Show("没找到此产品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (goodsList.Rows.Count == 1)
            {
                this.AddCheckGoods(goodsList.Rows[0]["GoodsCode"].ToString());
            }
            else
            {
                SelectGoods goods1 = new SelectGoods();
                goods1.SelectGoodsSelected += this.AddCheckGoods;
                goods1.StartPosition = FormStartPosition.Manual;
                goods1.GoodsList = goodsList;
                Point point1 = this.PointToScreen(this.TextBoxProductCodeOrName.Location);
                goods1.Location = new Point(point1.X, point1.Y + 20);
                goods1.ShowDialog();
            }
        }

        private void zenrarenImport_Click(object sender, EventArgs e)
        {
            this.openFileDialog.ShowDialog();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process1 = new Process();
            // Opens the template workbook from the application folder through the shell, so the
            // program associated with .xls files handles it.
            process1.StartInfo.FileName = Application.StartupPath + "\\Resources\\Files\\tempCheck.xls";
            process1.Start();
        }

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled; btnExport_Click tests for
        /// that empty string.
        /// </summary>
        private string GetSaveFilePath(string title, string filter, string fileName)
        {
            SaveFileDialog dialog1 = new SaveFileDialog();
            string name = fileName;
            // If the name contains a dot, only the text after the last dot is kept, so "a.b" gives
            // "b". For a name with no dot, LastIndexOf gives -1, num1 is 0, and the name is used
            // whole.
            int num1 = name.LastIndexOf(".") + 1;
            if (num1 > 0)
            {
                name = name.Substring(num1, name.Length - num1);
            }
            dialog1.Title = "导出到" + title;
            dialog1.FileName = name;
            dialog1.Filter = filter;
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                return dialog1.FileName;
            }
            return "";
        }

        /// <summary>
        /// DoWork handler, so it runs on the worker thread. It copies every grid cell as text into
        /// sheet rows 1 onward and writes the header row 0 while handling the first data row. Null
        /// cells become "". The file at exportFilePath is created or overwritten, and write errors
        /// are shown as a message.
        /// </summary>
        public void ExportExcel(object sender, DoWorkEventArgs e)
        {
            IWorkbook _workbook = new HSSFWorkbook();
            ISheet _sheet = _workbook.CreateSheet("库存盘点");
            int RowsCount = this.DataGridViewCheckNumber.RowCount;
            int ColsCount = this.DataGridViewCheckNumber.ColumnCount;
            ICellStyle _cellStyle1 = NPOIExcel.CreateCellStyle(_workbook, HSSFColor.Green.Index, 12, 1);
            ICellStyle _cellStyle2 = NPOIExcel.CreateCellStyle(_workbook, HSSFColor.White.Index, 12, 255);
            IRow _row = _sheet.CreateRow(0);
            for (int i = 0; i < RowsCount; i++)
            {
                IRow _dataRow = _sheet.CreateRow(i + 1);
                // Percent of rows done. With 4 rows, it reports 25, 50, 75 and 100.
                int progressPercentage = (int)(((double)(i + 1) / (double)RowsCount) * 100);
                this.backgroundWorker.ReportProgress(progressPercentage);
                for (int j = 0; j < ColsCount; j++)
                {
                    if (i == 0)
                    {
                        ICell _headerCell = _row.CreateCell(j);
                        // NPOI widths are in 1/256 of a character, so 60 * 64 = 3840 gives columns
                        // about 15 characters wide.
                        _sheet.SetColumnWidth(j, 60 * 64);
                        _headerCell.SetCellValue(this.DataGridViewCheckNumber.Columns[j].HeaderText);
                        _headerCell.CellStyle = _cellStyle1;
                    }
                    ICell _cell = _dataRow.CreateCell(j);
                    _cell.CellStyle = _cellStyle2;
                    _cell.SetCellValue(this.DataGridViewCheckNumber.Rows[i].Cells[j].Value == null ? "" : this.DataGridViewCheckNumber.Rows[i].Cells[j].Value.ToString());
                }
            }
            try
            {
                using (FileStream _excelFile = File.Create(this.exportFilePath))
                {
                    _workbook.Write(_excelFile);
                }
                DialogResult r = MessageBox.Show(string.Format("导出Excel到'{0}'成功,是否立刻打开这个文件?", this.exportFilePath), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DialogResult.OK == r)
                {
                    this.OpenFile(this.exportFilePath);
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so it can update the
        /// dialog's label directly.
        /// </summary>
        public void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            this.stateDiagram.LabText = "已完成 : % " + e.ProgressPercentage.ToString();
        }

        public void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog ends the ShowDialog call in btnExport_Click and returns control
            // to the form.
            this.stateDiagram.Close();
        }

        private void OpenFile(string filePath)
        {
            try
            {
                Process process1 = new Process();
                process1.StartInfo.FileName = filePath;
                // Uses the shell's Open verb, so whichever program is registered for the file type
                // opens it. Any failure to start it is caught and reported as a message.
                process1.StartInfo.Verb = "Open";
                process1.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process1.Start();
            }
            catch
            {
                MessageBox.Show(this, "你的计算机中未安装Excel,不能打开该文档!", base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.DataGridViewCheckNumber == null)
            {
                MessageBox.Show("表格中没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.exportFilePath = this.GetSaveFilePath("Microsoft Excel Document", "Microsoft Excel|*.xls", "产品盘点数据");
                if (!string.Equals(this.exportFilePath, string.Empty))
                {
                    this.stateDiagram.LabText = "导出盘点列表中..";
                    // Each handler is removed before it is added, so repeated exports keep exactly
                    // one subscription per event.
                    this.backgroundWorker.DoWork -= new DoWorkEventHandler(this.ExportExcel);
                    this.backgroundWorker.DoWork += new DoWorkEventHandler(this.ExportExcel);
                    this.backgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(this.ExportProgress);
                    this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.ExportProgress);
                    this.backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.ExportFinish);
                    this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ExportFinish);
                    // Must be true before the worker calls ReportProgress, or that call throws
                    // InvalidOperationException.
                    this.backgroundWorker.WorkerReportsProgress = true;
                    // Started before ShowDialog because ShowDialog blocks this handler until
                    // ExportFinish closes the dialog.
                    this.backgroundWorker.RunWorkerAsync();
                    this.stateDiagram.ShowDialog();
                }
                else
                {
                    MessageBox.Show("您必须选择一个存储位置并指定文件名.", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Saves only rows whose ChangeNumber is set, which CellEndEdit does once a valid count is
        /// typed. Each saved row's stock shows the new value and its difference is reset to 0.
        /// Processing stops at the first failed row, so rows before it stay saved while later rows
        /// are left unsaved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int i = 0;
            ModelGoodsCheck modelGoodsCheck;
            for (i = 0; i < this.DataGridViewCheckNumber.RowCount; i++)
            {
                if (DataGridViewCheckNumber.Rows[i].Cells["ChangeNumber"].Value == null)
                {
                    continue;
                }
                // The constructor receives the counted quantity before the current stock. A
                // missing remark becomes "".
                modelGoodsCheck = new ModelGoodsCheck(DataGridViewCheckNumber.Rows[i].Cells["GoodsCode"].Value.ToString(), DataGridViewCheckNumber.Rows[i].Cells["GoodsName"].Value.ToString(), Decimal.Parse(DataGridViewCheckNumber.Rows[i].Cells["Price"].Value.ToString()), Decimal.Parse(DataGridViewCheckNumber.Rows[i].Cells["CheckNumber"].Value.ToString()), Decimal.Parse(DataGridViewCheckNumber.Rows[i].Cells["Number"].Value.ToString()), DateTime.Now, DataGridViewCheckNumber.Rows[i].Cells["Remark"].Value == null ? "" : DataGridViewCheckNumber.Rows[i].Cells["Remark"].Value.ToString());
                if (new Goods().GoodsCheck(modelGoodsCheck))
                {
                    SystemLogManager.writeOperationLog("商品盘点", ManagerType.ManagerOther, string.Format("商品编号：{0}，名称：{1}，原有数量：{2}，盘点数量：{3}", modelGoodsCheck.GoodsCode, modelGoodsCheck.GoodsName, modelGoodsCheck.OldNumber, modelGoodsCheck.Number));
                    DataGridViewCheckNumber.Rows[i].Cells["Number"].Value = modelGoodsCheck.Number;
                    DataGridViewCheckNumber.Rows[i].Cells["ChangeNumber"].Value = 0;
                }
                else
                {
                    MessageBox.Show("调整产品:" + modelGoodsCheck.GoodsName + "失败！");
                    return;
                }
            }
            MessageBox.Show("调整成功！");
        }

        /// <summary>
        /// Rechecks every row, not only the edited one. A blank count is skipped. An unparsable
        /// count clears both count and difference and selects the row. A valid count sets
        /// difference = stock − count, so stock 10 with count 7 gives 3.
        /// </summary>
        private void DataGridViewCheckNumber_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Decimal num;
            foreach (DataGridViewRow row in this.DataGridViewCheckNumber.Rows)
            {
                // Mono ends an untouched edit with "" where .NET keeps null; both mean no count.
                if (row.Cells["CheckNumber"].Value == null || row.Cells["CheckNumber"].Value.ToString() == "")
                {
                    continue;
                }
                num = new Decimal(0);
                if (!Decimal.TryParse(row.Cells["CheckNumber"].Value.ToString(), out num))
                {
                    MessageBox.Show("输入有误，请重新输入");
                    row.Cells["CheckNumber"].Value = null;
                    row.Cells["ChangeNumber"].Value = null;
                    row.Selected = true;
                }
                else
                {
                    row.Cells["ChangeNumber"].Value = Decimal.Parse(row.Cells["Number"].Value.ToString()) - num;
                }
            }
        }

        /// <summary>
        /// Moves focus to the count cell of the selected row and opens it for editing with its text
        /// selected, so typing replaces the old value.
        /// </summary>
        private void DataGridViewCheckNumber_SelectionChanged(object sender, EventArgs e)
        {
            if (this.DataGridViewCheckNumber.SelectedRows.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.DataGridViewCheckNumber.SelectedRows[0].Cells["CheckNumber"];
            // Mono raises SelectionChanged again when the current cell is set, even inside the
            // selected row; setting it only when it differs ends that loop.
            if (this.DataGridViewCheckNumber.CurrentCell != cell)
            {
                this.DataGridViewCheckNumber.CurrentCell = cell;
            }
            this.DataGridViewCheckNumber.BeginEdit(true);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven grid columns. GoodsCode, GoodsName, Price and Number bind by
        /// DataPropertyName to ModelGoods, with GoodsName bound to "Name". CheckNumber,
        /// ChangeNumber and Remark have no binding and hold only values set in this form.
        /// CheckNumber, Remark and GoodsName are the only columns the user can edit.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle Price_style = new DataGridViewCellStyle();
            DataGridViewCellStyle Number_style = new DataGridViewCellStyle();
            DataGridViewCellStyle CheckNumber_style = new DataGridViewCellStyle();
            DataGridViewCellStyle ChangeNumber_style = new DataGridViewCellStyle();
            DataGridViewCellStyle Remark_style = new DataGridViewCellStyle();
            this.openFileDialog = new OpenFileDialog();
            this.backgroundWorker = new BackgroundWorker();
            this.panelEx11 = new PanelEx();
            this.DataGridViewCheckNumber = new DataGridView();
            this.GoodsCode = new DataGridViewTextBoxColumn();
            this.GoodsName = new DataGridViewTextBoxColumn();
            this.Price = new DataGridViewTextBoxColumn();
            this.Number = new DataGridViewTextBoxColumn();
            this.CheckNumber = new DataGridViewTextBoxColumn();
            this.ChangeNumber = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.TextBoxProductCodeOrName = new ZenrarenTextBoxEx();
            this.linkLabel1 = new LinkLabel();
            this.btnExit = new ZenrarenButtonEx();
            this.btnExport = new ZenrarenButtonEx();
            this.btnSave = new ZenrarenButtonEx();
            this.zenrarenImport = new ZenrarenButtonEx();
            this.btn_sele = new ZenrarenButtonEx();
            this.comboBoxProductClass = new ComboBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panelEx11.SuspendLayout();
            (this.DataGridViewCheckNumber as ISupportInitialize).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.openFileDialog.Filter = "XLS文件|*.xls|CVS文件|*.cvs";
            this.openFileDialog.FilterIndex = 0;
            this.panelEx11.CanvasColor = SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = (eDotNetBarStyle)8;
            this.panelEx11.Controls.Add(this.DataGridViewCheckNumber);
            this.panelEx11.Controls.Add(this.groupBox1);
            this.panelEx11.DisabledBackColor = Color.Empty;
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panelEx11.Location = new Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new Size(899, 561);
            this.panelEx11.Style.Alignment = StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = Color.FromArgb(0xed, 0xf1, 0xf5);
            this.panelEx11.Style.BackColor2.Color = Color.FromArgb(0xed, 0xf1, 0xf5);
            this.panelEx11.Style.Border = (eBorderType)1;
            this.panelEx11.Style.BorderColor.ColorSchemePart = (eColorSchemePart)53;
            this.panelEx11.Style.ForeColor.ColorSchemePart = (eColorSchemePart)54;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 20;
            this.DataGridViewCheckNumber.AllowUserToAddRows = false;
            this.DataGridViewCheckNumber.AllowUserToDeleteRows = false;
            this.DataGridViewCheckNumber.AllowUserToResizeRows = false;
            this.DataGridViewCheckNumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DataGridViewCheckNumber.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridViewCheckNumber.BackgroundColor = Color.White;
            this.DataGridViewCheckNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewCheckNumber.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewCheckNumber.Columns.AddRange(new DataGridViewColumn[] { this.GoodsCode, this.GoodsName, this.Price, this.Number, this.CheckNumber, this.ChangeNumber, this.Remark });
            this.DataGridViewCheckNumber.Location = new Point(12, 0x83);
            this.DataGridViewCheckNumber.MultiSelect = false;
            this.DataGridViewCheckNumber.Name = "DataGridViewCheckNumber";
            this.DataGridViewCheckNumber.RowHeadersVisible = false;
            this.DataGridViewCheckNumber.RowTemplate.Height = 0x17;
            this.DataGridViewCheckNumber.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewCheckNumber.Size = new Size(875, 0x1a2);
            this.DataGridViewCheckNumber.TabIndex = 92;
            this.DataGridViewCheckNumber.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewCheckNumber_CellEndEdit);
            this.DataGridViewCheckNumber.SelectionChanged += new EventHandler(this.DataGridViewCheckNumber_SelectionChanged);
            this.GoodsCode.DataPropertyName = "GoodsCode";
            this.GoodsCode.HeaderText = "商品编号";
            this.GoodsCode.Name = "GoodsCode";
            this.GoodsCode.ReadOnly = true;
            this.GoodsName.DataPropertyName = "Name";
            this.GoodsName.HeaderText = "商品名称";
            this.GoodsName.Name = "GoodsName";
            this.Price.DataPropertyName = "Price";
            Price_style.Format = "0.00";
            this.Price.DefaultCellStyle = Price_style;
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Number.DataPropertyName = "Number";
            Number_style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Number_style.Format = "N2";
            Number_style.NullValue = null;
            this.Number.DefaultCellStyle = Number_style;
            this.Number.HeaderText = "库存数量";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            CheckNumber_style.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            CheckNumber_style.Format = "N2";
            CheckNumber_style.NullValue = null;
            this.CheckNumber.DefaultCellStyle = CheckNumber_style;
            this.CheckNumber.HeaderText = "盘点数量";
            this.CheckNumber.Name = "CheckNumber";
            ChangeNumber_style.Alignment = DataGridViewContentAlignment.MiddleRight;
            ChangeNumber_style.Format = "N2";
            ChangeNumber_style.NullValue = null;
            this.ChangeNumber.DefaultCellStyle = ChangeNumber_style;
            this.ChangeNumber.HeaderText = "中间差量";
            this.ChangeNumber.Name = "ChangeNumber";
            this.ChangeNumber.ReadOnly = true;
            Remark_style.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            Remark_style.NullValue = " ";
            this.Remark.DefaultCellStyle = Remark_style;
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.groupBox1.Controls.Add(this.TextBoxProductCodeOrName);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.zenrarenImport);
            this.groupBox1.Controls.Add(this.btn_sele);
            this.groupBox1.Controls.Add(this.comboBoxProductClass);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(12, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x36b, 0x76);
            this.groupBox1.TabIndex = 91;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "盘点操作";
            this.TextBoxProductCodeOrName.BorderColor = Color.DimGray;
            this.TextBoxProductCodeOrName.HasBorder = true;
            this.TextBoxProductCodeOrName.ItemHeight = 0;
            this.TextBoxProductCodeOrName.Location = new Point(0x7a, 0x1d);
            this.TextBoxProductCodeOrName.Name = "TextBoxProductCodeOrName";
            this.TextBoxProductCodeOrName.NullText = "";
            this.TextBoxProductCodeOrName.NullTextFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TextBoxProductCodeOrName.NullTextForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.TextBoxProductCodeOrName.Size = new Size(0xa9, 0x1a);
            this.TextBoxProductCodeOrName.TabIndex = 84;
            this.TextBoxProductCodeOrName.KeyDown += new KeyEventHandler(this.TextBoxProductCodeOrName_KeyDown);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Location = new Point(330, 0x4b);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(0x5d, 20);
            this.linkLabel1.TabIndex = 87;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "打开导入模板";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new Point(548, 0x17);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x66, 40);
            this.btnExit.TabIndex = 90;
            this.btnExit.Text = "退出";
            this.btnExport.AccessibleRole = AccessibleRole.PushButton;
            this.btnExport.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExport.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExport.ForeColor = Color.White;
            this.btnExport.ImageTextSpace = 5;
            this.btnExport.Location = new Point(0x2fa, 0x17);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(0x66, 40);
            this.btnExport.TabIndex = 89;
            this.btnExport.Text = "导出数据excel";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnSave.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.ImageTextSpace = 5;
            this.btnSave.Location = new Point(0x1b9, 0x17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x66, 40);
            this.btnSave.TabIndex = 89;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.zenrarenImport.AccessibleRole = AccessibleRole.PushButton;
            this.zenrarenImport.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.zenrarenImport.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.zenrarenImport.ForeColor = Color.White;
            this.zenrarenImport.ImageTextSpace = 5;
            this.zenrarenImport.Location = new Point(0x28f, 0x17);
            this.zenrarenImport.Name = "zenrarenImport";
            this.zenrarenImport.Size = new Size(0x66, 40);
            this.zenrarenImport.TabIndex = 89;
            this.zenrarenImport.Text = "导入盘点excel";
            this.zenrarenImport.Click += new EventHandler(this.zenrarenImport_Click);
            this.btn_sele.AccessibleRole = AccessibleRole.PushButton;
            this.btn_sele.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btn_sele.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btn_sele.ForeColor = Color.White;
            this.btn_sele.ImageTextSpace = 5;
            this.btn_sele.Location = new Point(0x14e, 0x17);
            this.btn_sele.Name = "btn_sele";
            this.btn_sele.Size = new Size(0x66, 40);
            this.btn_sele.TabIndex = 89;
            this.btn_sele.Text = "查询";
            this.btn_sele.Click += new EventHandler(this.btn_sele_Click);
            this.comboBoxProductClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProductClass.FormattingEnabled = true;
            this.comboBoxProductClass.Location = new Point(0x7a, 0x43);
            this.comboBoxProductClass.Name = "comboBoxProductClass";
            this.comboBoxProductClass.Size = new Size(0xa9, 0x1c);
            this.comboBoxProductClass.TabIndex = 85;
            this.comboBoxProductClass.SelectedIndexChanged += new EventHandler(this.comboBoxProductClass_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(0x27, 0x43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4f, 20);
            this.label4.TabIndex = 86;
            this.label4.Text = "商品类别：";
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(6, 0x1d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 0x18);
            this.label3.TabIndex = 83;
            this.label3.Text = "商品编号/名称：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(899, 0x231);
            base.Controls.Add(this.panelEx11);
            base.Name = "ProductCheck";
            this.Text = "库存盘点";
            base.Load += new EventHandler(this.ProductCheck_Load);
            this.panelEx11.ResumeLayout(false);
            (this.DataGridViewCheckNumber as ISupportInitialize).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
