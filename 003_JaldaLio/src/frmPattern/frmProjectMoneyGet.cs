using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.IDAL;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 预交金额发出事件的委托
    /// </summary>
    public delegate void GetCost(decimal money, int rowIndex);
}
