namespace Configuration
{
    /// <summary>
    /// 查询商户参数: merchant_no (Settings), inst_no (ElotbQXkE), access_token (Logger),
    /// trace_no (Options).
    /// </summary>
    public class ConfigLoader
    {
        public string Settings { get; set; }
        public string ElotbQXkE { get; set; }
        public string Logger { get; set; }
        public string Options { get; set; }
    }
}
