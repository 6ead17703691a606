// Stand-in for the outside DevComponents AdvTree library: the lines between nodes (styling only).
using System.Drawing;

namespace DevComponents.AdvTree
{
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }
}
