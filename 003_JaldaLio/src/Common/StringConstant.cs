namespace JaldaLio.Common
{
    /// <summary>
    /// 字符串常量: money formats of the program.
    /// </summary>
    public static class StringConstant
    {
        /// <summary>
        /// 金额格式 (two decimals), e.g. 12.50
        /// </summary>
        public const string moneyFormat = "0.00";

        /// <summary>
        /// 货币符号, shown before amounts and stripped before parsing them
        /// </summary>
        public const string moneyFormat1 = "￥";

        /// <summary>
        /// 金额格式 (two decimals), e.g. 12.50
        /// </summary>
        public const string moneyFormat2 = "0.00";
    }
}
