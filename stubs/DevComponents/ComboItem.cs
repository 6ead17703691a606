// Stand-in for the outside DevComponents DotNetBar library: a combo box entry showing its Text.
namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString() { return Text; }
    }
}
