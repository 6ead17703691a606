// Stand-in for the outside TZXControlLibrary: the item-click event type of its grid list view.
using System;

namespace TZXControlLibrary.List.ListView
{
    public delegate void ListviewItemClick(object sender, EventArgs e);
}
