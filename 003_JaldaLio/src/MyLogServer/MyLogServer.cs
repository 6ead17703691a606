using System;

namespace JaldaLio.MyLogServer
{
    /// <summary>
    /// 日志来源: the type the SMS gateway calls name as the source of their log lines.
    /// </summary>
    public static class MyLogServer
    {
        public static readonly Type SysMeetDataBaseLogType = typeof(MyLogServer);
    }
}
