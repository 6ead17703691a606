using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewQuick
    {
        public ConsumePayPerViewQuick()
        {
            this.m_consumePayPerViewQuickList = new List<ConsumePayPerViewQuickModel>();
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

        private static T Column<T>(DataGridView grid, string name, string header) where T : DataGridViewColumn, new()
        {
            T column = new T { Name = name, HeaderText = header };
            grid.Columns.Add(column);
            return column;
        }

        private static DataGridView Grid(DataGridView grid)
        {
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Dock = DockStyle.Fill;
            return grid;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx { Name = "panelEx1", Dock = DockStyle.Fill };

            this.groupBox_Query = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "groupBox_Query", "计次项目", 8, 8, 364);
            this.groupBox_Query.Height = 150;
            this.label2 = Put(this.groupBox_Query, new Label(), "label2", "项目编码:", 10, 24, 70);
            this.txtGoodsCode = Put(this.groupBox_Query, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "txtGoodsCode", "", 80, 21, 180);
            this.btnSearch = Put(this.groupBox_Query, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnSearch", "选择", 270, 20, 70);
            this.label15 = Put(this.groupBox_Query, new Label(), "label15", "项目名称:", 10, 52, 70);
            this.lblGoodName = Put(this.groupBox_Query, new Label(), "lblGoodName", "", 80, 52, 260);
            this.label18 = Put(this.groupBox_Query, new Label(), "label18", "项目类别:", 10, 76, 70);
            this.lblGoodClass = Put(this.groupBox_Query, new Label(), "lblGoodClass", "", 80, 76, 260);
            this.label12 = Put(this.groupBox_Query, new Label(), "label12", "金额:", 10, 100, 70);
            this.lblMoney = Put(this.groupBox_Query, new Label(), "lblMoney", "", 80, 100, 90);
            this.label13 = Put(this.groupBox_Query, new Label(), "label13", "积分:", 180, 100, 50);
            this.lblPoint = Put(this.groupBox_Query, new Label(), "lblPoint", "", 230, 100, 100);
            this.lblMsg = Put(this.groupBox_Query, new Label(), "lblMsg", "", 10, 124, 330);

            this.panel_SwCard = Put(this.panelEx1, new Panel(), "panel_SwCard", "", 8, 164, 364);
            this.panel_SwCard.Height = 64;
            this.label_CardIdTitle = Put(this.panel_SwCard, new Label(), "label_CardIdTitle", "会员卡号(回车)", 0, 4, 110);
            this.txtCardId = Put(this.panel_SwCard, new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx(), "txtCardId", "", 110, 1, 240);
            this.lblFingerinfo = Put(this.panel_SwCard, new Label(), "lblFingerinfo", "", 0, 36, 110);
            this.btnVerifyFingerCode = Put(this.panel_SwCard, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "btnVerifyFingerCode", "指纹", 110, 32, 60);
            this.label1 = Put(this.panel_SwCard, new Label(), "label1", "", 180, 36, 10);

            this.myGroupBox1 = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "myGroupBox1", "会员信息", 8, 232, 364);
            this.myGroupBox1.Height = 200;
            this.panel_Msg = Put(this.myGroupBox1, new Panel(), "panel_Msg", "", 6, 18, 350);
            this.panel_Msg.Height = 176;
            this.myMemberPhoto = Put(this.panel_Msg, new JaldaLio.Controls.MemberPhoto(), "myMemberPhoto", "", 250, 0, 100);
            this.myMemberPhoto.Height = 100;
            string[] titles = { "卡号:", "卡面号:", "姓名:", "手机:", "状态:", "积分:", "余额:", "有效期:", "开卡:", "剩余次数:" };
            Label[] titleLabels = new Label[titles.Length];
            for (int i = 0; i < titles.Length; i++)
            {
                titleLabels[i] = Put(this.panel_Msg, new Label(), "title" + i, titles[i], 0, i * 17, 70);
            }
            this.label4 = titleLabels[0]; this.label8 = titleLabels[1]; this.label6 = titleLabels[2]; this.label5 = titleLabels[3];
            this.label7 = titleLabels[4]; this.label9 = titleLabels[5]; this.label10 = titleLabels[6]; this.label11 = titleLabels[7];
            this.label14 = titleLabels[8]; this.label16 = titleLabels[9];
            this.label_CardID = Put(this.panel_Msg, new Label(), "label_CardID", "", 70, 0, 180);
            this.label_CardmianID = Put(this.panel_Msg, new Label(), "label_CardmianID", "", 70, 17, 180);
            this.label_Name = Put(this.panel_Msg, new Label(), "label_Name", "", 70, 34, 100);
            this.label_Sex = Put(this.panel_Msg, new Label(), "label_Sex", "", 170, 34, 60);
            this.label_Mobil = Put(this.panel_Msg, new Label(), "label_Mobil", "", 70, 51, 180);
            this.label_state = Put(this.panel_Msg, new Label(), "label_state", "", 70, 68, 180);
            this.label_Point = Put(this.panel_Msg, new Label(), "label_Point", "", 70, 85, 180);
            this.label_Money = Put(this.panel_Msg, new Label(), "label_Money", "", 70, 102, 180);
            this.label_Time = Put(this.panel_Msg, new Label(), "label_Time", "", 70, 119, 180);
            this.label_CreateTime = Put(this.panel_Msg, new Label(), "label_CreateTime", "", 70, 136, 180);
            this.label_Count = Put(this.panel_Msg, new Label(), "label_Count", "", 70, 153, 180);
            this.label17 = Put(this.panel_Msg, new Label(), "label17", "", 250, 153, 10);

            this.myTabControl = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENTabControl(), "myTabControl", "", 380, 8, 400);
            this.myTabControl.Height = 400;
            this.tabPage_History = new TabPage { Name = "tabPage_History", Text = "本次消费" };
            this.tabPage_Detail = new TabPage { Name = "tabPage_Detail", Text = "计次明细" };
            this.myTabControl.TabPages.Add(this.tabPage_History);
            this.myTabControl.TabPages.Add(this.tabPage_Detail);
            this.dgvOrderList = Grid(new DataGridView { Name = "dgvOrderList" });
            this.CardID = Column<DataGridViewTextBoxColumn>(this.dgvOrderList, "CardID", "卡号");
            this._Name = Column<DataGridViewTextBoxColumn>(this.dgvOrderList, "_Name", "姓名");
            this.OverCount = Column<DataGridViewTextBoxColumn>(this.dgvOrderList, "OverCount", "剩余次数");
            this.Time = Column<DataGridViewTextBoxColumn>(this.dgvOrderList, "Time", "时间");
            this.tabPage_History.Controls.Add(this.dgvOrderList);
            this.dataGridView_List = Grid(new DataGridView { Name = "dataGridView_List" });
            this.Column_Number = Column<DataGridViewTextBoxColumn>(this.dataGridView_List, "Column_Number", "剩余次数");
            this.Column_Goods = Column<DataGridViewTextBoxColumn>(this.dataGridView_List, "Column_Goods", "项目");
            this.tabPage_Detail.Controls.Add(this.dataGridView_List);
            this.label3 = Put(this.panelEx1, new Label(), "label3", "本次人数:", 380, 414, 70);
            this.label_Number = Put(this.panelEx1, new Label(), "label_Number", "", 450, 414, 60);

            this.checkBox_Print = Put(this.panelEx1, new CheckBox(), "checkBox_Print", "打印小票", 8, 440, 90);
            this.cbx_SmsQuickCountConsume = Put(this.panelEx1, new CheckBox(), "cbx_SmsQuickCountConsume", "发送短信", 100, 440, 90);
            this.buttonX1 = Put(this.panelEx1, new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx(), "buttonX1", "关闭", 700, 438, 80);

            this.timerMain = new Timer(this.components) { Interval = 500 };
            this.timerMain.Tick += this.timer_0_Tick;
            this.btnSearch.Click += this.btnSearch_Click;
            this.btnVerifyFingerCode.Click += this.btnVerifyFingerCode_Click;
            this.txtCardId.KeyPress += this.txtCardId_KeyPress;
            this.txtCardId.PreviewKeyDown += this.txtCardId_PreviewKeyDown;
            this.dgvOrderList.CellDoubleClick += this.dgvOrderList_CellDoubleClick;
            this.buttonX1.Click += this.buttonX1_Click;
            this.buttonX1.Click += delegate { this.Close(); };

            this.ClientSize = new Size(790, 472);
            this.Controls.Add(this.panelEx1);
            this.Name = "ConsumePayPerViewQuick";
            this.Text = "快速计次消费";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += this.ConsumePayPerViewQuick_Load;
            this.Activated += this.ConsumePayPerViewQuick_Activated;
        }
    }
}
