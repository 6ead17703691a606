// Stand-in for the outside ZENRARENControlLibrary: its rounded tile panel, as a plain Windows
// Forms panel; Back and MatrixRound (corner radius) only style.
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.ZenraRenForms
{
    public class ZENRARENPanelItem : Panel
    {
        public Color Back { get; set; }

        public int MatrixRound { get; set; }
    }
}
