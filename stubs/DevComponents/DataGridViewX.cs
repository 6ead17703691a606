// Stand-in for the outside DevComponents DotNetBar library: its grid, a plain Windows Forms grid.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }
}
