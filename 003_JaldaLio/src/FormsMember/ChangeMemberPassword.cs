/*
 * Changes the password of the member whose ID the caller puts in CurrentMemID before showing the
 * form. The two entries must match before MemCard.UpdateMemPwd is called, and only a successful
 * update is logged and closes the form.
 */
using System;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 修改会员密码: the new password of the member with ID CurrentMemID, typed twice.
    /// </summary>
    public class ChangeMemberPassword : KeyShortcutForm
    {
        /// <summary>
        /// This must be set before OK is pressed. It is 0 until a caller sets it.
        /// </summary>
        public int CurrentMemID;
        private TextBox textBox_Pwd;
        private TextBox textBox_Pwd2;
        private Button button_OK;

        public ChangeMemberPassword()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Two empty boxes match, so an empty password passes this check.
            if (textBox_Pwd.Text != textBox_Pwd2.Text)
            {
                MessageBox.Show("两次输入的密码不一致.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If the update returns false, no message is shown and the form stays open.
            if (new MemCard().UpdateMemPwd(CurrentMemID, textBox_Pwd.Text))
            {
                SystemLogManager.writeOperationLog("修改会员密码", ManagerType.ManagerMember, "会员ID：" + CurrentMemID);
                MessageBox.Show("会员密码修改成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void InitializeComponent()
        {
            textBox_Pwd = new TextBox { Location = new System.Drawing.Point(100, 15), Size = new System.Drawing.Size(150, 25), PasswordChar = '*' };
            textBox_Pwd2 = new TextBox { Location = new System.Drawing.Point(100, 50), Size = new System.Drawing.Size(150, 25), PasswordChar = '*' };
            button_OK = new Button { Location = new System.Drawing.Point(170, 85), Size = new System.Drawing.Size(80, 28), Text = "确定" };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "新密码：", Location = new System.Drawing.Point(12, 18), AutoSize = true }, textBox_Pwd,
                new Label { Text = "确认密码：", Location = new System.Drawing.Point(12, 53), AutoSize = true }, textBox_Pwd2, button_OK });
            ClientSize = new System.Drawing.Size(270, 125);
            StartPosition = FormStartPosition.CenterParent;
            Text = "修改会员密码";
        }
    }
}
