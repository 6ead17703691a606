/*
 * Gives the stock-check print layout as a fixed XML report definition, with no totals or
 * parameters.
 */
namespace JaldaLio.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// 库存盘点打印模板 (FormsProduct.ProductCheckReport): the check records, data source "Table", in a data band.
        /// </summary>
        internal static string hy_kc_pd
        {
            get
            {
                // The data band starts at Top 41.8, which is the title's 37.8 height plus a 4-unit
                // gap. It carries no text objects of its own.
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<Report ReportInfo.Name=\"库存盘点\">" +
                    "<Dictionary><TableDataSource Name=\"Table\" ReferenceName=\"Data.Table\" Enabled=\"true\"></TableDataSource></Dictionary>" +
                    "<ReportPage Name=\"Page1\">" +
                    "<ReportTitleBand Name=\"ReportTitle1\" Width=\"718.2\" Height=\"37.8\"><TextObject Name=\"Title\" Width=\"718.2\" Height=\"37.8\" Text=\"库存盘点\" HorzAlign=\"Center\" Font=\"Arial, 14pt, style=Bold\"/></ReportTitleBand>" +
                    "<DataBand Name=\"Data1\" Top=\"41.8\" Width=\"718.2\" Height=\"18.9\" DataSource=\"Table\"></DataBand>" +
                    "</ReportPage></Report>";
            }
        }
    }
}
