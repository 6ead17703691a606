/*
 * Sample plugin exported as type "hello" whose members echo each parameter in brackets, e.g. a and
 * b give "[a] [b]"; Execult always returns true.
 */
using System;
using GWPluginEngine;

namespace HelloPlugin
{
    [PluginExportAttribut(PluginType = "hello")]
    public class HelloPlugin : BasePlugin
    {
        public override object get_Control(object[] oParm)
        {
            return "control for [" + string.Join("] [", oParm) + "]";
        }

        public override bool Execult(object[] oParm)
        {
            Console.WriteLine("Execult: [" + string.Join("] [", oParm) + "]");
            return true;
        }
    }
}
