// Stand-in for the outside TZXControlLibrary: a tile of its grid list view, as a Windows Forms
// list view item that shows the header and the first sub-header; the colour and image
// properties only style.
using System.Drawing;

namespace TZXControlLibrary.List.ListView
{
    public class TzxGridListViewItem : System.Windows.Forms.ListViewItem
    {
        private string headerText;
        private string sub1HeaderText;

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; Text = (headerText + " " + sub1HeaderText).Trim(); }
        }

        public string Sub1HeaderText
        {
            get { return sub1HeaderText; }
            set { sub1HeaderText = value; Text = (headerText + " " + sub1HeaderText).Trim(); }
        }

        public string Sub2HeaderText { get; set; }

        public string Remark { get; set; }

        public object Data { get; set; }

        public bool HasSubhander2 { get; set; }

        public Color ItemColor { get; set; }

        public Image ItemImage { get; set; }

        public int SelectedStatus { get; set; }

        public int Status { get; set; }
    }
}
