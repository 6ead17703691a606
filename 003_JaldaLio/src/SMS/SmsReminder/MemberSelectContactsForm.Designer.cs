using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class MemberSelectContactsForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layout: buttons on top, the search bar under them, the card-level tree on the left
        /// and the member grid filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelExBody = new DevComponents.DotNetBar.PanelEx { Dock = DockStyle.Fill, Name = "panelExBody" };
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx { Dock = DockStyle.Top, Height = 70, Name = "panelEx_top" };
            this.panelEx_body_top = new DevComponents.DotNetBar.PanelEx { Dock = DockStyle.Top, Height = 50, Name = "panelEx_body_top" };
            this.btnAdd = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Text = "确认添加", Image = global::JaldaLio.Properties.Resources.确定, Location = new Point(6, 10), Size = new Size(104, 50), Name = "btnAdd" };
            this.zenrarenButtonExAddSelectAll = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Text = "添加全部", Image = global::JaldaLio.Properties.Resources.新增, Location = new Point(116, 10), Size = new Size(104, 50), Name = "zenrarenButtonExAddSelectAll" };
            this.btnCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Text = "退出", Image = global::JaldaLio.Properties.Resources.退出, Location = new Point(226, 10), Size = new Size(104, 50), DialogResult = DialogResult.Cancel, Name = "btnCancel" };
            this.labelX1 = new DevComponents.DotNetBar.LabelX { Text = "会员编号/名称/手机号码：", AutoSize = true, Location = new Point(12, 15) };
            this.tbMemberKeyWord = new DevComponents.DotNetBar.Controls.TextBoxX { Location = new Point(200, 12), Size = new Size(185, 29), Name = "tbMemberKeyWord" };
            this.btnMemberSearch = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx { Text = "检索(&Q)", Location = new Point(391, 7), Size = new Size(75, 36), Name = "btnMemberSearch" };
            this.labelX7 = new DevComponents.DotNetBar.LabelX { Text = "会员状态：", AutoSize = true, Location = new Point(490, 15) };
            this.cbxCardStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text", Location = new Point(580, 12), Size = new Size(150, 29), Name = "cbxCardStatus" };
            this.cbimAll = new DevComponents.Editors.ComboItem { Text = "全部" };
            this.cbimNormal = new DevComponents.Editors.ComboItem { Text = "正常" };
            this.cbimgs = new DevComponents.Editors.ComboItem { Text = "挂失" };
            this.cbimzf = new DevComponents.Editors.ComboItem { Text = "作废" };
            this.advTreeMemberType = new DevComponents.AdvTree.AdvTree { Dock = DockStyle.Left, Width = 180, Name = "advTreeMemberType" };
            this.tvMemberType = new DevComponents.AdvTree.Node { Text = "会员类别", Name = "tvMemberType" };
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector { LineColor = SystemColors.ControlText };
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            // Shown from the start (the first load hides it): a hidden control has no handle under
            // Mono, whose InvokeRequired then says false on the load's pool thread, which would
            // create the handle there and leave the next load's Invoke waiting on that thread.
            this.circularProgressLoading = new DevComponents.DotNetBar.Controls.CircularProgress { Visible = true, Size = new Size(60, 60), Location = new Point(460, 300), Name = "circularProgressLoading" };
            this.dgvMemberList = new DevComponents.DotNetBar.Controls.DataGridViewX { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window, Name = "dgvMemberList" };
            this.ColumnMultiSelect = new DataGridViewCheckBoxColumn { Name = "ColumnMultiSelect", HeaderText = "选择", Width = 50, ReadOnly = true };
            this.ColumnRowIndex = Column("ColumnRowIndex", "序号", 50);
            this.ColumnPK = Column("ColumnPK", "PK", 50);
            this.ColumnPK.Visible = false;
            this.ColumnMemberId = Column("ColumnMemberId", "会员编号", 100);
            this.ColumnCardNo = Column("ColumnCardNo", "卡面号", 100);
            this.ColumnName = Column("ColumnName", "姓名", 90);
            this.ColumnSex = Column("ColumnSex", "性别", 50);
            this.ColumnType = Column("ColumnType", "会员类别", 90);
            this.ColumnLunarBirthday = Column("ColumnLunarBirthday", "农历生日", 100);
            this.ColumnGregorianBirthday = Column("ColumnGregorianBirthday", "公历生日", 100);
            this.ColumnMobelPhone = Column("ColumnMobelPhone", "手机号码", 110);
            this.ColumnStatus = Column("ColumnStatus", "状态", 60);
            this.ColumnLimitDate = Column("ColumnLimitDate", "有效期", 100);
            this.dgvMemberList.Columns.AddRange(new DataGridViewColumn[] { this.ColumnMultiSelect, this.ColumnRowIndex, this.ColumnPK, this.ColumnMemberId, this.ColumnCardNo,
                this.ColumnName, this.ColumnSex, this.ColumnType, this.ColumnLunarBirthday, this.ColumnGregorianBirthday, this.ColumnMobelPhone, this.ColumnStatus, this.ColumnLimitDate });
            this.advTreeMemberType.Nodes.Add(this.tvMemberType);
            this.panelEx_top.Controls.AddRange(new Control[] { this.btnAdd, this.zenrarenButtonExAddSelectAll, this.btnCancel });
            this.panelEx_body_top.Controls.AddRange(new Control[] { this.labelX1, this.tbMemberKeyWord, this.btnMemberSearch, this.labelX7, this.cbxCardStatus });
            this.panelExBody.Controls.AddRange(new Control[] { this.circularProgressLoading, this.dgvMemberList, this.advTreeMemberType, this.panelEx_body_top, this.panelEx_top });
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.zenrarenButtonExAddSelectAll.Click += new System.EventHandler(this.zenrarenButtonExAddSelectAll_Click);
            this.btnMemberSearch.Click += new System.EventHandler(this.btnMemberSearch_Click);
            this.cbxCardStatus.SelectedIndexChanged += new System.EventHandler(this.cbxCardStatus_SelectedIndexChanged);
            this.advTreeMemberType.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeMemberType_NodeClick);
            this.dgvMemberList.CellContentClick += new DataGridViewCellEventHandler(this.dgvMemberList_CellContentClick);
            this.Font = new Font("微软雅黑", 10.5F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(984, 661);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "MemberSelectContactsForm";
            this.Text = "选择联系人";
            this.Load += new System.EventHandler(this.MemberSelectContactsForm_Load);
        }

        private static DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column(string name, string header, int width)
        {
            return new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn { Name = name, HeaderText = header, Width = width, ReadOnly = true };
        }
    }
}
