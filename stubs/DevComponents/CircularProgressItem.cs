// Stand-in for the outside DevComponents DotNetBar control library: the bar item form of the
// busy indicator, a component that only keeps its settings.
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class CircularProgressItem : Component
    {
        public string Name { get; set; }
    }
}
