// Stand-in for the outside DevComponents DotNetBar library: its visual style names (styling only).
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        OfficeXP,
        StyleManagerControlled,
        Metro
    }
}
