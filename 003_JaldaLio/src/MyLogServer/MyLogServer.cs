using System;

namespace JaldaLio.MyLogServer
{
    /// <summary>
    /// 日志来源：短信接口写日志时所用的来源类型
    /// </summary>
    public static class MyLogServer
    {
        /// <summary>
        /// The log source type is this class itself.
        /// </summary>
        public static readonly Type SysMeetDataBaseLogType = typeof(MyLogServer);
    }
}
