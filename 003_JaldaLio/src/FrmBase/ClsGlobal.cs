using System;
using System.IO;

namespace JaldaLio.FrmBase
{
    /// <summary>
    /// 全局路径
    /// </summary>
    public static class ClsGlobal
    {
        /// <summary>经营总报表模板</summary>
        public static string ReportTotalPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "ReportTotal.frx");
    }
}
