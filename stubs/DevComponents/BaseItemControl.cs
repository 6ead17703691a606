// Stand-in for the outside DevComponents DotNetBar library: the base of its item controls, a plain
// Windows Forms control with a background style (styling only).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItemControl : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }
}
