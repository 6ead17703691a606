// Stand-in for the outside DevComponents DotNetBar library: a plain Windows Forms text box.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        // Styling only.
        public ElementStyle Border { get { return border; } }

        public Color DisabledBackColor { get; set; }

        public bool PreventEnterBeep { get; set; }
    }
}
