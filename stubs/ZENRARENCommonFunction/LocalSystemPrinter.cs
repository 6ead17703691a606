// Stand-in for the outside ZENRARENCommonFunction's printer helper: the system's default printer
// through System.Drawing.Printing ("" when printing is not available).
using System.Drawing.Printing;

namespace ZENRARENCommonFunction.DevControl
{
    public static class LocalSystemPrinter
    {
        public static string DefaultPrinter()
        {
            try
            {
                return new PrintDocument().PrinterSettings.PrinterName ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
