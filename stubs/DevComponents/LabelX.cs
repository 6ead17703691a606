// Stand-in for the outside DevComponents DotNetBar control library: a plain Windows Forms label.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        // Styling only.
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        /// <summary>Wraps the text to the width: a label that does not size itself to one line.</summary>
        public bool WordWrap
        {
            get { return !AutoSize; }
            set { AutoSize = !value; }
        }
    }
}
