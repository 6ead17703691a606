/*
 * Writes errors to the debug log through LogHelper, tagged with the ErrorLog type, as the title
 * and source joined by two spaces.
 */
using System.Windows.Forms;
using System.Runtime;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.Common
{
    /// <summary>
    /// ErrorLog 的摘要说明
    /// </summary>
    public class ErrorLog
    {
        public static void Add(string title, string msg, string source)
        {
            LogHelper.WriteDebugLog(typeof(ErrorLog), title + "  " + source);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ErrorLog()
        {
        }
    }
}
