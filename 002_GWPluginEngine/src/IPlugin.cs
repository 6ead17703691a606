/*
 * The two calls each plugin provides, both taking an object array.
 */
namespace GWPluginEngine
{
    /// <summary>
    /// 插件接口
    /// </summary>
    public interface IPlugin
    {
        object get_Control(object[] oParm);

        bool Execult(object[] oParm);
    }
}
