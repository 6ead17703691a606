using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 选项卡控件（边框颜色只用于样式）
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
