using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.frmReport
{
    public partial class ReportOrder
    {
        private DataGridView dgvOrder;
        private Button btnPrint;
        private Button btnExport;

        private void InitializeComponent()
        {
            dgvOrder = new DataGridView { Name = "dgvOrder", Location = new Point(10, 10), Size = new Size(760, 380), ReadOnly = true, AllowUserToAddRows = false };
            btnPrint = new Button { Name = "btnPrint", Text = "打印", Location = new Point(590, 400), Width = 85 };
            btnExport = new Button { Name = "btnExport", Text = "导出", Location = new Point(685, 400), Width = 85 };
            btnPrint.Click += btnPrint_Click;
            btnExport.Click += btnExport_Click;
            Controls.AddRange(new Control[] { dgvOrder, btnPrint, btnExport });
            ClientSize = new Size(780, 435);
            StartPosition = FormStartPosition.CenterParent;
            Name = "ReportOrder";
            Text = "订单报表";
            Load += ReportOrder_Load;
        }
    }
}
