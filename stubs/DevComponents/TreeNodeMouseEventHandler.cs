// Stand-in for the outside DevComponents AdvTree library: the handler of node mouse events.
namespace DevComponents.AdvTree
{
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
}
