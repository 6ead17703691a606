// Stand-in for the outside DevComponents DotNetBar library: the colour scheme parts a colour can
// follow (styling only).
namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart
    {
        PanelBorder,
        PanelText,
        BarDockedBorder,
        ItemText
    }
}
