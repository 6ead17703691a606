using System;
using System.Media;
using System.Windows.Forms;

namespace JaldaLio
{
    /// <summary>
    /// 主窗口: the program's main window after login; its menu opens the screens that no other
    /// window opens.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menuStripMain;
        private ToolStripMenuItem menuSystem;
        private ToolStripMenuItem menuExit;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStripMain = new MenuStrip();
            this.menuSystem = new ToolStripMenuItem("系统");
            this.menuExit = new ToolStripMenuItem("退出");
            this.menuExit.Click += delegate { this.Close(); };
            this.menuSystem.DropDownItems.Add(this.menuExit);
            this.menuStripMain.Items.Add(this.menuSystem);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员管理系统";
            this.Name = "MainForm";
        }

        /// <summary>
        /// 支付成功语音提示
        /// </summary>
        public void PlayPaymentSuccessVoicePrompt()
        {
            SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// 退款成功语音提示
        /// </summary>
        public void PlayReturnPaymentSuccessVoicePrompt()
        {
            SystemSounds.Exclamation.Play();
        }
    }
}
