using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.IDAL;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 步骤一：预备下单之后生成委托触发事件；
    /// 步骤二：下单成功之后调用委托的事件;
    /// </summary>
    public delegate void orderSuccessHander(string orderCode, bool isOk);
}
