using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastReport;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.frmReport
{
    /// <summary>
    /// 订单报表: the goods lines of one order (CurrentOrderCode) or of every order of a member
    /// (CurrentCardID), shown in a grid and printed or exported through the report renderer.
    /// </summary>
    public partial class ReportOrder : KeyShortcutForm
    {
        public string CurrentCardID;
        public string CurrentOrderCode;
        private DataTable m_dataOrder;

        public ReportOrder()
        {
            InitializeComponent();
        }

        private void ReportOrder_Load(object sender, EventArgs e)
        {
            OrderLog bll = new OrderLog();
            if (!string.IsNullOrEmpty(this.CurrentOrderCode))
            {
                this.m_dataOrder = bll.GetDetailReportList(this.CurrentOrderCode).Tables[0];
            }
            else
            {
                int count = 0;
                this.m_dataOrder = null;
                foreach (DataRow row in bll.GetConsumeHistoryByCardID(10000, 0, ref count, this.CurrentCardID ?? "").Rows)
                {
                    DataTable detail = bll.GetDetailReportList(row["OrderCode"].ToString()).Tables[0];
                    if (this.m_dataOrder == null)
                    {
                        this.m_dataOrder = detail;
                    }
                    else
                    {
                        this.m_dataOrder.Merge(detail);
                    }
                }
                if (this.m_dataOrder == null)
                {
                    this.m_dataOrder = bll.GetDetailReportList("").Tables[0];
                }
            }
            this.m_dataOrder.TableName = "Table";
            this.dgvOrder.DataSource = this.m_dataOrder;
        }

        private Report CreateReport()
        {
            Report report = new Report();
            report.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "ReportOrder.frx"));
            DataSet data = new DataSet();
            data.Tables.Add(this.m_dataOrder.Copy());
            report.RegisterData(data);
            report.SetParameterValue("CardID", this.CurrentCardID ?? "");
            report.SetParameterValue("OrderCode", this.CurrentOrderCode ?? "");
            report.Prepare();
            return report;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.m_dataOrder.Rows.Count == 0)
            {
                MessageBox.Show("没有数据,无法打印!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Report report = this.CreateReport();
            report.Print();
            report.Dispose();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.m_dataOrder.Rows.Count == 0)
            {
                MessageBox.Show("没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "导出订单";
            saveFileDialog.FileName = "订单数据";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Report report = this.CreateReport();
                report.Export(saveFileDialog.FileName);
                report.Dispose();
            }
        }
    }
}
