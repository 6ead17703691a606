// Stand-in for the outside DevComponents DotNetBar library: its border kinds (styling only).
namespace DevComponents.DotNetBar
{
    public enum eBorderType
    {
        SingleLine
    }
}
