namespace JaldaLio.ZENRARENFunction
{
    /// <summary>
    /// 常量: names of the program's logs.
    /// </summary>
    public static class ConstClass
    {
        /// <summary>
        /// 操作日志
        /// </summary>
        public const string OPERATION = "Operation";
    }
}
