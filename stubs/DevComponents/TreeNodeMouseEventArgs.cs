// Stand-in for the outside DevComponents AdvTree library: the node a mouse event is about.
using System;

namespace DevComponents.AdvTree
{
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node) { Node = node; }

        public Node Node { get; private set; }
    }
}
