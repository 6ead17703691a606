/*
 * Paging bar that holds a page size, a current page index counted from 0, and a row count. Callers
 * set these values and call Bind to refresh the label and buttons. A button click calls Go, which
 * clamps the target page, binds again and raises EventPaging with the new index so the caller can
 * load that page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.Controls
{
    /// <summary>
    /// 分页控件：显示“第n/m页 共k条”和上一页、下一页按钮，点按钮时以所选页（从0起）引发 EventPaging
    /// </summary>
    public class Pager : UserControl
    {
        private readonly Label labelInfo = new Label { Location = new Point(0, 6), AutoSize = true };
        private readonly Button buttonPrev = new Button { Text = "上一页", Size = new Size(70, 25), Location = new Point(220, 1) };
        private readonly Button buttonNext = new Button { Text = "下一页", Size = new Size(70, 25), Location = new Point(295, 1) };

        public event EventPagingHandler EventPaging;

        public int PageSize { get; set; } = 10;
        public int CurrentPageIndex { get; set; }
        public int RecordCount { get; set; }

        /// <summary>
        /// Ceiling division with a floor of one page: 25 rows at 10 per page give (25+9)/10 = 3
        /// pages; 0 rows give 1; a page size below 1 also gives 1.
        /// </summary>
        private int PageCount { get { return PageSize < 1 ? 1 : Math.Max(1, (RecordCount + PageSize - 1) / PageSize); } }

        public Pager()
        {
            Size = new Size(370, 28);
            Controls.AddRange(new Control[] { labelInfo, buttonPrev, buttonNext });
            buttonPrev.Click += delegate { Go(CurrentPageIndex - 1); };
            buttonNext.Click += delegate { Go(CurrentPageIndex + 1); };
            Bind();
        }

        /// <summary>Shows the current page, the page count and the row count.</summary>
        public void Bind()
        {
            labelInfo.Text = "第" + (CurrentPageIndex + 1) + "/" + PageCount + "页 共" + RecordCount + "条";
            buttonPrev.Enabled = CurrentPageIndex > 0;
            // Next is enabled only while a later page exists; on index 2 of 3 pages it is off.
            buttonNext.Enabled = CurrentPageIndex + 1 < PageCount;
        }

        private void Go(int pageIndex)
        {
            // Clamps the target into 0..PageCount-1, so an out-of-range index lands on the nearest
            // valid page; the event is raised even when the index did not change.
            CurrentPageIndex = Math.Max(0, Math.Min(pageIndex, PageCount - 1));
            Bind();
            if (EventPaging != null)
            {
                EventPaging(new EventPagingArg(CurrentPageIndex));
            }
        }
    }
}
