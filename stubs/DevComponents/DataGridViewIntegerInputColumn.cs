// Stand-in for the outside DevComponents DotNetBar library: its integer-input grid column, a plain
// text column (the cell text is parsed by the form that reads it).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        // Styling only.
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }
}
