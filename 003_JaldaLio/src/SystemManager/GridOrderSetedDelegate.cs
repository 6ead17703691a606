/*
 * A void, parameterless signal; receivers get no details of what changed.
 */
namespace JaldaLio.SystemManager
{
    public delegate void GridOrderSetedHandler();       //表格重新显示的委托

}
