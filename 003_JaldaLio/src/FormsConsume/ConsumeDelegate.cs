/*
 * Callback signatures that the consumption forms use to pass data between windows: a temporary
 * order line, cancel-history tables, chosen times, and the split of a checkout payment across
 * payment channels.
 */
using System;
using System.Data;
using JaldaLio.Common;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    #region 商品消费初始化和输入会员订单明细表存在信息委托
    public delegate void BindEventHandler(ConsumeProductTempOrde tempInfo);
    /// <summary>
    /// Uses the same line type as the handler above but adds the goods name as a separate string.
    /// </summary>
    public delegate void BindEventHandlers(ConsumeProductTempOrde tempInfo, string goodsName);
    #endregion

    public delegate void ExpCancelHisListHandler(DataTable dtList);         // 查询功能：委托
    public delegate void ExpenseTimeHandler(bool isTrue);
    public delegate void ExpTimeSelectedHandler(DateTime time);

    // 结账委托
    public delegate void PayConfirmHandler(OrderPayType ExpType, decimal PayMoney, decimal PayCard, decimal PayCash, decimal PayCredit, decimal PayVoucher, decimal moneyZero, decimal PayWeChat, decimal AliPay, float fMLMoney,decimal tzxPay);        // 结账确认按钮Hander，给母体报头发送信号

    public delegate void DiscountListRefreshHander();//刷新会员折扣明细列表
    public delegate void closeHandler();//关闭

}
