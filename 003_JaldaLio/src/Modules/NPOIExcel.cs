/*
 * Creates NPOI cell styles for Excel workbooks that are passed in as untyped objects. Each
 * overload makes a new style on the given workbook and returns it, so the caller can assign it to
 * cells. The first overload accepts any IWorkbook and takes indexed color numbers plus a font
 * size. The second overload needs an HSSFWorkbook. It takes HSSFColor objects and an existing
 * font, and it always adds thin borders.
 */
namespace JaldaLio.Modules
{
    using NPOI.HSSF.UserModel;
    using NPOI.HSSF.Util;
    using NPOI.SS.UserModel;

    internal class NPOIExcel
    {
        public static ICellStyle CreateCellStyle(object workbook, short backColor, short fontHeight, short fontColor)
        {
            // If the object is not an IWorkbook, this cast throws InvalidCastException.
            IWorkbook book = (IWorkbook) workbook;
            ICellStyle cellStyle = book.CreateCellStyle();
            cellStyle.FillForegroundColor = backColor;
            // Both fill colors get the same backColor, so the band pattern shows as one solid
            // color.
            cellStyle.FillPattern = FillPattern.ThinVerticalBands;
            cellStyle.FillBackgroundColor = backColor;
            // Each call creates a new font in the workbook, so many calls add many fonts.
            IFont font = book.CreateFont();
            font.Color = fontColor;
            font.FontHeightInPoints = fontHeight;
            font.Boldweight = 10;
            cellStyle.SetFont(font);
            return cellStyle;
        }

        public static ICellStyle CreateCellStyle(object workbook, object font, object foregroundColor, FillPattern fillPattern, object backgroundColor, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            // Other workbook types make this cast throw.
            ICellStyle cellStyle = ((HSSFWorkbook) workbook).CreateCellStyle();
            cellStyle.FillPattern = fillPattern;
            cellStyle.Alignment = horizontalAlignment;
            cellStyle.VerticalAlignment = verticalAlignment;
            // A null color or font skips its assignment and keeps the style's default.
            if (foregroundColor != null)
            {
                cellStyle.FillForegroundColor = ((HSSFColor) foregroundColor).Indexed;
            }
            if (backgroundColor != null)
            {
                cellStyle.FillBackgroundColor = ((HSSFColor) backgroundColor).Indexed;
            }
            if (font != null)
            {
                cellStyle.SetFont((IFont) font);
            }
            // These thin borders are set on all four sides no matter what arguments are passed.
            cellStyle.BorderBottom = BorderStyle.Thin;
            cellStyle.BorderLeft = BorderStyle.Thin;
            cellStyle.BorderRight = BorderStyle.Thin;
            cellStyle.BorderTop = BorderStyle.Thin;
            return cellStyle;
        }
    }
}
