/*
 * Supplies eleven 32-by-32 button images for the SMS reminder screens, each produced by Blank.
 */
using System.Drawing;

namespace JaldaLio.Properties
{
    /// <summary>Button images of the SMS reminder screens: blank placeholders.</summary>
    internal static partial class Resources
    {
        /// <summary>
        /// Each getter calls Blank afresh, so every read returns a new, separate Bitmap.
        /// </summary>
        internal static Bitmap 保存 { get { return Blank(32, 32); } }
        internal static Bitmap 修改 { get { return Blank(32, 32); } }
        internal static Bitmap 删除 { get { return Blank(32, 32); } }
        internal static Bitmap 发送短信 { get { return Blank(32, 32); } }
        internal static Bitmap 新增 { get { return Blank(32, 32); } }
        internal static Bitmap 日志清除 { get { return Blank(32, 32); } }
        internal static Bitmap 桌类设置 { get { return Blank(32, 32); } }
        internal static Bitmap 短信 { get { return Blank(32, 32); } }
        internal static Bitmap 确定 { get { return Blank(32, 32); } }
        internal static Bitmap 详情 { get { return Blank(32, 32); } }
        internal static Bitmap 退出 { get { return Blank(32, 32); } }
    }
}
