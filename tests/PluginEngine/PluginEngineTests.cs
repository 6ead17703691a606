/*
 * Loads TestPlugin from this test assembly through requests of the form folder\file.dll\parms,
 * checks that unusable requests give null and false, and round-trips a password through
 * CFPassEncrypt and User. TestPlugin stores what Execult received in a static field for the test
 * to read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GWPluginEngine;
using Xunit;

namespace Tests.PluginEngine
{
    /// <summary>The plug-in the tests load: exported from the test assembly itself.</summary>
    [PluginExportAttribut(PluginType = "test")]
    public class TestPlugin : BasePlugin
    {
        /// <summary>
        /// Shared across tests, so the test clears it first and a stale value cannot pass.
        /// </summary>
        public static object[] LastParms;

        public override object get_Control(object[] oParm) { return oParm; }

        public override bool Execult(object[] oParm) { LastParms = oParm; return true; }
    }

    public class PluginEngineTests
    {
        // The engine resolves "folder\file.dll\parms" against Application.StartupPath (the test
        // host's folder), so climb to the root and name the file's absolute folder from there.
        private static string Request(string file, string parms)
        {
            // One ..\ per path segment; a start-up folder that splits into three segments gives
            // ..\..\..\, which climbs to the root.
            string up = string.Concat(Application.StartupPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries).Select(s => "..\\"));
            return up + file.TrimStart('/').Replace('/', '\\') + "\\" + parms;
        }

        private static string TestAssembly => typeof(TestPlugin).Assembly.Location;

        [Fact]
        public void PluginOfTheTestAssemblyRunsWithSplitParameters()
        {
            TestPlugin.LastParms = null;
            Assert.True(PluginCollection.Execult(Request(TestAssembly, "a,b&c")));
            // Execult splits only on commas and keeps b&c whole, while get_Control below also
            // splits on &, and TestPlugin returns its parameters unchanged.
            Assert.Equal(new object[] { "a", "b&c" }, TestPlugin.LastParms);

            Assert.Equal(new object[] { "a", "b", "c" }, (object[])PluginCollection.get_Control(Request(TestAssembly, "a,b&c")));
        }

        [Fact]
        public void NoBackslashMissingFileOrNoExportGiveNullAndFalse()
        {
            string noExport = Path.Combine(Path.GetTempPath(), "gwpe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(noExport);
            // A copy of the engine's own assembly, which loads but has no class exported as a
            // plug-in.
            File.Copy(typeof(IPlugin).Assembly.Location, Path.Combine(noExport, "GWPluginEngine.dll"));
            string missing = Path.Combine(Path.GetDirectoryName(TestAssembly), "Missing.dll");
            try
            {
                // Three failing requests: one with no backslash, one naming a missing file, and
                // one naming an assembly with no export.
                foreach (string request in new[] { "a,b", Request(missing, "a,b"), Request(Path.Combine(noExport, "*.dll"), "a,b") })
                {
                    Assert.Null(PluginCollection.get_Control(request));
                    Assert.False(PluginCollection.Execult(request));
                }
            }
            finally
            {
                Directory.Delete(noExport, true);
            }
        }

        [Fact]
        public void AUserKeepsItsPasswordEncryptedAndGivesItBackPlain()
        {
            string encrypted = CFPassEncrypt.EncryptDES("密码 pass-123");
            Assert.NotEqual("密码 pass-123", encrypted);
            // Only the cipher text goes into User, and LoingPassword returns the plain text; an
            // empty stored password stays empty.
            Assert.Equal("密码 pass-123", new User("ann", encrypted, "7").LoingPassword);
            Assert.Equal("", new User("bob", "", "8").LoingPassword);
        }
    }
}
