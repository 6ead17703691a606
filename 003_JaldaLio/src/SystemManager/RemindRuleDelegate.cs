/*
 * Callbacks for a closed reminder-rule form and a rule's new list index.
 */
using System;

namespace JaldaLio.SystemManager
{
    public delegate void RemindRuleClosedHandler();         //关闭的事件

    public delegate void RemindListMovedHander(Int32 newIndex);         // 提醒规则被移动后的事件

}
