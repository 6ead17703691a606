/*
 * Context menu strip that, when constructed, runs InitializeStrip on itself and then installs a
 * new TZXlMenuStripRenderer as its renderer.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 说明：ContextMenuStrip
    /// </summary>
    public partial class ZENRARENContextMenuStrip : ContextMenuStrip
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZENRARENContextMenuStrip()
        {
            InitializeStrip(this);
            ZENRARENContextMenuStrip.AssignRenderer(this, new TZXlMenuStripRenderer());
        }

        /// <summary>
        /// Casts both arguments, so passing anything other than a ContextMenuStrip and a
        /// ToolStripRenderer throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void AssignRenderer(object a, object b)
        {
            ((ContextMenuStrip)a).Renderer = (ToolStripRenderer)b;
        }
    }
}
