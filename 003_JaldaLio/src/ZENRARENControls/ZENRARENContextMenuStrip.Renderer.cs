/*
 * Context menu setup: a static helper that shows the image margin, and a renderer whose only
 * change is drawing the strip border in the theme colour.
 */
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 说明：构造函数所用的初始化
    /// </summary>
    public partial class ZENRARENContextMenuStrip
    {
        static void InitializeStrip(ContextMenuStrip strip)
        {
            strip.ShowImageMargin = true;
        }
    }

    /// <summary>
    /// 菜单绘制：边框用控件主题颜色
    /// </summary>
    public class TZXlMenuStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(ThemedColors.ToolBorder))
            {
                // Minus one keeps the right and bottom edges visible, since the pen draws one
                // pixel past the rectangle's far sides.
                System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                e.Graphics.DrawRectangle(pen, bounds);
            }
        }
    }
}
