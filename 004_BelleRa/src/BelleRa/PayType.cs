namespace BelleRa
{
    /// <summary>
    /// 线上支付方式; the values are the i_pay_type codes the program stores in tzx_zf_dd
    /// (gateway pay_type 010, 020, 000, 060, 080, 090, 110).
    /// </summary>
    public enum PayType
    {
        PayType_WeChat = 1,
        PayType_Alipay = 2,
        PayType_Cash = 3,
        PayType_QQWallet = 4,
        PayType_JDWallet = 5,
        PayType_PublicPraise = 6,
        PayType_UnionpayQRCode = 7
    }
}
