// Stand-in for the outside DevComponents DotNetBar library: its corner kinds (styling only).
namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Square
    }
}
