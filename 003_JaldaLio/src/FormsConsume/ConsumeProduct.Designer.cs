using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeProduct
    {
        private Label label_MemInfo;
        private ComboBox cbxGoods;
        private TextBox txtNumber;
        private Button btnAdd;
        private Button btnRemove;
        private DataGridView dgvOrder;
        private Label label_Total;
        private TextBox txtRemark;
        private Button btnPay;

        private void InitializeComponent()
        {
            label_MemInfo = new Label { Name = "label_MemInfo", Location = new Point(10, 10), Size = new Size(560, 20) };
            cbxGoods = new ComboBox { Name = "cbxGoods", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 38), Width = 240 };
            txtNumber = new TextBox { Name = "txtNumber", Text = "1", Location = new Point(260, 38), Width = 60 };
            btnAdd = new Button { Name = "btnAdd", Text = "添加", Location = new Point(330, 37), Width = 70 };
            btnRemove = new Button { Name = "btnRemove", Text = "删除", Location = new Point(405, 37), Width = 70 };
            dgvOrder = new DataGridView { Name = "dgvOrder", Location = new Point(10, 70), Size = new Size(560, 260), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            dgvOrder.Columns.Add("GoodsCode", "商品编号");
            dgvOrder.Columns.Add("GoodsName", "商品名称");
            dgvOrder.Columns.Add("Price", "单价");
            dgvOrder.Columns.Add("Number", "数量");
            dgvOrder.Columns.Add("Discount", "折扣");
            dgvOrder.Columns.Add("DiscountPrice", "金额");
            label_Total = new Label { Name = "label_Total", Location = new Point(10, 340), Size = new Size(200, 20) };
            Controls.Add(new Label { Text = "备注", Location = new Point(220, 342), AutoSize = true });
            txtRemark = new TextBox { Name = "txtRemark", Location = new Point(260, 338), Width = 200 };
            btnPay = new Button { Name = "btnPay", Text = "结账", Location = new Point(470, 336), Width = 100 };
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnPay.Click += btnPay_Click;
            Controls.AddRange(new Control[] { label_MemInfo, cbxGoods, txtNumber, btnAdd, btnRemove, dgvOrder, label_Total, txtRemark, btnPay });
            ClientSize = new Size(580, 370);
            StartPosition = FormStartPosition.CenterParent;
            Name = "ConsumeProduct";
            Text = "会员消费";
            Load += ConsumeProduct_Load;
        }
    }
}
