/*
 * Shows stock adjustment vouchers in a modal report dialog and lets the user filter and select
 * them. Show sets captions, binds the header grid and applies filters, then opens the form. The
 * search button fills the header and detail tables in dataSet1. Every control handler goes back
 * through RefreshData, which builds the text filter on bindingSourceList and the selection, type
 * and date filter on bindingSource1.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Threading;
using TZXDBTransfer_2005;
using ZENRARENWinPOSLibrary;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using ZENRARENCommonFunction;
using ZENRARENControlLibrary;

namespace JaldaLio.frmReport
{
    public partial class ReportStock : KeyShortcutForm
    {
        /// <summary>
        /// Resource lookup in the executing assembly; supplies captions and the read-only cell
        /// color.
        /// </summary>
        ResourceManager global;

        public ReportStock()
        {
            InitializeComponent();
            global = new ResourceManager("ZENRARENWinPOSLibrary.Language.global_Language", System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Setup must run before ShowDialog, which blocks until the dialog closes.
        /// </summary>
        public void Show()
        {
            InitialForm();
            InitialField();
            ShowDialog();
        }

        private void InitialField()
        {
            // Both date pickers show the login date while they hold no value.
            datetimeFrom.NullValue = datetimeTo.NullValue = globalFm.LogInDate();
        }

        private void InitialForm()
        {
            // Caption is "-" + report text + "-" + stock text.
            this.Text = "-" + global.GetObject("BARREPORT") + "-" + global.GetObject("STOCK");
            btnSearch.Text = global.GetObject("KEYOK").ToString();
            btnCancel.Text = global.GetObject("KEYCANCEL").ToString();
            btnPrint.Text = global.GetObject("KEYPRINT").ToString();
            label3.Text = label5.Text = global.GetObject("DATEPERIOD").ToString();

            bindingSourceList.DataSource = dataSet1;
            bindingSourceList.DataMember = "tStockAdjust";

            RefreshData();
        }

        void RefreshData()
        {
            // For VCH_DOCNO the match runs on MPM_CODE joined to the number as text, so code "AB"
            // with number 12 reads "AB12" and a search for "B1" finds it. Single quotes are
            // doubled to escape them in the filter expression; for any other choice, the combo
            // text is used as the column name.
            if (comboBox1.Text == "VCH_DOCNO")
                bindingSourceList.Filter = string.Format(
                    "(MPM_CODE + CONVERT(VCH_DOCNO, 'System.String')) like '%{0}%'", textSearchBox1.Text.Replace("'", "''"));
            else bindingSourceList.Filter = comboBox1.Text + " like '%" + textSearchBox1.Text.Replace("'", "''") + "%'";

            // Each refresh sets every header row's Select to match checkBox1, so single grid ticks
            // are replaced on the next refresh.
            if (checkBox1.Checked)
                foreach (DataRow item in dataSet1.tStockAdjust.Rows)
                    item["Select"] = 1;
            else
                foreach (DataRow item in dataSet1.tStockAdjust.Rows)
                    item["Select"] = 0;

            // radio1 keeps only AD vouchers, radio2 only OS, and with neither checked both types
            // pass. Dates use the sortable "s" format, and BETWEEN includes both ends.
            if (radio1.Checked || radio2.Checked)
                bindingSource1.Filter = string.Format("[Select] = 1 AND " + ((radio1.Checked) ? "VCH_TYPE = 'AD' AND" : "VCH_TYPE = 'OS' AND") + " VCH_DATE BETWEEN '{0}' AND '{1}'", datetimeFrom.Value.ToString("s"), datetimeTo.Value.ToString("s"));
            else
                bindingSource1.Filter = string.Format("[Select] = 1 AND (VCH_TYPE = 'AD' OR VCH_TYPE = 'OS') AND VCH_DATE BETWEEN '{0}' AND '{1}'", datetimeFrom.Value.ToString("s"), datetimeTo.Value.ToString("s"));


            DisplayClass.ShowDataGridInfo(datagridView1);
            DisplayClass.ShowDataGridInfo(datagridView2);
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            SearchData();
        }

        void SearchData()
        {
            groupBox2.Visible = true;

            // Existing rows are not cleared before a fill, so repeated searches load into the rows
            // already held.
            tStockAdjustTableAdapter.ClearBeforeFill = false;
            tStockAdjustDetailTableAdapter.ClearBeforeFill = false;
            tStockAdjustTableAdapter.Fill(dataSet1.tStockAdjust);
            tStockAdjustDetailTableAdapter.Fill(dataSet1.tStockAdjustDetail);

            RefreshData();

            SetReaOnly();
            DisplayClass.ShowDataGridInfo(datagridView1);
            DisplayClass.ShowDataGridInfo(datagridView2);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        void btnPrint_Click(object sender, EventArgs e)
        {            
        }
          
        /// <summary>
        /// Only DtlQty and DtlUnitCost stay editable in the detail grid; all other columns become
        /// read-only and take the resource color.
        /// </summary>
        void SetReaOnly()
        {
            foreach (DataGridViewColumn item in datagridView2.Columns)
            {
                if (item.Name != "DtlQty" && item.Name != "DtlUnitCost")
                {
                    item.ReadOnly = true;
                    item.DefaultCellStyle.BackColor = (Color)global.GetObject("READONLY_COLOR");
                }
            }
        }

        void searchTextBox1_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// RefreshData sets the Select values again the same way.
        /// </summary>
        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
                foreach (DataRow item in dataSet1.tStockAdjust.Rows)
                    item["Select"] = 1;
            else
                foreach (DataRow item in dataSet1.tStockAdjust.Rows)
                    item["Select"] = 0;

            RefreshData();
        }

        void radio1_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// RowIndex below zero is a header click. The toggle reads EditedFormattedValue, so a tick
        /// that is not yet committed is counted.
        /// </summary>
        void datagridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell cell = datagridView1.Rows[e.RowIndex].Cells["Select"] as DataGridViewCheckBoxCell;
                cell.Value = !((bool)cell.EditedFormattedValue); 
            }
        }

        /// <summary>
        /// RefreshData itself applies the select-all state.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            RefreshData();
        }

    }
}
