using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using JaldaLio.FormsPass;
using JaldaLio.Reports;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using JaldaLio.Common;
using ZENRARENCommonFunction.Log;
using JaldaLio.ComMode;
using System.Media;
using ZENRARENControlLibrary.Helpers;
using JaldaLio.Config;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
    }
}
