using System.IO;
using System.Windows.Forms;

namespace JaldaLio.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// 商品列表打印模板 (FormsProduct.GoodsPrint): the template file hy_sp_zs.dll beside the
        /// program, as GoodsPrint last laid out its columns.
        /// </summary>
        internal static string hy_sp_zs
        {
            get { return File.ReadAllText(Path.Combine(Application.StartupPath, "hy_sp_zs.dll")); }
        }
    }
}
