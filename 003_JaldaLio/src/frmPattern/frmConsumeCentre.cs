/*
 * Declares a delegate type that carries an area model and an order code.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.IDAL;

namespace JaldaLio.frmPattern
{
    public delegate void ConsumeChange(ModelArea area,string orderCode);
}
