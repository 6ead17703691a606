using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio
{
    /// <summary>
    /// 进度提示: the small modal window a background job shows while it runs. The job's progress
    /// handler writes LabText (or CommunicationBar) and its completed handler closes the window.
    /// </summary>
    public class FormStateDiagram : Form
    {
        private Label labText;
        private bool closeWanted;

        public FormStateDiagram()
        {
            labText = new Label { Name = "labText", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "请稍候..." };
            this.Controls.Add(labText);
            this.ClientSize = new Size(320, 80);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
        }

        public string LabText
        {
            get { return labText.Text; }
            set { labText.Text = value; }
        }

        public string CommunicationBar
        {
            get { return labText.Text; }
            set { labText.Text = value; }
        }

        /// <summary>
        /// Closes the window from any thread. A job that ends before ShowDialog has put the window
        /// up gets it closed as soon as it is shown.
        /// </summary>
        public void CloseMySelf()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(CloseMySelf));
                return;
            }
            closeWanted = true;
            if (this.Visible)
                this.Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (closeWanted)
                this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closeWanted = false;
            base.OnFormClosed(e);
        }
    }
}
