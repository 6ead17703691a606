// Stand-in for the outside ZENRARENCommonFunction library: moves the focus to the next control
// of the container in tab order (Control.SelectNextControl).
using System.Windows.Forms;

namespace ZENRARENCommonFunction
{
    public static class CommonManagement
    {
        public static void SetNextControlFocus(Control container, Control current, bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            container.SelectNextControl(current, forward, tabStopOnly, nested, wrap);
        }
    }
}
