// Stand-in for the outside DevExpress XtraTab library: its tab control as the Windows Forms one.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
