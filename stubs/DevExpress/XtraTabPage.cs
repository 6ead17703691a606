// Stand-in for the outside DevExpress XtraTab library: its tab control as the Windows Forms one.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        /// <summary>
        /// A page set invisible leaves its tab control.
        /// </summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                TabControl tabs = Parent as TabControl;
                if (!value && tabs != null)
                {
                    tabs.TabPages.Remove(this);
                }
            }
        }
    }
}
