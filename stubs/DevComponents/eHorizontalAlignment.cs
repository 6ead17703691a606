// Stand-in for the outside DevComponents DotNetBar library: input alignment (styling only).
namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left }
}
