namespace Reporting
{
    /// <summary>
    /// 条码支付、扫码支付参数: merchant_no (Title), terminal_id (Author), access_token
    /// (CreatedDate), terminal_trace (Rows), auth_no (Header), auth_code (Footer), total_fee
    /// (Template).
    /// </summary>
    public class ReportBuilder
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string CreatedDate { get; set; }
        public string Rows { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public string Template { get; set; }
    }
}
