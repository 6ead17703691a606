using System.Collections.Generic;

namespace BelleRa
{
    // 条码支付、扫码支付结果：通信是否成功、说明、网关返回的字段（无返回时为 null）
    public delegate void OnlinePaymentBarCodePayResultDelegate(bool result, string return_msg, Dictionary<string, string> dictBarCodePayResult);

    // 查询、退费、商户查询结果：result_code、说明、网关返回的字段（无返回时为 null）
    public delegate void OnlinePaymentPayQueryResultDelegate(string result_code, string return_msg, Dictionary<string, string> dictPayQueryResult);

    public delegate void OnlinePaymentPayRefundResultDelegate(string result_code, string return_msg, Dictionary<string, string> dictPayRefundResult);

    public delegate void OnlinePaymentMerchantsQueryResultDelegate(string result_code, string return_msg, Dictionary<string, string> dictMerchantsQueryResult);
}
