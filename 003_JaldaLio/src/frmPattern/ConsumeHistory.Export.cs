/*
 * Exports a chosen grid of the form to an .xls workbook on a BackgroundWorker, fills the item grid
 * for one selected order, and prints a receipt for one order. A menu click sets exportGrid,
 * exportType and exportFilePath, wires ExportExcelex, ExportProgress and ExportFinish to
 * exportWorker, starts it and blocks on the modal progress form. ExportExcelex reads those three
 * fields, so they must be set before RunWorkerAsync. ExportExcelex reports progress as it goes,
 * and ExportFinish closes the dialog. The receipt path queries the order with its item lines,
 * fills report parameters from the order and the member, and prints.
 */
namespace JaldaLio.frmPattern
{
    using DevComponents.DotNetBar;
    using NickLee.Common;
    using NPOI.HSSF.UserModel;
    using NPOI.HSSF.Util;
    using NPOI.SS.UserModel;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using JaldaLio.FormsMember;
    using JaldaLio.Modules;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;

    public partial class ConsumeHistory : KeyShortcutForm
    {
        /// <summary>
        /// Runs as the worker's DoWork handler. Each grid row becomes one sheet row, and grid
        /// column 0 is skipped, so grid column c lands in sheet column c - 1. With exportType 3 the
        /// order's item lines follow each row, so rowIndex counts sheet rows while gridRowIndex
        /// counts grid rows. Exceptions thrown while building the sheet leave this handler and
        /// reach ExportFinish through e.Error; only failures while writing or opening the file are
        /// caught here.
        /// </summary>
        public void ExportExcelex(object sender, DoWorkEventArgs e)
        {
            HSSFWorkbook workbook1 = new HSSFWorkbook();
            ISheet sheet1;
            // Type 3 and all other types get different sheet names.
            if (this.exportType == 3)
            {
                sheet1 = workbook1.CreateSheet("会员列表");
            }
            else
            {
                sheet1 = workbook1.CreateSheet("订单详情");
            }
            int rowCount = this.exportGrid.Rows.Count;
            int columnCount = this.exportGrid.Columns.Count;
            // The four styles are created once per workbook and shared by every cell that uses
            // them: green for headers, white for data rows, and two grey shades for item lines.
            ICellStyle headerStyle = NPOIExcel.CreateCellStyle(workbook1, HSSFColor.Green.Index, 12, 1);
            ICellStyle rowStyle = NPOIExcel.CreateCellStyle(workbook1, HSSFColor.White.Index, 12, 255);
            ICellStyle detailStyle = NPOIExcel.CreateCellStyle(workbook1, HSSFColor.Grey25Percent.Index, 12, 255);
            ICellStyle detailHeaderStyle = NPOIExcel.CreateCellStyle(workbook1, HSSFColor.Grey50Percent.Index, 12, 255);
            int rowIndex = 0;
            int gridRowIndex = 0;
            IRow headerRow = sheet1.CreateRow(0);
            foreach (DataGridViewRow gridRow in this.exportGrid.Rows)
            {
                IRow row = sheet1.CreateRow(rowIndex + 1);
                // Computed from rowIndex, the sheet row counter. Without item lines, the first of
                // 4 grid rows reports 25 and the last reports 100.
                int progress = (int)(((double)(rowIndex + 1)) / ((double)rowCount) * 100.0);
                this.exportWorker.ReportProgress(progress);
                for (int col = 1; col < columnCount; col++)
                {
                    // Headers are written only while the first data row is filled, so the header
                    // row gets one cell per exported column. Each column is set to 3840, which in
                    // NPOI's 1/256-character units is 15 characters wide.
                    if (rowIndex == 0)
                    {
                        ICell headerCell = headerRow.CreateCell(col - 1);
                        sheet1.SetColumnWidth(col - 1, 3840);
                        headerCell.SetCellValue(this.exportGrid.Columns[col].HeaderText);
                        headerCell.CellStyle = headerStyle;
                    }
                    ICell cell = row.CreateCell(col - 1);
                    cell.CellStyle = rowStyle;
                    cell.SetCellValue(this.exportGrid.Rows[gridRowIndex].Cells[col].Value.ToString());
                }
                // Moves past the data row just written; item rows use pre-increment, so they
                // follow it directly.
                rowIndex++;
                if (this.exportType == 3)
                {
                    // Grid column 1 is used as the order code for the item lookup.
                    DataTable dataTable = new OrderDetail().GetOrderDetailByOrderCode(this.exportGrid.Rows[gridRowIndex].Cells[1].Value.ToString());
                    if ((dataTable != null) && (dataTable.Rows.Count > 0))
                    {
                        // When int_0 is 0, a grey header row for columns 1 to 6 is written before
                        // the item lines.
                        if (this.int_0 == 0)
                        {
                            IRow detailHeaderRow = sheet1.CreateRow(++rowIndex);
                            ICell cell1 = detailHeaderRow.CreateCell(1);
                            cell1.SetCellValue("序号");
                            cell1.CellStyle = detailHeaderStyle;
                            ICell cell2 = detailHeaderRow.CreateCell(2);
                            cell2.SetCellValue("产品编号");
                            cell2.CellStyle = detailHeaderStyle;
                            ICell cell3 = detailHeaderRow.CreateCell(3);
                            cell3.SetCellValue("产品名称");
                            cell3.CellStyle = detailHeaderStyle;
                            ICell cell4 = detailHeaderRow.CreateCell(4);
                            cell4.SetCellValue("单价");
                            cell4.CellStyle = detailHeaderStyle;
                            ICell cell5 = detailHeaderRow.CreateCell(5);
                            cell5.SetCellValue("数量");
                            cell5.CellStyle = detailHeaderStyle;
                            ICell cell6 = detailHeaderRow.CreateCell(6);
                            cell6.SetCellValue("合计");
                            cell6.CellStyle = detailHeaderStyle;
                        }
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            IRow detailRow = sheet1.CreateRow(++rowIndex);
                            for (int j = 0; j < dataTable.Columns.Count; j++)
                            {
                                // Item cells start at column 1, one column right of where order
                                // rows start, and take the table's columns in order.
                                ICell detailCell = detailRow.CreateCell(j + 1);
                                detailCell.CellStyle = detailStyle;
                                detailCell.SetCellValue(dataTable.Rows[i][j].ToString());
                            }
                        }
                        this.int_0 = 0;
                    }
                }
                gridRowIndex++;
            }
            try
            {
                // File.Create overwrites an existing file at the path. The using block closes the
                // stream before the file can be opened.
                using (FileStream stream = File.Create(this.exportFilePath))
                {
                    workbook1.Write(stream);
                }
                // OK opens the file; Cancel just ends the work.
                if (MessageBox.Show(string.Format("导出Excel到'{0}'成功,是否立刻打开这个文件?", this.exportFilePath), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.OpenExportedFile(this.exportFilePath);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Asks the system to start the file with its Open verb. Any failure to start is reported
        /// as a missing-Excel message.
        /// </summary>
        private void OpenExportedFile(string filePath)
        {
            try
            {
                Process process1 = new Process();
                process1.StartInfo.FileName = filePath;
                process1.StartInfo.Verb = "Open";
                process1.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process1.Start();
            }
            catch
            {
                MessageBox.Show(this, "你的计算机中未安装Excel,不能打开该文档!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that called RunWorkerAsync, here the UI
        /// thread. It shows the last reported percent on the progress form.
        /// </summary>
        public void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            this.exportProgressForm.CommunicationBar = "已完成 : % " + e.ProgressPercentage.ToString();
        }

        public void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress dialog ends the modal ShowDialog in ExportOrderLog_Click.
            this.exportProgressForm.Close();
            // Errors thrown by ExportExcelex outside its own try block arrive here.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ExportOrderLog_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if ((item == null) || (item.Tag == null))
            {
                return;
            }
            // Tag is parsed as hexadecimal. 1 exports dataGridView1, 2 exports
            // dataGridView_DetailList, and 3 exports dataGridView1 with each order's item lines.
            // Other values leave exportGrid as it was.
            int num = Convert.ToInt32(item.Tag.ToString(), 16);
            // Reset first so that a previous type 3 export does not carry over into types 1 and 2.
            this.exportType = 0;
            switch (num)
            {
                case 1:
                    this.exportGrid = this.dataGridView1;
                    break;

                case 2:
                    this.exportGrid = this.dataGridView_DetailList;
                    break;

                case 3:
                    this.exportGrid = this.dataGridView1;
                    this.exportType = 3;
                    break;
            }
            if (this.exportGrid.Rows.Count <= 0)
            {
                MessageBox.Show("没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.exportFilePath = this.Rpt180_ToXLS("Microsoft Excel Document", "Microsoft Excel|*.xls", "会员订单数据");
            if (this.exportFilePath != "")
            {
                this.exportProgressForm.CommunicationBar = "导出订单信息..";
                // Removing before adding keeps one subscription per handler across repeated
                // clicks, and removing a handler that was never added does nothing. Without this,
                // each export would run ExportExcelex once per earlier click.
                this.exportWorker.DoWork -= new DoWorkEventHandler(this.ExportExcelex);
                this.exportWorker.ProgressChanged -= new ProgressChangedEventHandler(this.ExportProgress);
                this.exportWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.ExportFinish);
                this.exportWorker.DoWork += new DoWorkEventHandler(this.ExportExcelex);
                this.exportWorker.ProgressChanged += new ProgressChangedEventHandler(this.ExportProgress);
                this.exportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ExportFinish);
                this.exportWorker.WorkerReportsProgress = true;
                this.exportWorker.RunWorkerAsync();
                // ShowDialog blocks this handler until ExportFinish closes the form.
                this.exportProgressForm.ShowDialog();
            }
            else
            {
                // Reached when the save prompt returns an empty path, so no export starts.
                MessageBox.Show("您必须选择一个存储位置并指定文件名.", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void txtCardNumber_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter in this box runs the same query as the query button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Fills the item grid only when exactly one order row is selected. A null or empty lookup
        /// leaves the grid's previous contents in place.
        /// </summary>
        private void ShowSelectedOrderDetail()
        {
            if (this.dataGridView_OrderList.SelectedRows.Count == 1)
            {
                string orderCode = this.dataGridView_OrderList.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();
                DataTable orderDetailByOrderCode = new OrderDetail().GetOrderDetailByOrderCode(orderCode);
                if ((orderDetailByOrderCode != null) && (orderDetailByOrderCode.Rows.Count > 0))
                {
                    this.dataGridView_DetailList.DataSource = orderDetailByOrderCode;
                }
            }
        }

        private void dataGridView_OrderList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so a double-click there selects nothing new and only
            // reloads details for the current selection.
            if (e.RowIndex != -1)
            {
                this.dataGridView_OrderList.Rows[e.RowIndex].Selected = true;
            }
            this.ShowSelectedOrderDetail();
        }

        public void OrderPrint_Three(ModelOrderLog orderlog, ModelMemCard memInfo)
        {
            try
            {
                FastReport.Report report1 = new FastReport.Report();
                // Quotes in the order code are doubled so the value stays inside the SQL string
                // literal. The WHERE clause filters on the order table, so an order with no item
                // lines still returns its order row.
                DataSet listCollect = new OrderDetail().GetListCollect("SELECT hy_dd_sp_t.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,hy_dd_t.Remark,hy_dd_t.CreateTime,MasterName,hy_dd_t.OrderCode,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CardID,hy_dd_t.MemName,hy_dd_t.OrderType from hy_dd_t  left join hy_dd_sp_t on hy_dd_t.orderCode=hy_dd_sp_t.orderCode where  hy_dd_t.orderCode='" + (orderlog.OrderCode ?? "").Replace("'", "''") + "' ");
                // Renamed before RegisterData so the report finds the data under the name Table.
                listCollect.Tables[0].TableName = "Table";
                // All three branches load the same report file.
                if ((orderlog.OrderType == 3) || (orderlog.OrderType == 9))
                {
                    report1.Load(ZENRARENConfig.ThreeReportPath);
                }
                else if (orderlog.OrderType == 2)
                {
                    report1.Load(ZENRARENConfig.ThreeReportPath);
                }
                else
                {
                    report1.Load(ZENRARENConfig.ThreeReportPath);
                }
                report1.RegisterData(listCollect);
                report1.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title);
                report1.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote);
                // This reads the first result row, which the order row supplies even without item
                // lines.
                int cardId = Convert.ToInt32(listCollect.Tables[0].Rows[0]["CardID"].ToString());
                // Card IDs 0 and 59 print zero balance and zero points instead of the member's
                // values.
                if ((cardId == 0) || (cardId == 59))
                {
                    report1.SetParameterValue("MemMoney", "0");
                    report1.SetParameterValue("MemPoint", "0");
                }
                else
                {
                    report1.SetParameterValue("MemMoney", memInfo.Money);
                    report1.SetParameterValue("MemPoint", memInfo.Point);
                }
                // An empty remark prints a fixed placeholder; any other value prints as is.
                report1.SetParameterValue("Remark", orderlog.Remark == "" ? "无" : orderlog.Remark);
                // PayInfo is '|'-separated, and its fifth field is printed as FindZero and
                // subtracted from TotalMoney. For example, '...|5.50' with TotalMoney 100 prints
                // 5.50 and MemPayMoney 94.50. With fewer than five fields the subtracted amount is
                // 0.
                string[] strArray = orderlog.PayInfo.Split(new char[] { '|' });
                decimal num = 0M;
                if (strArray.Length >= 5)
                {
                    num = Convert.ToDecimal(strArray[4]);
                }
                report1.SetParameterValue("FindZero", num.ToString("0.00"));
                report1.SetParameterValue("MemPayMoney", ((Convert.ToDecimal(orderlog.TotalMoney)) - num).ToString("0.00"));
                report1.Prepare();
                report1.Print();
            }
            catch (Exception)
            {
                // Any exception while querying, loading, filling or printing ends in this one
                // generic message.
                TZXControlLibrary.MessageBoxUnitd.TZXMessageBox.Show("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
            }
        }
    }
}
