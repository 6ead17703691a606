/*
 * Loads one IPlugin from a DLL by composing it with MEF from a directory catalog, then forwards a
 * command to it. A command string is split on backslashes. All segments but the last name a file
 * under the application startup folder, and the last segment holds the arguments. get_Control and
 * Execult load the plugin again on every call.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;

namespace GWPluginEngine
{
    public class PluginCollection
    {
        /// <summary>
        /// Single import: composition fails unless exactly one IPlugin export is found in the
        /// catalog.
        /// </summary>
        [Import(typeof(IPlugin))]
        private IPlugin Plugins { get; set; }

        public static IPlugin GetPlugin(string sPath, string sName)
        {
            try
            {
                PluginCollection oPlugins = new PluginCollection();
                DirectoryCatalog oDic;
                oDic = new DirectoryCatalog(sPath, sName);
                CompositionContainer oContainer = new CompositionContainer(oDic);
                // Any exception from building the catalog or composing, such as a missing folder
                // or a count mismatch, is caught and returns null.
                oContainer.ComposeParts(oPlugins);

                return oPlugins.Plugins;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        
        public static IPlugin GetPlugin(string sFile)
        {
            try
            {
                // Example: "C:\App\Plugins\Foo.dll" gives folder "C:\App\Plugins", and "Foo.dll"
                // becomes the catalog's search pattern.
                string Path = System.IO.Path.GetDirectoryName(sFile);
                string FileName = System.IO.Path.GetFileName(sFile);
                DirectoryCatalog oDic;

                oDic = new DirectoryCatalog(Path, FileName);
                PluginCollection oPlugins = new PluginCollection();
                CompositionContainer oContainer = new CompositionContainer(oDic);
                oContainer.ComposeParts(oPlugins);
                return oPlugins.Plugins;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static object get_Control(string sParm)
        {
            IPlugin oPluginDll;
            string[] sParms;
            {
                oPluginDll = GetPlugin(ResolvePluginPath(sParm));
                if (oPluginDll == null)
                {
                    return null;
                }
                else
                {
                    // For "Plugins\Foo.dll\a,b&c", the plugin loads from
                    // StartupPath\Plugins\Foo.dll and receives ["a","b","c"].
                    sParms = ExtractLastSegment(sParm).Split(',', '&');
                    return oPluginDll.get_Control( sParms);
                }
            }
        }
        public static bool Execult(string sParm)
        {
            IPlugin oPluginDll;
            string[] sParms;
            oPluginDll = GetPlugin(ResolvePluginPath(sParm));
            if (oPluginDll == null)
            {
                return false;
            }
            else
            {
                // Only commas separate arguments here, so an "&" stays inside an argument.
                sParms = ExtractLastSegment(sParm).Split(',');
            }

            return oPluginDll.Execult( sParms);
        }
        
        private static string ResolvePluginPath(string o)
        {
            string[] sTemp = o.Split('\\');
            string sResult ="";
            // Input without a backslash has no file part, so null is returned.
            if (sTemp.Length < 2 )
            {
                return null;
            }
            else
            {
                sResult = System.Windows.Forms.Application.StartupPath;
                for (int i = 0; i < sTemp.Length - 1; i++)
                {
                    sResult += "\\" + sTemp[i];

                }
                return sResult;
               
            }

        }
        private static string ExtractLastSegment(string o)
        {
            string[] sTemp = o.Split('\\');
            if (sTemp.Length < 2)
            {
                return null;
            }
            else
            {
                return sTemp[sTemp.Length - 1];
            }
               
          
        }
       
    }
}
