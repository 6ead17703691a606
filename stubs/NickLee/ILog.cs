// Stand-in for the outside NickLee.Common logger that LogManager.GetLogger returns.
using System;
using ZENRARENCommonFunction.Log;

namespace NickLee.Common
{
    public class ILog
    {
        private readonly Type type;

        public ILog(Type type)
        {
            this.type = type;
        }

        public void Info(object message)
        {
            LogHelper.WriteInfoLog(type, Convert.ToString(message));
        }

        public void Debug(object message)
        {
            LogHelper.WriteDebugLog(type, Convert.ToString(message));
        }
    }
}
