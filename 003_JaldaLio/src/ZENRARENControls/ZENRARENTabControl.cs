using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 选项卡控件: a tab control with the program's border colours (styling only).
    /// </summary>
    public class ZENRARENTabControl : TabControl
    {
        /// <summary>
        /// 页边框颜色
        /// </summary>
        public Color PageBorderColor { get; set; }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor { get; set; }
    }
}
