// Stand-in for the outside DevComponents AdvTree library: the arguments of a node mouse event
// (the handlers read none).
using System;

namespace DevComponents.AdvTree
{
    public class TreeNodeMouseEventArgs : EventArgs
    {
    }
}
