// Stand-in for the outside DevComponents AdvTree library: a tree node, a plain TreeNode.
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class Node : TreeNode
    {
    }
}
