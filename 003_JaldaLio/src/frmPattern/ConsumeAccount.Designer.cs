using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Controls;
using JaldaLio.ZENRARENControls;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeAccount
    {
        private static T Place<T>(T control, string text, int x, int y, int width) where T : Control
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, control is ComboBox ? 21 : 20);
            return control;
        }

        private static DataGridViewTextBoxColumn Column(string name, string header, bool visible)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Visible = visible, ReadOnly = true };
        }

        /// <summary>
        /// 结账窗口: the member box and the member's figures on top, the bill's figures, the
        /// bill's lines (station rent rows and goods rows), the staff pickers and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelEx1 = new PanelEx();
            this.groupBox_Query = new ZENRARENGroupBox();
            this.searchMemberControl = new ZenrarenSearchMember();
            this.label13 = Place(new Label(), "会员姓名:", 10, 60, 70);
            this.lblMemName = Place(new Label(), "", 80, 60, 120);
            this.label15 = Place(new Label(), "会员等级:", 210, 60, 70);
            this.lblMemLevel = Place(new Label(), "", 280, 60, 150);
            this.label9 = Place(new Label(), "卡内余额:", 10, 85, 70);
            this.lblMemMoney = Place(new Label(), "", 80, 85, 120);
            this.label7 = Place(new Label(), "卡内积分:", 210, 85, 70);
            this.lblMemPoint = Place(new Label(), "", 280, 85, 150);
            this.groupBox1 = new ZENRARENGroupBox();
            this.panel1 = new Panel();
            this.label1 = Place(new Label(), "订单号:", 10, 25, 70);
            this.lblOrderCode = Place(new Label(), "", 80, 25, 160);
            this.label3 = Place(new Label(), "包间:", 250, 25, 50);
            this.lblAreaName = Place(new Label(), "", 300, 25, 330);
            this.label5 = Place(new Label(), "商品消费:", 10, 50, 70);
            this.lblGoodsCost = Place(new Label(), "0.00", 80, 50, 90);
            this.label4 = Place(new Label(), "计时费用:", 180, 50, 70);
            this.lblPattern = Place(new Label(), "0.00", 250, 50, 90);
            this.label8 = Place(new Label(), "场租费:", 350, 50, 60);
            this.lblAreaRent = Place(new Label(), "0.00", 410, 50, 90);
            this.label11 = Place(new Label(), "押金:", 510, 50, 50);
            this.lblDeposit = Place(new Label(), "0.00", 560, 50, 80);
            this.label2 = Place(new Label(), "应收金额:", 10, 75, 70);
            this.lblTotalMoney = Place(new Label(), "0.00", 80, 75, 90);
            this.label10 = Place(new Label(), "折后金额:", 180, 75, 70);
            this.lblDiscountMoney = Place(new Label(), "0.00", 250, 75, 90);
            this.label6 = Place(new Label(), "获得积分:", 350, 75, 60);
            this.lblPoint = Place(new Label(), "0", 410, 75, 90);
            this.groupBox2 = new ZENRARENGroupBox();
            this.dataGridView_List = new DataGridView();
            this.Column_Guid = Column("Column_Guid", "Guid", false);
            this.GoodsID = Column("GoodsID", "GoodsID", false);
            this.areaCode = Column("areaCode", "包间", true);
            this.goods = Column("goods", "消费内容", true);
            this.price = Column("price", "单价", true);
            this.number = Column("number", "数量", true);
            this.money = Column("money", "金额", true);
            this.time = Column("time", "时间", true);
            this.Panl_Staff = new ZENRARENGroupBox();
            this.label16 = Place(new Label(), "员工一:", 10, 25, 55);
            this.cbxStaff1 = Place(new ComboBox(), "", 65, 22, 130);
            this.label29 = Place(new Label(), "员工二:", 210, 25, 55);
            this.cbxStaff2 = Place(new ComboBox(), "", 265, 22, 130);
            this.label30 = Place(new Label(), "员工三:", 410, 25, 55);
            this.cbxStaff3 = Place(new ComboBox(), "", 465, 22, 130);
            this.panel4 = new Panel();
            this.chkPrint = Place(new CheckBox(), "打印小票", 10, 12, 90);
            this.cbx_SmsConsumeAccountSend = Place(new CheckBox(), "发送短信", 105, 12, 90);
            this.btnSettle = Place(new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "结账(F5)", 430, 8, 100);
            this.buttonX1 = Place(new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "取消", 540, 8, 100);
            this.backgroundWorkerSettle = new BackgroundWorker();
            this.timerCalculationAmount = new Timer(this.components);
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();

            this.searchMemberControl.Location = new Point(10, 20);
            this.searchMemberControl.Size = new Size(420, 35);
            this.searchMemberControl.EventMemberSelected += new EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            this.groupBox_Query.Text = "会员信息";
            this.groupBox_Query.Location = new Point(10, 5);
            this.groupBox_Query.Size = new Size(650, 110);
            this.groupBox_Query.Controls.AddRange(new Control[] { this.searchMemberControl, this.label13, this.lblMemName, this.label15, this.lblMemLevel, this.label9, this.lblMemMoney, this.label7, this.lblMemPoint });

            this.lblTotalMoney.ForeColor = Color.Red;
            this.lblDiscountMoney.ForeColor = Color.Red;
            this.groupBox1.Text = "账单信息";
            this.groupBox1.Location = new Point(10, 120);
            this.groupBox1.Size = new Size(650, 105);
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.lblOrderCode, this.label3, this.lblAreaName, this.label5, this.lblGoodsCost, this.label4, this.lblPattern, this.label8, this.lblAreaRent, this.label11, this.lblDeposit, this.label2, this.lblTotalMoney, this.label10, this.lblDiscountMoney, this.label6, this.lblPoint, this.panel1 });
            this.panel1.Location = new Point(0, 0);
            this.panel1.Size = new Size(0, 0);

            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersVisible = false;
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_List.Columns.AddRange(new DataGridViewColumn[] { this.Column_Guid, this.GoodsID, this.areaCode, this.goods, this.price, this.number, this.money, this.time });
            this.dataGridView_List.Dock = DockStyle.Fill;
            this.dataGridView_List.CellClick += new DataGridViewCellEventHandler(this.dataGridViewDetail_CellClick);
            this.groupBox2.Text = "消费明细";
            this.groupBox2.Location = new Point(10, 230);
            this.groupBox2.Size = new Size(650, 200);
            this.groupBox2.Controls.Add(this.dataGridView_List);

            this.cbxStaff1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStaff2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStaff3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStaff1.SelectedIndexChanged += new EventHandler(this.cbxStaff1_SelectedIndexChanged);
            this.cbxStaff2.SelectedIndexChanged += new EventHandler(this.cbxStaff2_SelectedIndexChanged);
            this.cbxStaff3.SelectedIndexChanged += new EventHandler(this.cbxStaff3_SelectedIndexChanged);
            this.Panl_Staff.Text = "员工提成";
            this.Panl_Staff.Location = new Point(10, 435);
            this.Panl_Staff.Size = new Size(650, 55);
            this.Panl_Staff.Controls.AddRange(new Control[] { this.label16, this.cbxStaff1, this.label29, this.cbxStaff2, this.label30, this.cbxStaff3 });

            this.btnSettle.Click += new EventHandler(this.btnSettle_Click);
            this.buttonX1.DialogResult = DialogResult.Cancel;
            this.buttonX1.Click += delegate { this.Close(); };
            this.panel4.Location = new Point(10, 495);
            this.panel4.Size = new Size(650, 45);
            this.panel4.Controls.AddRange(new Control[] { this.chkPrint, this.cbx_SmsConsumeAccountSend, this.btnSettle, this.buttonX1 });

            this.timerCalculationAmount.Interval = 300;
            this.timerCalculationAmount.Tick += new EventHandler(this.timerCalculationAmount_Tick);

            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Controls.AddRange(new Control[] { this.groupBox_Query, this.groupBox1, this.groupBox2, this.Panl_Staff, this.panel4 });
            this.ClientSize = new Size(670, 545);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConsumeAccount";
            this.Text = "消费结账";
            this.Load += new EventHandler(this.ConsumeAccount_Load);
            this.Activated += new EventHandler(this.ConsumeAccount_Activated);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
