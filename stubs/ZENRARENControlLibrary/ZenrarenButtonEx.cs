// Stand-in for the outside ZENRARENControlLibrary: its flat image-and-text button, as a plain
// Windows Forms button.
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.ButtonEx
{
    public class ZenrarenButtonEx : Button
    {
        /// <summary>
        /// Space between image and text; styling only.
        /// </summary>
        public int ImageTextSpace { get; set; }

        public int FilletRadius { get; set; }

        /// <summary>Face colour; styling only.</summary>
        public Color BaseColor { get; set; }

        /// <summary>Corner rounding; styling only.</summary>
        public int KoiCornerRadius { get; set; }
    }
}
