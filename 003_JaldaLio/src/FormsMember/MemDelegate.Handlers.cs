/*
 * Callback signatures the member forms raise to hand results back to their callers: a chosen
 * member record or card number, a closed reminder, recharge-count items, the count and reminder
 * lists gathered at registration, a card number read from an IC card, and a validity flag.
 */
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;


namespace JaldaLio.FormsMember
{
    // 搜索会员信息确定Hander
    public delegate void SearchMemSelectedHandler(ModelMemCard memInfo);    // 搜索会员选择信息委托
    // 搜索卡资料：界面（查询卡信息）
    public delegate void SearchCardSelectedHandler(string cardID);          // 搜索卡选择信息委托

    public delegate void OverHandler(TempRemind remindInfo);                                   // 生日提醒框关闭

    public delegate void LevelFormClosedHandler(string s);

    //会员选择Hander
    public delegate void MstrSelectedHandler(string str);

    public delegate void RechargeCountHandler(TempCountInfo tempItem);

    /// <summary>
    /// Both lists travel in one call, so the receiver gets the count records and the reminder rules
    /// together.
    /// </summary>
    public delegate void MemRegisterCountListHandler(List<ModelCardByCount> list, List<ModelRemindRule> listReule);

    /// <summary>
    /// 会员充值，支付方式Hander
    /// </summary>
    public delegate void payHandler(RechargeType PayType, decimal PayCard, decimal PayCash,decimal PayBank,decimal PayWeChat,decimal AliPay,decimal moneyZero,decimal tzxPay);

    #region ic card
    public delegate void ICCardReadDelegateFunction(string cardID);                             //读卡操作委托
    #endregion

    // 拍照选择照片 (传递更换后的照片路径：用于更换会员图片后显示到界面)
    public delegate void CameraPhotoSelectedNewHandler(string photoPath);//获取摄像头照片

    public delegate void EnterHandler(bool isValid);

}
