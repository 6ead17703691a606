using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.IDAL;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 修改状态后的委托更新
    /// </summary>
    public delegate void updateEventHandler(List<ModelArea> areaList,bool isOk);
}
