// Stand-in for the outside DevComponents AdvTree control: a plain Windows Forms tree view that
// raises NodeClick with the clicked node.
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView
    {
        public event TreeNodeMouseEventHandler NodeClick;

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            base.SelectedNode = e.Node;
            if (NodeClick != null) NodeClick(this, new TreeNodeMouseEventArgs());
        }
    }
}
