/*
 * Holds the shared colors and fonts for the user interface as public static fields that forms and
 * controls read. The fields are not readonly, so reassigning one changes it for every later
 * reader.
 */
namespace JaldaLio.Modules
{
    using System.Drawing;

    public class UIUniformDefinition
    {
        public static Color ColorFormBackgroud = Color.FromArgb(0xec, 0xf1, 0xf5);
        public static Color ColorBorderFormBackgroud = Color.FromArgb(200, 200, 200);
        public static Color ColorFormNavBarBackgroud = Color.FromArgb(0xe4, 0xe4, 0xe4);
        public static Color ColorSearchToolsBarBackgroud = Color.FromArgb(0xff, 0xff, 0xff);
        public static Color ColorGeneralButtonBackgroud = Color.FromArgb(40, 0x83, 0xcf);
        public static Color ColorSearchButtonBackgroud = Color.FromArgb(0xfd, 0x62, 0x1f);
        /// <summary>
        /// This color has the same value as ColorGeneralButtonBackgroud.
        /// </summary>
        public static Color ColorSelectedButtonBackgroud = Color.FromArgb(40, 0x83, 0xcf);
        public static Color ColorNormalButtonBackgroud = Color.Transparent;
        public static Color ColorNormalTextFore = Color.FromArgb(0x35, 0x35, 0x35);
        /// <summary>
        /// The size is given in pixels, so this font is 14 pixels tall and not 14 points.
        /// </summary>
        public static Font Font14Px = new Font("微软雅黑", 14f, GraphicsUnit.Pixel);
        public static Font Font16Px = new Font("微软雅黑", 16f, GraphicsUnit.Pixel);
        public static Font Font18Px = new Font("微软雅黑", 18f, GraphicsUnit.Pixel);
        /// <summary>
        /// This field holds the same Font instance as Font16Px, so disposing either one disposes
        /// both.
        /// </summary>
        public static Font FontNavigationBarPx = Font16Px;
    }
}
