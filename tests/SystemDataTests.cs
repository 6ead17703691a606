/*
 * Exercises the SMS template, system log and register business classes against a database rebuilt
 * by TestDatabase.Fresh at the start of each test, so rows from one test never reach another. Each
 * test writes through one business object and reads back through new instances, which shows the
 * values were stored rather than kept in memory.
 */
using System;
using System.Data;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class SystemDataTests
    {
        [Fact]
        public void SmsTemplateIsAddedAndEdited()
        {
            TestDatabase.Fresh();
            Assert.True(new SmsTemplate().Add(new ModelSmsTemplate { TempName = "Promo", TempContent = "Hi {Name}, it's 50% off" }));
            // Add returns only a flag, so the new row is found by its name to learn the generated
            // ID that the update needs.
            DataRow row = new SmsTemplate().GetList().Tables[0].Select("TempName='Promo'")[0];
            Assert.True(new SmsTemplate().Update(new ModelSmsTemplate { ID = (int)row["ID"], TempName = "Promo", TempContent = "Bye" }));
            Assert.Equal("Bye", new SmsTemplate().GetList().Tables[0].Select("ID=" + row["ID"])[0]["TempContent"]);
            // No row in the fresh database has this ID, so Update must report false.
            Assert.False(new SmsTemplate().Update(new ModelSmsTemplate { ID = 999, TempName = "x", TempContent = "y" }));
        }

        [Fact]
        public void LogsAreWrittenAndOldOnesCleared()
        {
            TestDatabase.Fresh();
            // Logging in as 000 first is what makes the log written below carry MasterAccount 000.
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            new SysLog().Add(new ModelSysLog { Area = "SMS", Type = 2, Detail = "edited", CreateTime = DateTime.Now });
            new SysLog().Add(new ModelSysLog { Area = "SMS", Type = 1, Detail = "old", CreateTime = DateTime.Now.AddDays(-30) });
            // With a 10-day cutoff only the 30-day-old entry goes, so the returned count is 1 and
            // the recent entry stays.
            Assert.Equal(1, new SysLog().ClearLogBeforeDays(10));
            ModelSysLog log = Assert.Single(new SysLog().GetModelList(""));
            Assert.Equal("edited", log.Detail);
            Assert.Equal(2, log.Type);
            Assert.Equal("000", log.MasterAccount);
            Assert.Equal("SMS", new SysLog().GetModel(log.ID).Area);
        }

        [Fact]
        public void RegisterRowIsStoredAndReadBack()
        {
            TestDatabase.Fresh();
            Assert.Empty(new FwRegisterManager().get_fw_register_List());
            var row = new fw_register { t_time = new DateTime(2024, 3, 9, 14, 0, 0), v_client_amount = "5", v_out_date = "2024-03-24", v_dog_id = "" };
            Assert.True(new FwRegisterManager().fw_register_Add(row));
            fw_register stored = Assert.Single(new FwRegisterManager().get_fw_register_List());
            Assert.Equal(new DateTime(2024, 3, 9, 14, 0, 0), stored.t_time);
            Assert.Equal("2024-03-24", stored.v_out_date);
            Assert.Equal("5", FwRegisterManager.Instance.getFWRegisterModel().v_client_amount);
        }
    }
}
