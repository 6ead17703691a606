/*
 * Drives the system settings form end to end: it fills the controls, saves, and then checks the
 * values through a fresh config load and through a second form. The first save uses a non-integer
 * time and must stop with one message. The second save succeeds and raises CashFormClosed with the
 * point-cash text.
 */
using System;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.SystemManager
{
    [Collection("db")]
    public class SystemSettingTests
    {
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
            new INIFile().IniWriteValue("config", "arguments", "");
            ZENRARENConfig.LoadZENRARENConfig();
            ZENRARENConfig.LoadZENRARENConfig();
            using (var form = new SystemSetting())
            {
                string rate = null;
                form.CashFormClosed += s => rate = s;
                form.Show();
                Text(form, "TB_Point_Cash", "7");
                Get<CheckBox>(form, "CB_Sys_MemPriceType").Checked = true;
                Get<RadioButton>(form, "radioButton_Type80").Checked = true;
                // The title holds an ampersand and quotes to check that such characters come back
                // unchanged from storage.
                Text(form, "TB_Print_Title", "A&B \"店\"");
                Text(form, "TB_Print_Tel", "555");
                Text(form, "CB_Print_Width", "10");
                Text(form, "CB_G_Port", "COM3");
                Get<CheckBox>(form, "CB_Sys_AutoClearLog").Checked = true;
                Text(form, "textBox_ThanTime", "x");
                // The click runs under Answer with OK, and exactly one message, the time-format
                // error, is expected.
                Assert.Equal(new[] { "时间必须是整数!" }, Answer(DialogResult.OK, () => Click(form, "btnSaveConfig_Click")));
                Text(form, "textBox_ThanTime", "15");
                Assert.Equal(new[] { "数据保存成功" }, Answer(DialogResult.OK, () => Click(form, "btnSaveConfig_Click")));
                Assert.Equal("7", rate);
            }
            // Resetting the in-memory value before the reload means the 7 checked below can only
            // have come from storage.
            ZENRARENConfig.Point_Cash = 0;
            ZENRARENConfig.LoadZENRARENConfig();
            Assert.Equal(7m, ZENRARENConfig.Point_Cash);
            Assert.True(ZENRARENConfig.SysIsMemPrice);
            // Checking the radio button named Type80 is expected to load back as Print_Type 2.
            Assert.Equal(2, ZENRARENConfig.Print_Type);
            Assert.Equal("A&B \"店\"", ZENRARENConfig.Print_Title);
            Assert.Equal("COM3", ZENRARENConfig.G_Port);
            Assert.True(ZENRARENConfig.Sys_AutoClearLog);
            Assert.Equal(15, ZENRARENConfig.ThanTime);
            // A new form must fill its controls from the saved settings, including the phone
            // number that no config field above checks.
            using (var form = new SystemSetting())
            {
                form.Show();
                Assert.Equal("555", Get<Control>(form, "TB_Print_Tel").Text);
                Assert.True(Get<RadioButton>(form, "radioButton_Type80").Checked);
            }
        }
    }
}
