using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.frmReport
{
    public partial class ReportTotal
    {
        private TableLayoutPanel tableLayoutPanel1;

        public ReportTotal()
        {
            InitializeComponent();
        }

        /// <summary>Places a control of the form at (x, y) with the given text.</summary>
        private T Put<T>(Control parent, T control, string name, string text, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, 23);
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>A caption of the figures' table, in the given column and row.</summary>
        private void Caption(string text, int column, int row)
        {
            this.tableLayoutPanel1.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.None, Font = new Font(Font, FontStyle.Bold) }, column, row);
        }

        /// <summary>A figure the query fills, in the given column and row of the table.</summary>
        private Label Figure(string name, int column, int row)
        {
            Label label = new Label { Name = name, Text = "￥0.00", AutoSize = true, Anchor = AnchorStyles.Right };
            this.tableLayoutPanel1.Controls.Add(label, column, row);
            return label;
        }

        /// <summary>
        /// The period and operator at the top; below them the figures in a table, a row for each
        /// sum (入会 ... 总计) and a column for each way of paying (会员卡 ... 星支付).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx { Name = "panelEx1", Dock = DockStyle.Fill };
            this.myGroupBox1 = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "myGroupBox1", "查询条件", 10, 5, 940);
            this.myGroupBox1.Height = 90;
            this.radioButton_Today = Put(this.myGroupBox1, new RadioButton { Checked = true }, "radioButton_Today", "今天", 15, 22, 80);
            this.radioButton_Yesterday = Put(this.myGroupBox1, new RadioButton(), "radioButton_Yesterday", "昨天", 100, 22, 80);
            this.radioButton_Week = Put(this.myGroupBox1, new RadioButton(), "radioButton_Week", "最近一周", 185, 22, 90);
            this.radioButton_Month = Put(this.myGroupBox1, new RadioButton(), "radioButton_Month", "本月", 280, 22, 80);
            this.radioButton_Days = Put(this.myGroupBox1, new RadioButton(), "radioButton_Days", "最近30天", 365, 22, 90);
            this.radioButton_Custom = Put(this.myGroupBox1, new RadioButton(), "radioButton_Custom", "自定义", 460, 22, 80);
            this.radioButton_Custom.CheckedChanged += new EventHandler(this.OgohPuBcv_CheckedChanged);
            this.dateTimePicker_Start = Put(this.myGroupBox1, new DateTimePicker { Format = DateTimePickerFormat.Short }, "dateTimePicker_Start", "", 15, 55, 110);
            this.maskedTextBox_Start = Put(this.myGroupBox1, new MaskedTextBox(), "maskedTextBox_Start", "", 130, 55, 70);
            this.dateTimePicker_End = Put(this.myGroupBox1, new DateTimePicker { Format = DateTimePickerFormat.Short }, "dateTimePicker_End", "", 225, 55, 110);
            this.maskedTextBox_End = Put(this.myGroupBox1, new MaskedTextBox(), "maskedTextBox_End", "", 340, 55, 70);
            this.label6 = Put(this.myGroupBox1, new Label(), "label6", "操作员", 425, 58, 50);
            this.comboBox_Master = Put(this.myGroupBox1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "comboBox_Master", "", 480, 55, 130);
            this.button_Query = Put(this.myGroupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "button_Query", "查询", 630, 52, 80);
            this.button_Query.Click += new EventHandler(this.button_Query_Click);
            this.btnPrint = Put(this.myGroupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnPrint", "打印", 720, 52, 80);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.buttonX1 = Put(this.myGroupBox1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "buttonX1", "关闭", 810, 52, 80);
            this.buttonX1.Click += delegate { this.Close(); };
            this.button_Query.Height = this.btnPrint.Height = this.buttonX1.Height = 28;

            this.myGroupBox2 = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "myGroupBox2", "经营汇总", 10, 100, 940);
            this.myGroupBox2.Height = 510;
            this.label1 = Put(this.myGroupBox2, new Label(), "label1", "统计时间：", 15, 22, 70);
            this.lblTime = Put(this.myGroupBox2, new Label(), "lblTime", "", 85, 22, 300);
            this.label2 = Put(this.myGroupBox2, new Label(), "label2", "操作员：", 390, 22, 55);
            this.lblMaster = Put(this.myGroupBox2, new Label(), "lblMaster", "", 445, 22, 100);
            this.label3 = Put(this.myGroupBox2, new Label(), "label3", "会员人数：", 550, 22, 70);
            this.lblMem_Number = Put(this.myGroupBox2, new Label(), "lblMem_Number", "0名", 620, 22, 60);
            this.label4 = Put(this.myGroupBox2, new Label(), "label4", "总笔数：", 685, 22, 55);
            this.lblSum_Count = Put(this.myGroupBox2, new Label(), "lblSum_Count", "0", 740, 22, 40);
            this.label7 = Put(this.myGroupBox2, new Label(), "label7", "魔灵宝石：", 785, 22, 70);
            this.lbl_ml_money = Put(this.myGroupBox2, new Label(), "lbl_ml_money", "￥0.00", 855, 22, 75);

            this.tableLayoutPanel1 = Put(this.myGroupBox2, new TableLayoutPanel { CellBorderStyle = TableLayoutPanelCellBorderStyle.Single }, "tableLayoutPanel1", "", 10, 50, 920);
            this.tableLayoutPanel1.Height = 450;
            string[] rows = { "", "入会", "充值", "消费", "终端", "赠送", "合计", "经营订单", "快速", "退款", "经营合计", "欠款/空单", "总计" };
            string[] columns = { "会员卡", "现金", "银联", "微信", "支付宝", "优惠券", "星支付" };
            this.tableLayoutPanel1.ColumnCount = columns.Length + 1;
            this.tableLayoutPanel1.RowCount = rows.Length;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            for (int i = 0; i < columns.Length; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns.Length));
                Caption(columns[i], i + 1, 0);
            }
            for (int i = 0; i < rows.Length; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows.Length));
                Caption(rows[i], 0, i);
            }
            this.lblRegister_Card = Figure("lblRegister_Card", 1, 1);
            this.lblRegister_Cash = Figure("lblRegister_Cash", 2, 1);
            this.lblRegister_Bank = Figure("lblRegister_Bank", 3, 1);
            this.lblRegister_WeChat = Figure("lblRegister_WeChat", 4, 1);
            this.lblRegister_Alipay = Figure("lblRegister_Alipay", 5, 1);
            this.labelRegisterZenraren = Figure("labelRegisterZenraren", 7, 1);
            this.lblRecharge_Card = Figure("lblRecharge_Card", 1, 2);
            this.lblRecharge_Cash = Figure("lblRecharge_Cash", 2, 2);
            this.lblRecharge_Bank = Figure("lblRecharge_Bank", 3, 2);
            this.lblRecharge_WeChat = Figure("lblRecharge_WeChat", 4, 2);
            this.lblRecharge_Alipay = Figure("lblRecharge_Alipay", 5, 2);
            this.labelRechargeZenraren = Figure("labelRechargeZenraren", 7, 2);
            this.lblCount_Card = Figure("lblCount_Card", 1, 3);
            this.lblCount_Cash = Figure("lblCount_Cash", 2, 3);
            this.lblCount_Bank = Figure("lblCount_Bank", 3, 3);
            this.lblCount_WeChat = Figure("lblCount_WeChat", 4, 3);
            this.lblCount_Alipay = Figure("lblCount_Alipay", 5, 3);
            this.labelCountZenraren = Figure("labelCountZenraren", 7, 3);
            this.lblDebit_Card = Figure("lblDebit_Card", 1, 4);
            this.lblDebit_Cash = Figure("lblDebit_Cash", 2, 4);
            this.lblDebit_Bank = Figure("lblDebit_Bank", 3, 4);
            this.lblDebit_WeChat = Figure("lblDebit_WeChat", 4, 4);
            this.lblDebit_Alipay = Figure("lblDebit_Alipay", 5, 4);
            this.labelDebitZenraren = Figure("labelDebitZenraren", 7, 4);
            this.lblPoint_Card = Figure("lblPoint_Card", 1, 5);
            this.lblPoint_Cash = Figure("lblPoint_Cash", 2, 5);
            this.lblPoint_Bank = Figure("lblPoint_Bank", 3, 5);
            this.lblPoint_WeChat = Figure("lblPoint_WeChat", 4, 5);
            this.lblPoint_Alipay = Figure("lblPoint_Alipay", 5, 5);
            this.labelPointZenraren = Figure("labelPointZenraren", 7, 5);
            this.lblSum_Card = Figure("lblSum_Card", 1, 6);
            this.lblSum_Cash = Figure("lblSum_Cash", 2, 6);
            this.lblSum_Bank = Figure("lblSum_Bank", 3, 6);
            this.lblSum_WeChat = Figure("lblSum_WeChat", 4, 6);
            this.lblSum_Alipay = Figure("lblSum_Alipay", 5, 6);
            this.labelSumZenraren = Figure("labelSumZenraren", 7, 6);
            this.lblGoods_Card = Figure("lblGoods_Card", 1, 7);
            this.lblGoods_Cash = Figure("lblGoods_Cash", 2, 7);
            this.lblGoods_Bank = Figure("lblGoods_Bank", 3, 7);
            this.lblGoods_WeChat = Figure("lblGoods_WeChat", 4, 7);
            this.lblGoods_Alipay = Figure("lblGoods_Alipay", 5, 7);
            this.lblGoods_Coupon = Figure("lblGoods_Coupon", 6, 7);
            this.labelGoodsZenraren = Figure("labelGoodsZenraren", 7, 7);
            this.lblQuick_Card = Figure("lblQuick_Card", 1, 8);
            this.lblQuick_Cash = Figure("lblQuick_Cash", 2, 8);
            this.lblQuick_Bank = Figure("lblQuick_Bank", 3, 8);
            this.lblQuick_WeChat = Figure("lblQuick_WeChat", 4, 8);
            this.lblQuick_Alipay = Figure("lblQuick_Alipay", 5, 8);
            this.lblQuick_Coupon = Figure("lblQuick_Coupon", 6, 8);
            this.labelQuickZenraren = Figure("labelQuickZenraren", 7, 8);
            this.lblBack_Card = Figure("lblBack_Card", 1, 9);
            this.lblBack_Cash = Figure("lblBack_Cash", 2, 9);
            this.lblBack_Bank = Figure("lblBack_Bank", 3, 9);
            this.lblBack_WeChat = Figure("lblBack_WeChat", 4, 9);
            this.lblBack_Alipay = Figure("lblBack_Alipay", 5, 9);
            this.lblBack_Coupon = Figure("lblBack_Coupon", 6, 9);
            this.labelBackZenraren = Figure("labelBackZenraren", 7, 9);
            this.lblSumPay_Card = Figure("lblSumPay_Card", 1, 10);
            this.lblSumPay_Cash = Figure("lblSumPay_Cash", 2, 10);
            this.lblSumPay_Bank = Figure("lblSumPay_Bank", 3, 10);
            this.lblSumPay_WeChat = Figure("lblSumPay_WeChat", 4, 10);
            this.lblSumPay_Alipay = Figure("lblSumPay_Alipay", 5, 10);
            this.lblSumPay_Coupon = Figure("lblSumPay_Coupon", 6, 10);
            this.labelPaySumZenraren = Figure("labelPaySumZenraren", 7, 10);
            // 欠款 and 空单 are one figure each, not split by the way of paying.
            Caption("欠款", 1, 11);
            this.lblPay_Lend = Figure("lblPay_Lend", 2, 11);
            Caption("空单", 3, 11);
            this.lblPay_EmptyBill = Figure("lblPay_EmptyBill", 4, 11);
            this.lblTotal_Card = Figure("lblTotal_Card", 1, 12);
            this.lblTotal_Cash = Figure("lblTotal_Cash", 2, 12);
            this.lblTotal_Bank = Figure("lblTotal_Bank", 3, 12);
            this.lblTotal_WeChat = Figure("lblTotal_WeChat", 4, 12);
            this.lblTotal_Alipay = Figure("lblTotal_Alipay", 5, 12);
            this.labelSumZenrarenMoney = Figure("labelSumZenrarenMoney", 7, 12);

            this.Controls.Add(this.panelEx1);
            this.ClientSize = new Size(960, 620);
            this.Name = "ReportTotal";
            this.Text = "经营总报表";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.ReportTotal_Load);
        }
    }
}
