using System.Drawing;

namespace JaldaLio.Properties
{
    /// <summary>
    /// 资源: the program's images. The image files are not part of the source, so each image is a
    /// blank (transparent) placeholder of its size, made anew on every access. Partial: other
    /// parts of the program add the images they use in files beside this one.
    /// </summary>
    internal static partial class Resources
    {
        /// <summary>
        /// A blank transparent image of the given size.
        /// </summary>
        internal static Bitmap Blank(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Transparent);
            }
            return bitmap;
        }

        // 开台主界面 (frmPattern.PatternMain)
        internal static Bitmap KT空闲24 { get { return Blank(24, 24); } }
        internal static Bitmap KT退货24 { get { return Blank(24, 24); } }
        internal static Bitmap 刷新24 { get { return Blank(24, 24); } }
        internal static Bitmap 退出24 { get { return Blank(24, 24); } }
        internal static Bitmap 场地管理 { get { return Blank(32, 32); } }
        internal static Bitmap 包间管理 { get { return Blank(32, 32); } }
        internal static Bitmap 场地计费规则管理 { get { return Blank(32, 32); } }
        internal static Bitmap 办理会员 { get { return Blank(32, 32); } }
        internal static Bitmap 消费历史记录 { get { return Blank(32, 32); } }
        internal static Bitmap 会员充值 { get { return Blank(32, 32); } }
        internal static Bitmap 综合统计 { get { return Blank(32, 32); } }
        internal static Bitmap 系统全局设置 { get { return Blank(32, 32); } }
        internal static Bitmap 计次消费 { get { return Blank(32, 32); } }
    }
}
