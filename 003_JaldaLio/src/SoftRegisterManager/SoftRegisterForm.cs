/*
 * Builds a fixed-size registration dialog in code, passes the trimmed typed code to
 * GRegisterHelper.CheckRegisterCode on 注册 or Enter, and on closing reads GRegisterHelper's shared
 * flags to decide whether to call Program.End(0). A passing check sets DialogResult to OK, and a
 * failing one shows a warning and leaves the window open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SoftRegisterManager
{
    /// <summary>
    /// 软件注册: asks for a registration code and checks it (GRegisterHelper.CheckRegisterCode,
    /// which accepts none). Opened because use is refused (m_bTypeMainInvoke false), closing it
    /// unregistered ends the program.
    /// </summary>
    public class SoftRegisterForm : Form
    {
        private Label labelInfo;
        private Label labelCode;
        private TextBox txtRegisterCode;
        private Button btnRegister;
        private Button btnClose;

        public SoftRegisterForm()
        {
            this.labelInfo = new Label();
            this.labelCode = new Label();
            this.txtRegisterCode = new TextBox();
            this.btnRegister = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.labelInfo.Location = new Point(20, 20);
            this.labelInfo.Size = new Size(380, 40);
            this.labelInfo.Text = "请输入经销商提供的注册码。如需购买请联系当地经销商或软件开发商。";
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new Point(20, 75);
            this.labelCode.Text = "注册码：";
            this.txtRegisterCode.Location = new Point(90, 72);
            this.txtRegisterCode.Size = new Size(310, 21);
            this.btnRegister.Location = new Point(224, 115);
            this.btnRegister.Size = new Size(85, 30);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            // With CancelButton set below, Esc or 关闭 closes a ShowDialog window with Cancel, and
            // FormClosed still runs.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(315, 115);
            this.btnClose.Size = new Size(85, 30);
            this.btnClose.Text = "关闭";
            // btnRegister has no DialogResult of its own, so Enter only runs the check and the
            // form closes only when the check passes.
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(420, 165);
            this.Controls.AddRange(new Control[] { this.labelInfo, this.labelCode, this.txtRegisterCode, this.btnRegister, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            // Runs for every way of closing: 关闭, Esc, the title bar or an OK result.
            this.FormClosed += new FormClosedEventHandler(this.SoftRegisterForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (GRegisterHelper.CheckRegisterCode(this.txtRegisterCode.Text.Trim()))
            {
                // Closes a ShowDialog window. m_bIsRegister is not set here, so the FormClosed
                // handler reads whatever value it already had.
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("注册码无效，请联系经销商。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void SoftRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Example: if m_bTypeMainInvoke is true, closing unregistered just returns to the
            // caller. Both flags false ends the program.
            if (!GRegisterHelper.m_bIsRegister && !GRegisterHelper.m_bTypeMainInvoke)
            {
                Program.End(0);
            }
        }
    }
}
