using BelleRa;

namespace Payments
{
    /// <summary>
    /// 交易退费参数: pay_type (PaymentMethod), merchant_no (Amount), terminal_id (Currency),
    /// access_token (Payee), terminal_trace (Receipt), refund_fee (Fee), out_trade_no (Status).
    /// </summary>
    public class PaymentProcessor
    {
        public PayType PaymentMethod { get; set; }
        public string Amount { get; set; }
        public string Currency { get; set; }
        public string Payee { get; set; }
        public string Receipt { get; set; }
        public string Fee { get; set; }
        public string Status { get; set; }
    }
}
