// Stand-in for the outside DevComponents DotNetBar library: its visual style names (styling only).
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        OfficeXP,
        Office2003,
        VS2005,
        Office2007,
        StyleManagerControlled,
        Metro
    }
}
