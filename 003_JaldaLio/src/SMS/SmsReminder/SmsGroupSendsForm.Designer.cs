using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class SmsGroupSendsForm
    {
        /// <summary>
        /// The layout: command buttons on top, the contacts grid on the left, and on the right the
        /// title, content, signature, variable list and test-send fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelExBody = new DevComponents.DotNetBar.PanelEx { Dock = DockStyle.Fill, Name = "panelExBody" };
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx { Dock = DockStyle.Top, Height = 70, Name = "panelEx_top" };
            this.buttonXAddContacts = Button("buttonXAddContacts", "添加联系人", global::JaldaLio.Properties.Resources.新增, 0);
            this.buttonXDeleteContacts = Button("buttonXDeleteContacts", "删除联系人", global::JaldaLio.Properties.Resources.删除, 1);
            this.buttonXCommonlyUsedPhrase = Button("buttonXCommonlyUsedPhrase", "常用短语", global::JaldaLio.Properties.Resources.详情, 2);
            this.zenrarenButtonExSendGroupSMS = Button("zenrarenButtonExSendGroupSMS", "群发短信", global::JaldaLio.Properties.Resources.发送短信, 3);
            this.buttonXSMSLog = Button("buttonXSMSLog", "短信日志", global::JaldaLio.Properties.Resources.日志清除, 4);
            this.zenrarenButtonExSMSSetting = Button("zenrarenButtonExSMSSetting", "短信设置", global::JaldaLio.Properties.Resources.桌类设置, 5);
            this.zenrarenButtonExExit = Button("zenrarenButtonExExit", "退出", global::JaldaLio.Properties.Resources.退出, 6);
            this.zenrarenButtonExExit.DialogResult = DialogResult.Cancel;
            this.dataGridViewXSMSContactsList = new DevComponents.DotNetBar.Controls.DataGridViewX { Dock = DockStyle.Left, Width = 400, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window, Name = "dataGridViewXSMSContactsList" };
            this.Column1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn { Name = "Column1", HeaderText = "序号", Width = 60 };
            this.Column4 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn { Name = "Column4", HeaderText = "会员姓名", Width = 140 };
            this.Column7 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn { Name = "Column7", HeaderText = "手机号码", Width = 180 };
            this.dataGridViewXSMSContactsList.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column4, this.Column7 });
            this.label7 = new Label { Text = "短信标题：", AutoSize = true, Location = new Point(410, 85) };
            this.zenrarenTextBoxExSendSMSTitle = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx { Location = new Point(500, 82), Size = new Size(460, 29), MaxLength = 50, Name = "zenrarenTextBoxExSendSMSTitle" };
            this.label1 = new Label { Text = "短信内容：", AutoSize = true, Location = new Point(410, 120) };
            this.zenrarenTextBoxExSendSMSContent = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx { Location = new Point(500, 117), Size = new Size(460, 130), Multiline = true, MaxLength = 300, Name = "zenrarenTextBoxExSendSMSContent" };
            this.labelSendCardWordNumber = new Label { Text = "0/300", AutoSize = true, Location = new Point(900, 250), Name = "labelSendCardWordNumber" };
            this.label4 = new Label { Text = "短信签名：", AutoSize = true, Location = new Point(410, 275) };
            this.zenrarenTextBoxMessageSignatures = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox { Location = new Point(500, 272), Size = new Size(200, 29), ReadOnly = true, Name = "zenrarenTextBoxMessageSignatures" };
            this.labelX3 = new DevComponents.DotNetBar.LabelX { Text = "（在短信设置中修改）", AutoSize = true, Location = new Point(710, 275) };
            this.label2 = new Label { Text = "短信变量（双击插入）：", AutoSize = true, Location = new Point(410, 310) };
            this.listViewSMSParameter = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, Location = new Point(410, 335), Size = new Size(550, 220), Name = "listViewSMSParameter" };
            this.columnHeader1 = new ColumnHeader { Text = "序号", Width = 50 };
            this.columnHeader2 = new ColumnHeader { Text = "变量名称", Width = 150 };
            this.columnHeader3 = new ColumnHeader { Text = "变量", Width = 150 };
            this.columnHeader4 = new ColumnHeader { Text = "说明", Width = 190 };
            this.listViewSMSParameter.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4 });
            this.label3 = new Label { Text = "测试手机：", AutoSize = true, Location = new Point(410, 575) };
            this.zenrarenTextBoxExSendTestMobilePhone = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx { Location = new Point(500, 572), Size = new Size(200, 29), MaxLength = 11, Name = "zenrarenTextBoxExSendTestMobilePhone" };
            this.buttonXSendTest = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Text = "测试发送", Location = new Point(710, 568), Size = new Size(100, 36), Name = "buttonXSendTest" };
            this.labelX1 = new DevComponents.DotNetBar.LabelX { Text = "测试短信只发送到测试手机", AutoSize = true, Location = new Point(500, 610) };
            this.circularProgressLoading = new DevComponents.DotNetBar.Controls.CircularProgress { Visible = false, Size = new Size(60, 60), Location = new Point(460, 300), Name = "circularProgressLoading" };
            this.panelEx_top.Controls.AddRange(new Control[] { this.buttonXAddContacts, this.buttonXDeleteContacts, this.buttonXCommonlyUsedPhrase, this.zenrarenButtonExSendGroupSMS,
                this.buttonXSMSLog, this.zenrarenButtonExSMSSetting, this.zenrarenButtonExExit });
            this.panelExBody.Controls.AddRange(new Control[] { this.circularProgressLoading, this.label7, this.zenrarenTextBoxExSendSMSTitle, this.label1, this.zenrarenTextBoxExSendSMSContent,
                this.labelSendCardWordNumber, this.label4, this.zenrarenTextBoxMessageSignatures, this.labelX3, this.label2, this.listViewSMSParameter, this.label3,
                this.zenrarenTextBoxExSendTestMobilePhone, this.buttonXSendTest, this.labelX1, this.dataGridViewXSMSContactsList, this.panelEx_top });
            this.buttonXAddContacts.Click += new System.EventHandler(this.buttonXAddContacts_Click);
            this.buttonXDeleteContacts.Click += new System.EventHandler(this.buttonXDeleteContacts_Click);
            this.buttonXCommonlyUsedPhrase.Click += new System.EventHandler(this.buttonXCommonlyUsedPhrase_Click);
            this.zenrarenButtonExSendGroupSMS.Click += new System.EventHandler(this.zenrarenButtonExSendGroupSMS_Click);
            this.buttonXSMSLog.Click += new System.EventHandler(this.buttonXSMSLog_Click);
            this.zenrarenButtonExSMSSetting.Click += new System.EventHandler(this.zenrarenButtonExSMSSetting_Click);
            this.buttonXSendTest.Click += new System.EventHandler(this.buttonXSendTest_Click);
            this.listViewSMSParameter.MouseDoubleClick += new MouseEventHandler(this.listViewSMSParameter_MouseDoubleClick);
            this.zenrarenTextBoxExSendSMSContent.TextChanged += new System.EventHandler(this.zenrarenTextBoxExSendSMSContent_TextChanged);
            this.Font = new Font("微软雅黑", 10.5F);
            this.CancelButton = this.zenrarenButtonExExit;
            this.ClientSize = new Size(984, 661);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "SmsGroupSendsForm";
            this.Text = "短信群发";
            this.Load += new System.EventHandler(this.SmsGroupSendsForm_Load);
        }

        private static ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx Button(string name, string text, Image image, int position)
        {
            return new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Name = name, Text = text, Image = image, Location = new Point(6 + position * 110, 10), Size = new Size(104, 50) };
        }
    }
}
