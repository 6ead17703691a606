/*
 * Abstract plugin base that implements IPlugin by leaving get_Control and Execult to each
 * subclass.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace GWPluginEngine
{
    /// <summary>
    /// 插件
    /// </summary>
    public abstract class BasePlugin : IPlugin
    {
        public abstract object get_Control(object[] oParm);

        public abstract bool Execult(object[] oParm);
    }
}
