// Stand-in for the outside DevComponents DotNetBar control library: a plain Windows Forms panel.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();

        // Styling only.
        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color DisabledBackColor { get; set; }

        public ItemStyle Style { get { return style; } }
    }
}
