using System.Drawing;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 控件主题颜色
    /// </summary>
    public static class ThemedColors
    {
        /// <summary>
        /// 工具框边框颜色
        /// </summary>
        public static readonly Color ToolBorder = Color.FromArgb(127, 157, 185);
    }
}
