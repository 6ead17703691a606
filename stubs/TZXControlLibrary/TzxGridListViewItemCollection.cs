// Stand-in for the outside TZXControlLibrary: the tile collection of its grid list view, kept in
// the list view it belongs to (or in a list of its own when made on its own).
using System.Collections;
using System.Collections.Generic;

namespace TZXControlLibrary.List.ListView
{
    public class TzxGridListViewItemCollection : IEnumerable<TzxGridListViewItem>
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

        public int Count
        {
            get { return owner != null ? owner.Items.Count : loose.Count; }
        }

        public TzxGridListViewItem this[int index]
        {
            get { return owner != null ? (TzxGridListViewItem)owner.Items[index] : loose[index]; }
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

        public void Clear()
        {
            if (owner != null) owner.Items.Clear(); else loose.Clear();
        }

        public IEnumerator<TzxGridListViewItem> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
