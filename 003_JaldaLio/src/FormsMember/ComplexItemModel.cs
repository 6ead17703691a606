/*
 * Pairs a display string with a value object of any type, plus an optional Tag, so an item's shown
 * text and its stored value can differ.
 */
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    public class ComplexItemModel
    {
        public string DisplayMember { get; set; }

        public object ValueMember { get; set; }

        public object Tag { get; set; }

        public ComplexItemModel(string _displayMember, object _valueMember)
        {
            this.DisplayMember = _displayMember;
            this.ValueMember = _valueMember;
        }
    }
}
