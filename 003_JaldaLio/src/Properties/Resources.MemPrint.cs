/*
 * Gives the member-list print layout as one fixed XML report definition, returned unchanged on
 * every read. The four totals enter as report parameters, and the layout stacks a title, a page
 * header, the rows bound to "Table" and a one-line summary.
 */
namespace JaldaLio.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// 会员列表打印模板 (FormsMember.MemPrint): a report with the data source "Table" (its columns
        /// are filled in by MemPrint), a page header band and a data band, and the totals.
        /// </summary>
        internal static string hy_dy_zs
        {
            get
            {
                // Each bracketed name in the Sum text must match a Parameter Name exactly, or the
                // total does not print. Bands sit 4 units apart: the page header's Top 41.8 is
                // 37.8 + 4, the data band's 64.7 is 41.8 + 18.9 + 4, and the summary's 87.6 is
                // 64.7 + 18.9 + 4.
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<Report ReportInfo.Name=\"会员列表\">" +
                    "<Dictionary><TableDataSource Name=\"Table\" ReferenceName=\"Data.Table\" Enabled=\"true\"></TableDataSource>" +
                    "<Parameter Name=\"sumNumber\" DataType=\"System.Int32\"/><Parameter Name=\"balanceMoneys\" DataType=\"System.Decimal\"/>" +
                    "<Parameter Name=\"sumMoneys\" DataType=\"System.Decimal\"/><Parameter Name=\"sumPoint\" DataType=\"System.Double\"/></Dictionary>" +
                    "<ReportPage Name=\"Page1\">" +
                    "<ReportTitleBand Name=\"ReportTitle1\" Width=\"718.2\" Height=\"37.8\"><TextObject Name=\"Title\" Width=\"718.2\" Height=\"37.8\" Text=\"会员列表\" HorzAlign=\"Center\" Font=\"Arial, 14pt, style=Bold\"/></ReportTitleBand>" +
                    "<PageHeaderBand Name=\"PageHeader1\" Top=\"41.8\" Width=\"718.2\" Height=\"18.9\"></PageHeaderBand>" +
                    "<DataBand Name=\"Data1\" Top=\"64.7\" Width=\"718.2\" Height=\"18.9\" DataSource=\"Table\"></DataBand>" +
                    "<ReportSummaryBand Name=\"ReportSummary1\" Top=\"87.6\" Width=\"718.2\" Height=\"18.9\"><TextObject Name=\"Sum\" Width=\"718.2\" Height=\"18.9\" Text=\"会员数:[sumNumber]  余额合计:[balanceMoneys]  消费合计:[sumMoneys]  积分合计:[sumPoint]\" Font=\"Arial, 8pt\"/></ReportSummaryBand>" +
                    "</ReportPage></Report>";
            }
        }
    }
}
