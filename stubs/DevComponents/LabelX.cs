// Stand-in for the outside DevComponents DotNetBar control library: a plain Windows Forms label.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
    }
}
