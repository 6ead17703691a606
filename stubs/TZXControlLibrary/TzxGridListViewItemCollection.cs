// Stand-in for the outside TZXControlLibrary: the tile collection of its grid list view, kept in
// the list view it belongs to (or in a list of its own when made on its own).
using System.Collections.Generic;

namespace TZXControlLibrary.List.ListView
{
    public class TzxGridListViewItemCollection
    {
        private readonly System.Windows.Forms.ListView owner;
        private readonly List<TzxGridListViewItem> loose = new List<TzxGridListViewItem>();

        public TzxGridListViewItemCollection()
        {
        }

        public TzxGridListViewItemCollection(System.Windows.Forms.ListView owner)
        {
            this.owner = owner;
        }

        public int Add(TzxGridListViewItem item)
        {
            if (owner != null)
            {
                return owner.Items.Add(item).Index;
            }
            loose.Add(item);
            return loose.Count - 1;
        }
    }
}
