// Stand-in for the outside DevComponents DotNetBar library: the background style of a control
// (styling only).
namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }

        public string Class { get; set; }

        public byte BackgroundImageAlpha { get; set; }
    }
}
