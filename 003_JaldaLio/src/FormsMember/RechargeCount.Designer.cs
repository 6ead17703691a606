using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
    public partial class RechargeCount : KeyShortcutForm
    {
        public RechargeCount()
        {
            InitializeComponent();
        }

        private static Label NewLabel(Control parent, string name, string text, int x, int y)
        {
            Label label = new Label { Name = name, Text = text, AutoSize = true, Location = new Point(x, y), BackColor = Color.Transparent };
            parent.Controls.Add(label);
            return label;
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int w, int h) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(w, h);
            parent.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            toolTip = new ToolTip(components);
            panelEx11 = new PanelEx { Name = "panelEx11", Dock = DockStyle.Fill };

            // What the counts are for: one product, a goods class or a combo
            label22 = NewLabel(panelEx11, "label22", "充次类型:", 20, 20);
            radioButton_single = Place(panelEx11, new RadioButton { Text = "单品" }, "radioButton_single", 110, 17, 70, 24);
            radioButton_class = Place(panelEx11, new RadioButton { Text = "类别" }, "radioButton_class", 190, 17, 70, 24);
            radioButton_Combo = Place(panelEx11, new RadioButton { Text = "套餐" }, "radioButton_Combo", 270, 17, 70, 24);
            foreach (RadioButton radio in new[] { radioButton_single, radioButton_class, radioButton_Combo })
                radio.CheckedChanged += new EventHandler(radioButton_single_CheckedChanged);
            label_title = NewLabel(panelEx11, "label_title", "选择产品:", 20, 55);
            linkLabel_Choose = Place(panelEx11, new LinkLabel { Text = "点击选择" }, "linkLabel_Choose", 110, 55, 100, 22);
            linkLabel_Choose.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_Choose_LinkClicked);
            comboBox_Class = Place(panelEx11, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "ClassName", ValueMember = "ID", Visible = false }, "comboBox_Class", 110, 52, 200, 25);
            comboBox_Class.SelectedIndexChanged += new EventHandler(comboBox_Class_SelectedIndexChanged);
            label_choose = NewLabel(panelEx11, "label_choose", "", 20, 85);
            label_choose1 = NewLabel(panelEx11, "label_choose1", "", 220, 85);
            label_info = NewLabel(panelEx11, "label_info", "label_info", 420, 85); label_info.Visible = false;
            label_msg = NewLabel(panelEx11, "label_msg", "", 470, 85); label_msg.Visible = false;
            label24 = NewLabel(panelEx11, "label24", "充值次数:", 20, 118);
            textBox_Count = Place(panelEx11, new ZenrarenTextBoxEx { Text = "0" }, "textBox_Count", 110, 115, 150, 25);
            textBox_Count.KeyPress += new KeyPressEventHandler(textBox_Count_KeyPress);
            textBox_Count.Leave += new EventHandler(textBox_Count_Leave);

            // Payment
            label25 = NewLabel(panelEx11, "label25", "支付方式:", 20, 153);
            panel1 = Place(panelEx11, new Panel(), "panel1", 110, 148, 420, 30);
            radioButton_Cash = Place(panel1, new RadioButton { Text = "现金" }, "radioButton_Cash", 0, 3, 60, 24);
            radioButton_Bank = Place(panel1, new RadioButton { Text = "银联" }, "radioButton_Bank", 60, 3, 60, 24);
            radioButton_WeChat = Place(panel1, new RadioButton { Text = "微信" }, "radioButton_WeChat", 120, 3, 60, 24);
            radioButton_Alipay = Place(panel1, new RadioButton { Text = "支付宝" }, "radioButton_Alipay", 180, 3, 70, 24);
            radioButtonZenrarenPay = Place(panel1, new RadioButton { Text = "星支付" }, "radioButtonZenrarenPay", 250, 3, 70, 24);
            radioButton_Union = Place(panel1, new RadioButton { Text = "组合" }, "radioButton_Union", 320, 3, 60, 24);
            foreach (RadioButton radio in new[] { radioButton_Cash, radioButton_Bank, radioButton_WeChat, radioButton_Alipay, radioButtonZenrarenPay, radioButton_Union })
                radio.CheckedChanged += new EventHandler(radioButton_Cash_CheckedChanged);
            label1 = NewLabel(panelEx11, "label1", "现金:", 20, 190);
            textBox_cash = Place(panelEx11, new ZenrarenTextBoxEx(), "textBox_cash", 110, 187, 120, 25);
            label2 = NewLabel(panelEx11, "label2", "银联:", 260, 190);
            textBox_bank = Place(panelEx11, new ZenrarenTextBoxEx(), "textBox_bank", 350, 187, 120, 25);
            label4 = NewLabel(panelEx11, "label4", "微信:", 20, 222);
            textBox_wechat = Place(panelEx11, new ZenrarenTextBoxEx(), "textBox_wechat", 110, 219, 120, 25);
            label5 = NewLabel(panelEx11, "label5", "支付宝:", 260, 222);
            textBox_alipay = Place(panelEx11, new ZenrarenTextBoxEx(), "textBox_alipay", 350, 219, 120, 25);
            label6 = NewLabel(panelEx11, "label6", "星支付:", 20, 254);
            zenrarenTextBoxExZenraren = Place(panelEx11, new ZenrarenTextBoxEx(), "zenrarenTextBoxExZenraren", 110, 251, 120, 25);
            foreach (ZenrarenTextBoxEx box in new[] { textBox_cash, textBox_bank, textBox_wechat, textBox_alipay, zenrarenTextBoxExZenraren })
            {
                box.Text = "0.00";
                box.Enabled = false;
                box.Enter += new EventHandler(textBox_cash_Enter);
                box.KeyPress += new KeyPressEventHandler(textBox_cash_KeyPress);
                box.Leave += new EventHandler(textBox_cash_Leave);
                box.TextChanged += new EventHandler(textBox_cash_TextChanged);
            }

            // Staff commission, shown when Order_AllowStaffMoney is on
            lblAllowRate = NewLabel(panelEx11, "lblAllowRate", "提成员工:", 20, 290);
            cbx_StaffList = Place(panelEx11, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbx_StaffList", 110, 287, 120, 25);
            lblratemoney = NewLabel(panelEx11, "lblratemoney", "提成金额:", 260, 290);
            txtRateMoney = Place(panelEx11, new ZenrarenTextBoxEx { Text = "0.00" }, "txtRateMoney", 350, 287, 120, 25);
            txtRateMoney.KeyPress += new KeyPressEventHandler(textBox_cash_KeyPress);
            label3 = NewLabel(panelEx11, "label3", "备注:", 20, 326);
            textBox_Remark2 = Place(panelEx11, new ZenrarenTextBoxEx(), "textBox_Remark2", 110, 323, 360, 25);
            textBox_Remark2.KeyPress += new KeyPressEventHandler(textBox_Remark2_KeyPress);
            button_Save = Place(panelEx11, new ZenrarenButtonEx { Text = "确定" }, "button_Save", 260, 365, 100, 36);
            button_Save.Click += new EventHandler(button_Save_Click);
            btnExit = Place(panelEx11, new ZenrarenButtonEx { Text = "退出", DialogResult = DialogResult.Cancel }, "btnExit", 370, 365, 100, 36);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 420);
            this.Controls.Add(panelEx11);
            this.Name = "RechargeCount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "充次";
            this.CancelButton = btnExit;
            this.Load += new EventHandler(RechargeCount_Load);
            this.ResumeLayout(false);
        }
    }
}
