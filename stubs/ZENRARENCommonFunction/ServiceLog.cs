// Stand-in for the outside ZENRARENCommonFunction library: its service logger, written through
// LogHelper (log\ beside the program).
using System;
using ZENRARENCommonFunction.Log;

namespace ZENRARENCommonFunction
{
    public class ServiceLog
    {
        private static readonly ServiceLog instance = new ServiceLog();

        public static ServiceLog GetLoggerInstance()
        {
            return instance;
        }

        public void Info(string message)
        {
            LogHelper.WriteInfoLog(typeof(ServiceLog), message);
        }

        public void Error(string message, Exception exception)
        {
            LogHelper.WriteErrorLog(typeof(ServiceLog), message + " " + exception);
        }
    }
}
