using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsProduct
{
	public partial class Stock_AddGoods : KeyShortcutForm
	{
	}
}
