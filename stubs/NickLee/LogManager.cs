// Stand-in for the outside NickLee.Common logging front (log4net style): loggers write through the
// program's log file stand-in, ZENRARENCommonFunction.Log.LogHelper.
using System;

namespace NickLee.Common
{
    public static class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            return new ILog(type);
        }
    }
}
