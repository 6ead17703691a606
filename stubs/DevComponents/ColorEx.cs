// Stand-in for the outside DevComponents DotNetBar library: a colour that may follow a colour
// scheme part (styling only).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ColorEx
    {
        public Color Color { get; set; }

        public eColorSchemePart ColorSchemePart { get; set; }
    }
}
