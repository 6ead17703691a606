// Stand-in for the outside ZENRARENControlLibrary: its number text box, a plain Windows Forms text
// box whose EditValue is its text read as a number.
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.TextBoxEx
{
    public class ZenrarenDecimalTextBox : TextBox
    {
        public decimal EditValue
        {
            get { decimal value; return decimal.TryParse(Text, out value) ? value : 0m; }
            set { Text = value.ToString(); }
        }

        // Styling only.
        public Color BorderColor { get; set; }
    }
}
