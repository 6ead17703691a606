// Stand-in for the outside TZXControlLibrary: its rounded button, as a plain Windows Forms button.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.ButtonEx
{
    public class TzxRoundedButton : Button
    {
        // The face takes BaseColor; the rest only styles.
        public Color BaseColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public bool HasArrow { get; set; }

        public int ImageTextSpace { get; set; }

        public string Tip { get; set; }

        public Color TipColor { get; set; }

        // Styling only.
        public bool IsShowBorder { get; set; }

        public int LineWidth { get; set; }

        public int Radius { get; set; }

        public string TipText { get; set; }

        public Color TipTextColor { get; set; }
    }
}
