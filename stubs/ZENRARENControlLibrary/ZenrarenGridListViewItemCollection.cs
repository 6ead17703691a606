// Stand-in for the outside ZENRARENControlLibrary: the item collection of its grid list view,
// kept in the underlying Windows Forms list view.
using System.Collections;
using System.Collections.Generic;

namespace ZENRARENControlLibrary.List.ListView
{
    public class ZenrarenGridListViewItemCollection : IEnumerable<ZenrarenGridListViewItem>
    {
        private readonly System.Windows.Forms.ListView owner;

        public ZenrarenGridListViewItemCollection(System.Windows.Forms.ListView owner)
        {
            this.owner = owner;
        }

        public int Add(ZenrarenGridListViewItem item)
        {
            return owner.Items.Add(item).Index;
        }

        public IEnumerator<ZenrarenGridListViewItem> GetEnumerator()
        {
            foreach (System.Windows.Forms.ListViewItem item in owner.Items)
            {
                yield return (ZenrarenGridListViewItem)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
