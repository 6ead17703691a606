/*
 * Builds an Excel workbook from the member grid dgvOne, saves it to m_exportFileName and offers to
 * open the saved file. ExportExcel fits a BackgroundWorker DoWork handler and reports progress
 * once per grid row. ExportProgress shows that percentage on m_stateDiagram, and ExportFinish
 * closes m_stateDiagram when the worker completes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        #region 导出会员列表到Excel文件

        /// <summary>
        /// 导出会员列表到Excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExportExcel(object sender, DoWorkEventArgs e)
        {
            IWorkbook HSSFWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = HSSFWorkbook.CreateSheet("会员列表");
            // If the grid has no rows, the loop never runs, so the sheet holds only an empty
            // header row.
            int count = this.dgvOne.Rows.Count;
            int columncount = this.dgvOne.Columns.Count;
            // The header style gets a green fill and the data style a white fill, both built on
            // the same workbook that uses them.
            ICellStyle headstyle = CreateStyleCellForExcel(HSSFWorkbook, HSSFColor.Green.Index, 12, 1);
            ICellStyle rowstyle = CreateStyleCellForExcel(HSSFWorkbook, HSSFColor.White.Index, 12, 255);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < count; i++)
            {
                IRow rowtemp = sheet.CreateRow(i + 1);
                // The percentage is rows done over total rows; with 4 rows, it reports 25, 50, 75
                // and 100.
                int process = (int)((double)(i + 1) / (double)count * 100);
                backgroundWorker.ReportProgress(process);
                // The first two grid columns are skipped, and grid column j goes to sheet column
                // j-2, so grid column 2 lands in sheet column 0.
                for (int j = 2; j < columncount; j++)
                {
                    // Header cells are filled only while the first data row is written, so the
                    // header is built once alongside it.
                    if (i == 0)//表头
                    {
                        ICell headcell = header.CreateCell(j - 2);
                        // NPOI column width is in 1/256 of a character, so this is 20 characters.
                        sheet.SetColumnWidth(j - 2, 20 * 256);
                        headcell.SetCellValue(dgvOne.Columns[j].HeaderText);
                        headcell.CellStyle = headstyle;
                    }
                    ICell celltemp = rowtemp.CreateCell(j - 2);
                    celltemp.CellStyle = rowstyle;
                    // Every value is written as text, so numbers and dates end up as strings in
                    // the sheet.
                    celltemp.SetCellValue(dgvOne.Rows[i].Cells[j].Value.ToString());
                }
            }
            //写入文件 
            try
            {
                // FileMode.Create replaces any existing file, and any error while opening or
                // writing it falls to the catch below.
                using (FileStream file = new FileStream(m_exportFileName, FileMode.Create))
                {

                    HSSFWorkbook.Write(file);
                }
                DialogResult fileBool = MessageBox.Show("导出Excel到'" + m_exportFileName + "'成功,是否立刻打开这个文件?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                //是否打开该文件?
                if (DialogResult.OK == fileBool)
                {
                    OpenFile(m_exportFileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region 打开导出的数据文件

        /// <summary>
        /// 打开导出的数据文件
        /// </summary>
        /// <param name="name">文件名</param>
        private void OpenFile(string name)
        {
            try
            {
                // The document itself is given as the process file name, so the program that
                // starts is whichever one is associated with its type.
                Process pro = new Process();
                pro.StartInfo.FileName = name;
                pro.StartInfo.Verb = "Open";
                pro.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                pro.Start();
            }
            catch
            {
                // Any failure to start the process shows this same message, whatever its cause.
                MessageBox.Show(this, "你的计算机中未安装Excel,不能打开该文档!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region BackgroundWorker 报告进度

        /// <summary>
        /// BackgroundWorker完成报告进度后,同时将FormStateDiagram控件更新，对外报告操作进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            m_stateDiagram.Text = "已完成 : % " + e.ProgressPercentage.ToString();
        }
        #endregion
        #region BackgroundWorker 完成

        /// <summary>
        /// BackgroundWorker完成后,把FormStateDiagram控件也同时关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            m_stateDiagram.CloseMySelf();
        }
        #endregion
    }
}
