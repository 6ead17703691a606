/*
 * Each GetLogger call builds a new logger that holds its name; Write prefixes every message with
 * it, e.g. "[Operation] saved", and hands it to LogHelper's info log.
 */
using ZENRARENCommonFunction.Log;

namespace JaldaLio.ZENRARENFunction
{
    /// <summary>
    /// 日志：按名称记录，经 LogHelper 写入程序日志文件，并标明日志名称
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
