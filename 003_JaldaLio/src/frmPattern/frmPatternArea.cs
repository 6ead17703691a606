using System.Windows.Forms;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 定义修改区后状态时产生的委托事件
    /// </summary>
    /// <param name="parArea">父区的Area</param>
    /// <param name="area">当前区的Area</param>
    /// <param name="areaInfo">该区状态信息状态</param>
    public delegate void changeEventHander(ModelArea parArea, ModelArea area, ModelAreaInfo areaInfo);
}
