// Stand-in for the outside ZENRARENControlLibrary: its transparent label, as a plain Windows
// Forms label.
using System.Windows.Forms;

namespace ZENRARENControlLibrary.ZenraRenForms
{
    public class ZENRARENLable : Label
    {
    }
}
