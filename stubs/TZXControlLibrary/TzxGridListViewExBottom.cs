// Stand-in for the outside TZXControlLibrary: its grid list view of tiles, as a Windows Forms
// list view; a click on a tile raises OnListviewItemClick with the list as sender. The border,
// header and colour properties only style.
using System;
using System.Collections;
using System.Drawing;

namespace TZXControlLibrary.List.ListView
{
    public class TzxGridListViewExBottom : System.Windows.Forms.ListView
    {
        private readonly TzxGridListViewItemCollection items;

        public event ListviewItemClick OnListviewItemClick;

        public TzxGridListViewExBottom()
        {
            items = new TzxGridListViewItemCollection(this);
            this.View = System.Windows.Forms.View.List;
            this.MultiSelect = false;
            this.HideSelection = false;
        }

        public new TzxGridListViewItemCollection Items
        {
            get { return items; }
        }

        public object SelectedItem
        {
            get { return this.SelectedItems.Count > 0 ? this.SelectedItems[0] : null; }
        }

        public int SelectedIndex
        {
            get { return this.SelectedIndices.Count > 0 ? this.SelectedIndices[0] : -1; }
            set
            {
                this.SelectedIndices.Clear();
                if (value >= 0 && value < base.Items.Count)
                {
                    base.Items[value].Selected = true;
                }
            }
        }

        public bool MulSelectedItem
        {
            get { return this.MultiSelect; }
            set { this.MultiSelect = value; }
        }

        public bool WordWrap
        {
            get { return this.LabelWrap; }
            set { this.LabelWrap = value; }
        }

        // A list view takes no transparent background: that one keeps the default.
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { if (value.A == 255) base.BackColor = value; }
        }

        public Size ItemSize { get; set; }

        public int PageIndex { get; set; }

        public Hashtable StateColorTable { get; set; }

        public Color BorderColor { get; set; }

        public int BottomHeight { get; set; }

        public bool HasBottomBorder { get; set; }

        public bool HasDashBottomLine { get; set; }

        public bool HasLeftBorder { get; set; }

        public bool HasMore { get; set; }

        public bool HasRightBorder { get; set; }

        public bool HasSub1HeaderText { get; set; }

        public bool HasSub2HeaderText { get; set; }

        public bool HasTopBorder { get; set; }

        public Color ItemBackColor { get; set; }

        public Color ItemBorderColor { get; set; }

        public Font ItemHeaderFont { get; set; }

        public Color ItemHeaderForeColor { get; set; }

        public Font ItemSub1HeaderFont { get; set; }

        public Color ItemSub1HeaderForeColor { get; set; }

        public Font ItemSub2HeaderFont { get; set; }

        public Color ItemSub2HeaderForeColor { get; set; }

        public Color SelectedHeaderColor { get; set; }

        public Color SelectedItemBackColor { get; set; }

        public Color SelectedShadowBorderColor { get; set; }

        public Color SelectedShadowColor { get; set; }

        public Color SelectedSub1HeaderColor { get; set; }

        public Color SelectedSub2HeaderColor { get; set; }

        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (this.GetItemAt(e.X, e.Y) != null && OnListviewItemClick != null)
            {
                OnListviewItemClick(this, EventArgs.Empty);
            }
        }
    }
}
