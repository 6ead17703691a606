// Stand-in for the outside TZXControlLibrary: its bordered panel, a plain Windows Forms panel.
// The border settings only style.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.PanelEx
{
    public class TzxPanel : Panel
    {
        public Color BorderColor { get; set; }

        public int BorderSize { get; set; }

        public bool HasBottomBorder { get; set; }

        public bool HasLeftBorder { get; set; }

        public bool HasRightBorder { get; set; }

        public bool HasTopBorder { get; set; }
    }
}
