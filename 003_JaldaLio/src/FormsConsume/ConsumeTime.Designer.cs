using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime
    {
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

        private DataGridViewColumn Column<T>(string name, string header) where T : DataGridViewColumn, new()
        {
            T column = new T { Name = name, HeaderText = header };
            this.dataGridView_List.Columns.Add(column);
            return column;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx { Name = "panelEx1", Dock = DockStyle.Fill };
            this.groupBox_Query = Put(this.panelEx1, new JaldaLio.ZENRARENControls.ZENRARENGroupBox(), "groupBox_Query", "会员信息", 8, 8, 744);
            this.groupBox_Query.Height = 120;
            this.searchMemberControl = Put(this.groupBox_Query, new JaldaLio.Controls.ZenrarenSearchMember(), "searchMemberControl", "", 10, 20, 400);
            this.searchMemberControl.Height = 40;
            this.checkBox_NoMember = Put(this.groupBox_Query, new CheckBox(), "checkBox_NoMember", "散客", 420, 22, 60);
            this.label4 = Put(this.groupBox_Query, new Label(), "label4", "临时牌号:", 490, 25, 70);
            this.txtTemporary = Put(this.groupBox_Query, new TZXControlLibrary.TextBoxEx.TzxTextBoxEx(), "txtTemporary", "", 560, 22, 170);
            this.txtTemporary.ReadOnly = true;
            this.label3 = Put(this.groupBox_Query, new Label(), "label3", "姓名:", 10, 64, 50);
            this.label_MemName = Put(this.groupBox_Query, new Label(), "label_MemName", "", 60, 64, 130);
            this.label2 = Put(this.groupBox_Query, new Label(), "label2", "等级:", 190, 64, 50);
            this.label_MemLevel = Put(this.groupBox_Query, new Label(), "label_MemLevel", "", 240, 64, 170);
            this.label5 = Put(this.groupBox_Query, new Label(), "label5", "余额:", 410, 64, 50);
            this.label_money = Put(this.groupBox_Query, new Label(), "label_money", "", 460, 64, 100);
            this.label6 = Put(this.groupBox_Query, new Label(), "label6", "积分:", 560, 64, 50);
            this.label_point = Put(this.groupBox_Query, new Label(), "label_point", "", 610, 64, 100);
            this.lblFingerinfo = Put(this.groupBox_Query, new Label(), "lblFingerinfo", "", 10, 90, 120);
            this.btnVerifyFingerCode = Put(this.groupBox_Query, new TZXControlLibrary.ButtonEx.TzxButtonEx(), "btnVerifyFingerCode", "指纹", 130, 88, 60);

            this.label1 = Put(this.panelEx1, new Label(), "label1", "计费规则:", 10, 140, 70);
            this.cbx_RuleList = Put(this.panelEx1, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbx_RuleList", "", 80, 137, 160);
            this.btnStartTime = Put(this.panelEx1, new TZXControlLibrary.ButtonEx.TzxButtonEx(), "btnStartTime", "开始计时", 250, 136, 80);
            this.btnEndTime = Put(this.panelEx1, new TZXControlLibrary.ButtonEx.TzxButtonEx(), "btnEndTime", "结束计时", 335, 136, 80);
            this.label20 = Put(this.panelEx1, new Label(), "label20", "卡号:", 440, 140, 40);
            this.txtSerachCard = Put(this.panelEx1, new TZXControlLibrary.TextBoxEx.TzxTextBoxEx(), "txtSerachCard", "", 480, 137, 150);
            this.btnSerach = Put(this.panelEx1, new TZXControlLibrary.ButtonEx.TzxButtonEx(), "btnSerach", "查询", 635, 136, 60);

            this.dataGridView_List = Put(this.panelEx1, new DataGridView(), "dataGridView_List", "", 8, 170, 744);
            this.dataGridView_List.Height = 260;
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Column8 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column8", "编号");
            this.Column1 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column1", "卡号/牌号");
            this.Column2 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column2", "进场时间");
            this.Column3 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column3", "状态");
            this.Column4 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column4", "出场时间");
            this.Column5 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column5", "操作员");
            this.Column7 = (DataGridViewLinkColumn)Column<DataGridViewLinkColumn>("Column7", "删除");
            this.Column6 = (DataGridViewLinkColumn)Column<DataGridViewLinkColumn>("Column6", "结算");
            this.Column9 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column9", "订单号");
            this.Column10 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column10", "类型");
            this.Column11 = (DataGridViewTextBoxColumn)Column<DataGridViewTextBoxColumn>("Column11", "规则");
            this.Column9.Visible = this.Column10.Visible = this.Column11.Visible = false;
            this.pager_List = Put(this.panelEx1, new JaldaLio.Controls.Pager(), "pager_List", "", 8, 436, 370);
            this.pager_List.Height = 28;
            this.buttonX1 = Put(this.panelEx1, new TZXControlLibrary.ButtonEx.TzxButtonEx(), "buttonX1", "关闭", 672, 438, 80);

            this.Load += this.ConsumeTime_Load;
            this.Activated += this.ConsumeTime_Activated;
            this.btnStartTime.Click += this.btnStartTime_Click;
            this.btnEndTime.Click += this.btnEndTime_Click;
            this.btnSerach.Click += this.btnSerach_Click;
            this.txtSerachCard.KeyDown += this.txtSerachCard_KeyDown;
            this.txtTemporary.KeyPress += this.txtTemporary_KeyPress;
            this.btnVerifyFingerCode.Click += this.btnVerifyFingerCode_Click;
            this.checkBox_NoMember.CheckedChanged += this.checkBox_NoMember_CheckedChanged;
            this.dataGridView_List.CellClick += this.dataGridView_List_CellClick;
            this.searchMemberControl.EventMemberSelected += this.searchMemberControl_EventMemberSelected;
            this.searchMemberControl.ShanKeSelected += this.searchMemberControl_ShanKeSelected;
            this.pager_List.EventPaging += this.pager_List_EventPaging;
            this.buttonX1.Click += delegate { this.Close(); };

            this.ClientSize = new Size(760, 472);
            this.Controls.Add(this.panelEx1);
            this.Name = "ConsumeTime";
            this.Text = "计时消费";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
