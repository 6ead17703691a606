/*
 * Gives the recharge statistics print layout as a fixed XML report definition. The rows come from
 * the "Table" data source, and one summary line prints seven totals passed in as report
 * parameters.
 */
namespace JaldaLio.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// 充值统计打印模板 (frmReport.RechargeReport): the data source "Table" in a data band and the
        /// totals the report sets as parameters.
        /// </summary>
        internal static string hy_cc_tj_gl
        {
            get
            {
                // Only rows is declared Int32; the six money totals are declared System.String, so
                // the caller must hand them over as text. Each bracketed name in the Sum line must
                // match its Parameter Name exactly, including the casing of InIMoney. The
                // summary's Top 64.7 is the data band's 41.8 plus its 18.9 height plus a 4-unit
                // gap.
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<Report ReportInfo.Name=\"充值统计\">" +
                    "<Dictionary><TableDataSource Name=\"Table\" ReferenceName=\"Data.Table\" Enabled=\"true\"></TableDataSource>" +
                    "<Parameter Name=\"rows\" DataType=\"System.Int32\"/><Parameter Name=\"sumMoney\" DataType=\"System.String\"/>" +
                    "<Parameter Name=\"RechargeMoney\" DataType=\"System.String\"/><Parameter Name=\"SendMoney\" DataType=\"System.String\"/>" +
                    "<Parameter Name=\"ReturnMoney\" DataType=\"System.String\"/><Parameter Name=\"InIMoney\" DataType=\"System.String\"/>" +
                    "<Parameter Name=\"CardInitMoney\" DataType=\"System.String\"/></Dictionary>" +
                    "<ReportPage Name=\"Page1\">" +
                    "<ReportTitleBand Name=\"ReportTitle1\" Width=\"718.2\" Height=\"37.8\"><TextObject Name=\"Title\" Width=\"718.2\" Height=\"37.8\" Text=\"充值统计\" HorzAlign=\"Center\" Font=\"Arial, 14pt, style=Bold\"/></ReportTitleBand>" +
                    "<DataBand Name=\"Data1\" Top=\"41.8\" Width=\"718.2\" Height=\"18.9\" DataSource=\"Table\"></DataBand>" +
                    "<ReportSummaryBand Name=\"ReportSummary1\" Top=\"64.7\" Width=\"718.2\" Height=\"18.9\"><TextObject Name=\"Sum\" Width=\"718.2\" Height=\"18.9\" Text=\"笔数:[rows]  合计:[sumMoney]  充值:[RechargeMoney]  赠送:[SendMoney]  积分返现:[ReturnMoney]  开卡:[InIMoney]  卡费:[CardInitMoney]\" Font=\"Arial, 8pt\"/></ReportSummaryBand>" +
                    "</ReportPage></Report>";
            }
        }
    }
}
