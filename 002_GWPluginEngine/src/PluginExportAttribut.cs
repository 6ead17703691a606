/*
 * Marks a class as an MEF export of IPlugin and attaches a PluginType string to it as export
 * metadata.
 */
using System;
using System.ComponentModel.Composition;

namespace GWPluginEngine
{
    /// <summary>
    /// 插件导出属性
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class PluginExportAttribut : ExportAttribute
    {
        public PluginExportAttribut() : base(typeof(IPlugin)) { }

        public string PluginType { get; set; }
    }
}
