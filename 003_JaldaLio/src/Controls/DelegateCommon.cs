/*
 * Callback signatures for the shared controls: paging events, page-button clicks that carry an
 * index, and a selected member card record.
 */
using JaldaLio.CysaLix.Model;

namespace JaldaLio.Controls
{
    public delegate void EventPagingHandler(EventPagingArg e);//分页查询控件的事件

    public delegate void ShanKeXiaoFeiHandler();
    public delegate void ClickChangePageButtonDelegate(int index);//点击页面按钮之后响应的事件

    public delegate void EventMemberSelectedHandler(ModelMemCard selectedMemInfo);
}
