// Stand-in for the outside ZENRARENControlLibrary: the item-click event type of its grid list view.
using System;

namespace ZENRARENControlLibrary.List.ListView
{
    public delegate void ListviewItemClick(object sender, EventArgs e);
}
