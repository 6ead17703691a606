// Stand-in for the outside TZXControlLibrary: its flat image-and-text button, a plain Windows
// Forms button.
using System.Windows.Forms;

namespace TZXControlLibrary.ButtonEx
{
    public class TzxButtonEx : Button
    {
        /// <summary>
        /// Indent of image and text; styling only.
        /// </summary>
        public int Indent { get; set; }

        public int ImageTextSpace { get; set; }
    }
}
