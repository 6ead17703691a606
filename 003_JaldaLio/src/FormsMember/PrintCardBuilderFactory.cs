/*
 * Maps the configured PrintCardConfig.PrintType string to its IPrintCardOpera implementation,
 * returning null when no known printer name matches.
 */
using System;

namespace JaldaLio.FormsMember
{
    public class PrintCardBuilderFactory
    {
        /// <summary>
        /// 根据设置 创建具体的打卡操作类
        /// </summary>
        public static IPrintCardOpera BuildPrintOpera()
        {
            String strOpera;
            IPrintCardOpera printCardOpera=null;

            strOpera = PrintCardConfig.PrintType;
            // Matching is exact and case-sensitive, so "rongda-vcp-2010d-rs" or a trailing space
            // falls through to null.
            if (strOpera.Equals("RONGDA-VCP-2010D-RS"))
            {
                printCardOpera = new PrintVCP2010D_RS();
            }
            else if (strOpera.Equals("RONGDA-VCP-2000D-RS"))
            {
                printCardOpera = new PrintVCP2001D_RS();
            }
            else if (strOpera.Equals("STAR-TCP-300II"))
            {
                printCardOpera = new PrintSTAR_TCP300II();
            }

            // Callers must handle null for unrecognised types.
            return printCardOpera;
        }
    }
}
