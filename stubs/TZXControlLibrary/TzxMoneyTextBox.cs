// Stand-in for the outside TZXControlLibrary: its money text box, a plain Windows Forms text box.
using System.Windows.Forms;

namespace TZXControlLibrary.TextBoxEx
{
    public class TzxMoneyTextBox : TextBox
    {
    }
}
