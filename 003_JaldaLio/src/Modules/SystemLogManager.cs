/*
 * Writes one operation log record through SysLog.Add, stamped with the current local time.
 */
using System;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.Modules
{
    class SystemLogManager
    {
        public static void writeOperationLog(Object functionName, ManagerType type, Object funDescribe)
        {
            // Each cast throws InvalidCastException if its argument isn't a string, and type is
            // stored as its integer value.
            new SysLog().Add(new ModelSysLog { Area = (String)functionName, Type = (int)type, Detail = (String)funDescribe, CreateTime = DateTime.Now });
        }
    }
}
