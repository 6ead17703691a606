/*
 * Maintains the list of reminder event types. The list box is bound to the cached type table,
 * showing TypeName and holding ID as its value. Add, update and delete each write through
 * RemindType and then call Changed, which rebinds the list and raises remind so subscribers can
 * refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 提醒事件类型设置：增加、修改、删除提醒类型（hy_txlx_t），每次变更后通知 remind 订阅者刷新
    /// </summary>
    public class frmRemindType : KeyShortcutForm
    {
        private ListBox listBoxType;
        private TextBox txtTypeName;
        private ZenrarenButtonEx btnAdd, btnUpdate, btnDelete, btnExit;

        public event RemindHandler remind;

        public frmRemindType()
        {
            InitializeComponent();
        }

        private void frmRemindType_Load(object sender, EventArgs e)
        {
            LoadTypes();
        }

        private void LoadTypes()
        {
            // Rebinding replaces the whole list, so each change shows what the cache now returns.
            listBoxType.DataSource = new RemindType().GetModelByCache().Tables[0];
            listBoxType.DisplayMember = "TypeName";
            listBoxType.ValueMember = "ID";
        }

        private void listBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = listBoxType.SelectedItem as DataRowView;
            // With nothing selected, the name box is cleared.
            txtTypeName.Text = row == null ? "" : row["TypeName"].ToString();
        }

        private void Changed()
        {
            LoadTypes();
            // remind is raised only after the list has been reloaded, and only when there is a
            // subscriber.
            if (remind != null)
                remind();
        }

        private bool CheckName()
        {
            if (txtTypeName.Text.Trim().Length == 0)
            {
                MessageBoxFunction.showWarningMessageBox("请输入事件名称！");
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckName()) return;
            ModelRemindType model = new ModelRemindType();
            model.TypeName = txtTypeName.Text.Trim();
            new RemindType().Add(model);
            Changed();
            // After an add, the last entry in the reloaded list is selected, which puts its name
            // in the box.
            listBoxType.SelectedIndex = listBoxType.Items.Count - 1;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when no type is selected.
            if (listBoxType.SelectedValue == null)
            {
                MessageBoxFunction.showWarningMessageBox("请选择要修改的事件！");
                return;
            }
            if (!CheckName()) return;
            ModelRemindType model = new ModelRemindType();
            // The ID comes from the selected item, while the new name is taken from the text box.
            model.ID = Convert.ToInt32(listBoxType.SelectedValue);
            model.TypeName = txtTypeName.Text.Trim();
            new RemindType().Update(model);
            Changed();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listBoxType.SelectedValue == null)
            {
                MessageBoxFunction.showWarningMessageBox("请选择要删除的事件！");
                return;
            }
            // If the user declines, nothing is deleted and the list is not reloaded.
            if (!MessageBoxFunction.showDeleteMessageBox("确定删除事件【" + txtTypeName.Text + "】吗？")) return;
            new RemindType().Delete(Convert.ToInt32(listBoxType.SelectedValue));
            Changed();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            listBoxType = new ListBox { Name = "listBoxType", Location = new Point(12, 12), Size = new Size(200, 240) };
            listBoxType.SelectedIndexChanged += new EventHandler(listBoxType_SelectedIndexChanged);
            Label label1 = new Label { Name = "label1", Text = "事件名称：", AutoSize = true, Location = new Point(225, 15) };
            txtTypeName = new TextBox { Name = "txtTypeName", Location = new Point(225, 40), Size = new Size(160, 26), MaxLength = 50 };
            btnAdd = new ZenrarenButtonEx { Name = "btnAdd", Text = "添加", Location = new Point(225, 80), Size = new Size(75, 32) };
            btnUpdate = new ZenrarenButtonEx { Name = "btnUpdate", Text = "修改", Location = new Point(310, 80), Size = new Size(75, 32) };
            btnDelete = new ZenrarenButtonEx { Name = "btnDelete", Text = "删除", Location = new Point(225, 120), Size = new Size(75, 32) };
            btnExit = new ZenrarenButtonEx { Name = "btnExit", Text = "退出", Location = new Point(310, 220), Size = new Size(75, 32), DialogResult = DialogResult.Cancel };
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            Controls.AddRange(new Control[] { listBoxType, label1, txtTypeName, btnAdd, btnUpdate, btnDelete, btnExit });
            CancelButton = btnExit;
            ClientSize = new Size(400, 265);
            Font = new Font("微软雅黑", 10.5F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmRemindType";
            Text = "提醒事件设置";
            Load += new EventHandler(frmRemindType_Load);
            ResumeLayout(false);
        }
    }
}
