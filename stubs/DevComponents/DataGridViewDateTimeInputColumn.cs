// Stand-in for the outside DevComponents DotNetBar library: its date-time grid column, a text column
// that shows the cell's date in CustomFormat.
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewDateTimeInputColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly MonthCalendarItem monthCalendar = new MonthCalendarItem();

        // Styling only.
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public MonthCalendarItem MonthCalendar { get { return monthCalendar; } }

        public eDateTimePickerFormat Format { get; set; }

        public eHorizontalAlignment InputHorizontalAlignment { get; set; }

        public string CustomFormat
        {
            get { return DefaultCellStyle.Format; }
            set { DefaultCellStyle.Format = value; }
        }
    }
}
