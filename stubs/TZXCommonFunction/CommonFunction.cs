// Stand-in for the outside TZXCommonFunction library: the default look of a form's controls.
// Styling only; the forms call it before their controls exist, so it leaves the form as it is.
using System.Windows.Forms;

namespace TZXCommonFunction.Common
{
    public static class CommonFunction
    {
        public static void SetAllControlsDefaultStytle(Control container)
        {
        }
    }
}
