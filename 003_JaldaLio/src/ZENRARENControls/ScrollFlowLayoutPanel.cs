using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 滚动流式面板: a flow layout panel that takes the focus when clicked, so the mouse wheel
    /// scrolls the station tiles.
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
