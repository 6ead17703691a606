namespace JaldaLio.ZENRARENFunction
{
    /// <summary>
    /// 常量：日志名称
    /// </summary>
    public static class ConstClass
    {
        /// <summary>
        /// 操作日志
        /// </summary>
        public const string OPERATION = "Operation";
    }
}
