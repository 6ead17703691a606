namespace Scheduling
{
    /// <summary>
    /// 查询交易订单状态参数: merchant_no (Queue), terminal_id (Timeout), access_token (Retries),
    /// terminal_trace (Handlers), out_trade_no (Tasks).
    /// </summary>
    public class TaskScheduler
    {
        public string Queue { get; set; }
        public string Timeout { get; set; }
        public string Retries { get; set; }
        public string Handlers { get; set; }
        public string Tasks { get; set; }
    }
}
