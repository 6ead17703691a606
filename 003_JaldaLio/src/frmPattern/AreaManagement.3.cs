using System.Windows.Forms;
using JaldaLio.Common;

namespace JaldaLio.frmPattern
{
    public partial class AreaManagement : JaldaLio.frmPattern.KeyShortcutForm
    {
    }
}
