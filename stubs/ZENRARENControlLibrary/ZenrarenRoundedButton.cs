// Stand-in for the outside ZENRARENControlLibrary: its rounded button, as a plain Windows Forms
// button.
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.ButtonEx
{
    public class ZenrarenRoundedButton : Button
    {
        // Styling only.
        public Color BaseColor { get; set; }

        public bool HasArrow { get; set; }

        public int ImageTextSpace { get; set; }

        public int Radius { get; set; }

        public string Tip { get; set; }

        public Color TipColor { get; set; }
    }
}
