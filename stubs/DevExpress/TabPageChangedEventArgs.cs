// Stand-in for the outside DevExpress XtraTab library: the arguments of a page change (the
// handlers read none).
using System;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
    }
}
