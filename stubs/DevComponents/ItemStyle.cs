// Stand-in for the outside DevComponents DotNetBar library: the style of a panel (styling only).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Stores colours, border and gradient that no stub panel paints, unlike DotNetBar's.
    /// </summary>
    public class ItemStyle
    {
        private readonly ColorEx backColor1 = new ColorEx();
        private readonly ColorEx backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx();
        private readonly ColorEx foreColor = new ColorEx();

        public StringAlignment Alignment { get; set; }

        public ColorEx BackColor1 { get { return backColor1; } }

        public ColorEx BackColor2 { get { return backColor2; } }

        public ColorEx BorderColor { get { return borderColor; } }

        public ColorEx ForeColor { get { return foreColor; } }

        public eBorderType Border { get; set; }

        public int GradientAngle { get; set; }
    }
}
