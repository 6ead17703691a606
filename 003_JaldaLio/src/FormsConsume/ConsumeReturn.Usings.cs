using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using DevComponents.DotNetBar;
using JaldaLio.Common;
using System.Media;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
    }
}
