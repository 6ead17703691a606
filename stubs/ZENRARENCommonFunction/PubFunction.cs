// Stand-in for the outside ZENRARENCommonFunction library: logs an exception and shows its
// message.
using System;
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;

namespace ZENRARENCommonFunction
{
    public static class PubFunction
    {
        public static void ShowExceptioninfo(Exception ex)
        {
            LogHelper.WriteErrorLog(typeof(PubFunction), ex.ToString());
            MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
