using ZENRARENCommonFunction.Log;

namespace JaldaLio.ZENRARENFunction
{
    /// <summary>
    /// 日志: a named log; its entries go to the program's log file through LogHelper, marked with
    /// the log's name.
    /// </summary>
    public class ZENRARENLogger
    {
        private readonly string name;

        private ZENRARENLogger(string name)
        {
            this.name = name;
        }

        public static ZENRARENLogger GetLogger(string name)
        {
            return new ZENRARENLogger(name);
        }

        public void Write(string message)
        {
            LogHelper.WriteInfoLog(typeof(ZENRARENLogger), "[" + name + "] " + message);
        }
    }
}
