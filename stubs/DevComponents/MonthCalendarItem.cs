// Stand-in for the outside DevComponents DotNetBar library: the drop-down calendar of a date input
// (styling only).
using System;
using System.Drawing;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>
    /// Only stores marked dates, shown month and first weekday; nothing draws them, unlike
    /// DotNetBar's calendar.
    /// </summary>
    public class MonthCalendarItem
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public ElementStyle CommandsBackgroundStyle { get { return commandsBackgroundStyle; } }

        public ElementStyle NavigationBackgroundStyle { get { return navigationBackgroundStyle; } }

        public DateTime[] AnnuallyMarkedDates { get; set; }

        public DateTime[] MarkedDates { get; set; }

        public DateTime[] MonthlyMarkedDates { get; set; }

        public DayOfWeek[] WeeklyMarkedDays { get; set; }

        public Size CalendarDimensions { get; set; }

        public DateTime DisplayMonth { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; }
    }
}
