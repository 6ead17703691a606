using System.Drawing.Printing;
using System.Windows.Forms;
using TZXDBOperate;
using ZENRARENCustomPrint;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.frmGiftExchange
{ 
    /// <summary>
    /// 礼品兑换的委托事件
    /// </summary>
    public delegate void GiftListRefreshHandler();
}
