// Stand-in for the outside DevComponents DotNetBar library: a plain Windows Forms combo box.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        // Styling only.
        public eDotNetBarStyle Style { get; set; }

        public string DataSourceNeedCheckType { get; set; }
    }
}
