// Stand-in for the outside DevExpress XtraTab library: its tab control as the Windows Forms one.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// DevExpress tab control, as a plain TabControl that raises SelectedPageChanged.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs());
        }
    }
}
