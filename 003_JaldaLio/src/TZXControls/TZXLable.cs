using System.Windows.Forms;

namespace JaldaLio.TZXControls
{
    /// <summary>
    /// 提示标签: a label for hints on the forms.
    /// </summary>
    public class TZXLable : Label
    {
    }
}
