using System.Windows.Forms;

namespace JaldaLio.TZXControls
{
    /// <summary>
    /// 提示标签
    /// </summary>
    public class TZXLable : Label
    {
    }
}
