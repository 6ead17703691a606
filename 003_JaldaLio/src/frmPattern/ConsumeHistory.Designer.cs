using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Controls;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeHistory
    {
        private IContainer components = null;
        private DateTimePicker dateTimePicker_Start;
        private DateTimePicker dateTimePicker_End;
        private MaskedTextBox maskedTextBox_Start;
        private MaskedTextBox maskedTextBox_End;
        private TextBox txtCardNumber;
        private ComboBox comboBox_OrderType;
        private ComboBox comboBox_PayType;
        private Button btnQuery;
        private MenuStrip menuStrip_Export;
        private DataGridView dataGridView_OrderList;
        private DataGridView dataGridView_DetailList;
        private DataGridView dataGridView1;
        private Pager pager_List;
        private ContextMenuStrip contextMenuStrip_Right;
        private BackgroundWorker exportWorker;
        private FormStateDiagram exportProgressForm;

        public ConsumeHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new Container();
            dateTimePicker_Start = new DateTimePicker { Name = "dateTimePicker_Start", ShowCheckBox = true, Format = DateTimePickerFormat.Short, Location = new Point(70, 8), Width = 120 };
            maskedTextBox_Start = new MaskedTextBox { Name = "maskedTextBox_Start", Mask = "00:00:00", Location = new Point(195, 8), Width = 60 };
            dateTimePicker_End = new DateTimePicker { Name = "dateTimePicker_End", ShowCheckBox = true, Format = DateTimePickerFormat.Short, Location = new Point(285, 8), Width = 120 };
            maskedTextBox_End = new MaskedTextBox { Name = "maskedTextBox_End", Mask = "00:00:00", Location = new Point(410, 8), Width = 60 };
            txtCardNumber = new TextBox { Name = "txtCardNumber", Location = new Point(540, 8), Width = 120 };
            comboBox_OrderType = new ComboBox { Name = "comboBox_OrderType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 38), Width = 120 };
            comboBox_PayType = new ComboBox { Name = "comboBox_PayType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(285, 38), Width = 120 };
            btnQuery = new Button { Name = "btnQuery", Text = "查询", Location = new Point(540, 36), Width = 80 };
            menuStrip_Export = new MenuStrip { Name = "menuStrip_Export", Dock = DockStyle.None, Location = new Point(630, 36) };
            ToolStripMenuItem export = new ToolStripMenuItem("导出");
            export.DropDownItems.Add(new ToolStripMenuItem("导出订单列表", null, ExportOrderLog_Click) { Name = "toolStripMenuItem_ExportList", Tag = "1" });
            export.DropDownItems.Add(new ToolStripMenuItem("导出订单明细", null, ExportOrderLog_Click) { Name = "toolStripMenuItem_ExportDetail", Tag = "2" });
            export.DropDownItems.Add(new ToolStripMenuItem("导出订单及明细", null, ExportOrderLog_Click) { Name = "toolStripMenuItem_ExportAll", Tag = "3" });
            menuStrip_Export.Items.Add(export);
            dataGridView_OrderList = NewGrid("dataGridView_OrderList", new Point(8, 70), new Size(880, 300));
            dataGridView_DetailList = new DataGridView { Name = "dataGridView_DetailList", Location = new Point(8, 410), Size = new Size(880, 150), ReadOnly = true, AllowUserToAddRows = false };
            dataGridView1 = NewGrid("dataGridView1", new Point(8, 70), new Size(880, 300));
            dataGridView1.Visible = false;
            pager_List = new Pager { Name = "pager_List", Location = new Point(8, 375) };
            pager_List.EventPaging += pager_List_EventPaging;
            contextMenuStrip_Right = new ContextMenuStrip(components) { Name = "contextMenuStrip_Right" };
            exportWorker = new BackgroundWorker();
            exportProgressForm = new FormStateDiagram();
            btnQuery.Click += btnQuery_Click;
            txtCardNumber.KeyDown += txtCardNumber_KeyDown_1;
            dataGridView_OrderList.CellDoubleClick += dataGridView_OrderList_CellDoubleClick;
            dataGridView_OrderList.CellMouseClick += dataGridView_OrderList_CellMouseClick;
            Controls.Add(new Label { Text = "开始时间", Location = new Point(8, 12), AutoSize = true });
            Controls.Add(new Label { Text = "结束时间", Location = new Point(260, 12), AutoSize = true });
            Controls.Add(new Label { Text = "会员卡号", Location = new Point(480, 12), AutoSize = true });
            Controls.Add(new Label { Text = "消费类型", Location = new Point(8, 42), AutoSize = true });
            Controls.Add(new Label { Text = "支付方式", Location = new Point(220, 42), AutoSize = true });
            Controls.AddRange(new Control[] { dateTimePicker_Start, maskedTextBox_Start, dateTimePicker_End, maskedTextBox_End, txtCardNumber, comboBox_OrderType, comboBox_PayType, btnQuery, menuStrip_Export, dataGridView_OrderList, dataGridView1, pager_List, dataGridView_DetailList });
            ClientSize = new Size(900, 570);
            Name = "ConsumeHistory";
            Text = "消费历史";
            Load += ConsumeHistory_Load;
            Activated += ConsumeHistory_Activated;
        }

        private static DataGridView NewGrid(string name, Point location, Size size)
        {
            DataGridView grid = new DataGridView { Name = name, Location = location, Size = size, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            string[,] columns = { { "Column_ID", "编号" }, { "Column_OrderCode", "订单号" }, { "Column_CardID", "卡号" }, { "Column_MemName", "姓名" }, { "Column_TotalMoney", "应付金额" }, { "Column_Discount", "折后金额" }, { "Column_PayMoney", "实收金额" }, { "Column_TotalNumber", "数量" }, { "Column_GavePoint", "积分" }, { "Column_PayType", "支付方式" }, { "Column_PayInfo", "支付明细" }, { "Column_OrderType", "消费类型" }, { "Column_CreateTime", "消费时间" }, { "Column_Remark", "备注" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                grid.Columns.Add(columns[i, 0], columns[i, 1]);
            }
            grid.Columns[0].Visible = false;
            return grid;
        }
    }
}
