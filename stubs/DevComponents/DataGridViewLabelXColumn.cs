// Stand-in for the outside DevComponents DotNetBar library: its label grid column, a plain text column.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }
}
