// Stand-in for the outside ZENRARENControlLibrary: an item of its grid list view, as a Windows
// Forms list view item; the header and colour properties only style.
using System.Drawing;

namespace ZENRARENControlLibrary.List.ListView
{
    public class ZenrarenGridListViewItem : System.Windows.Forms.ListViewItem
    {
        public string bottomText { get; set; }

        public object Data { get; set; }

        public bool HasSubhander2 { get; set; }

        public Color ItemColor { get; set; }

        public Image ItemImage { get; set; }

        public Color ItemSelectedColor { get; set; }

        public Color ItemSub1TopHeaderBackColor { get; set; }

        public Color ItemSub2TopHeaderBackColor { get; set; }

        public int SelectedStatus { get; set; }

        public int Status { get; set; }

        public string Sub1HeaderText { get; set; }

        public string Sub1TopHeaderText { get; set; }

        public string Sub2HeaderText { get; set; }

        public string Sub2TopHeaderText { get; set; }
    }
}
