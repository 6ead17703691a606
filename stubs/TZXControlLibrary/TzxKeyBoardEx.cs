// Stand-in for the outside TZXControlLibrary: its on-screen keyboard, an empty user control (the
// forms keep it out of view); the settings are kept only.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.KeyBoard
{
    public class TzxKeyBoardEx : UserControl
    {
        public Control InputControl { get; set; }

        public Font SpecialKeyFont { get; set; }
    }
}
