/*
 * A flow panel that takes focus on every mouse click, so later wheel input scrolls it; double
 * buffering limits redraw flicker.
 */
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 滚动流式面板：点击时取得焦点，使鼠标滚轮能滚动台位
    /// </summary>
    public class ScrollFlowLayoutPanel : FlowLayoutPanel
    {
        public ScrollFlowLayoutPanel()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            this.Focus();
            base.OnMouseClick(e);
        }
    }
}
