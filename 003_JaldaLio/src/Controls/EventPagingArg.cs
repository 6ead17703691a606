/*
 * Event data carrying one page number, fixed at construction and exposed read-only.
 */
using System;

namespace JaldaLio.Controls
{
    /// <summary>
    /// 数据分页自定义事件信息类。
    /// </summary>
    public class EventPagingArg : EventArgs
    {
        private int pageIndex;

        public int PageIndex {get{ return pageIndex;}}

        /// <summary>
        /// 构造函数，初始化当前页码。
        /// </summary>
        public EventPagingArg(int PageIndex)
        {
            // Stored as given, with no range check, so zero or negative values pass through.
            pageIndex = PageIndex;
        }
    }
}
