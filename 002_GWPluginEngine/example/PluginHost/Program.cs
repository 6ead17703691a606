/*
 * Calls the plugin engine's static entry points with path strings naming a plugin file and its
 * parameters, and prints each result, "null" for a null one.
 */
using System;
using GWPluginEngine;

namespace PluginHost
{
    internal static class Program
    {
        private static void Main()
        {
            // "folder\file.dll\parameters", the folder taken from the program's own folder.
            Console.WriteLine(PluginCollection.Execult(@"plugins\HelloPlugin.dll\a,b&c"));
            Console.WriteLine(PluginCollection.get_Control(@"plugins\HelloPlugin.dll\a,b&c"));
            Console.WriteLine(PluginCollection.get_Control(@"plugins\Missing.dll\a") ?? "null");
        }
    }
}
