/*
 * Walks staff data through the business layer. A staff class is added and read back, and an
 * employee of that class is added and found. A commission row is written, and deleting the class
 * must remove the class's employees and the commission too. The employee manager is reached by
 * reflection on the program assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class StaffDataTests
    {
        // BLL.EmployeeManager is internal to JaldaLio.exe; its forms reach it as EmployeeManager.Instance.
        static object Employees(string method, params object[] args)
        {
            // Looks the type up by name in the assembly that holds LoginManager; the overload is
            // chosen by the runtime types of the arguments, so an int or a string here picks the
            // matching method.
            Type type = typeof(LoginManager).Assembly.GetType("JaldaLio.CysaLix.BLL.EmployeeManager");
            // Instance is a static property, hence the null target.
            object instance = type.GetProperty("Instance").GetValue(null);
            return type.GetMethod(method, Array.ConvertAll(args, a => a.GetType())).Invoke(instance, args);
        }

        [Fact]
        public void StaffBelongToTheirClassAndEarnMoney()
        {
            TestDatabase.Fresh();
            var bar = new ModelStaffClass { ClassName = "Bar", MoneyType = 1, MoneyLimit = 0.1m, Remark = "" };
            // The first add returns 0 and adding the same model again returns -1.
            Assert.Equal(0, new StaffClass().Add(bar));      // StaffClass's data layer comes from DALFty.DataAccess
            Assert.Equal(-1, new StaffClass().Add(bar));
            // The table is fresh, so row 0 is the class just added.
            int classId = (int)new StaffClass().GetList("").Rows[0]["ID"];
            ModelStaffClass stored = new StaffClass().GetModel(classId);
            Assert.Equal(1, stored.MoneyType);
            Assert.Equal(0.1m, stored.MoneyLimit);

            var ann = new cyvanor { i_class_id = classId, v_name = "Ann", v_no = "S01", v_class_name = "Bar", t_birthday = new DateTime(1995, 1, 2) };
            Assert.True((bool)Employees("ygAdd", ann));
            var found = (cyvanor)Employees("getYGModel", "S01");
            Assert.Equal("Ann", found.v_name);
            Assert.Equal(new DateTime(1995, 1, 2), found.t_birthday);
            Assert.Single((List<cyvanor>)Employees("getYGModelList", classId));

            // No CreateTime is given here, yet the stored row carries today's date, as checked
            // below.
            new StaffMoney().Add(new ModelStaffMoney { StaffID = found.pk, StaffName = "Ann", ClassID = classId, ClassName = "Bar", MoneyLimit = 0.1m, Money = 12.5m, OrderCode = "CZ1", ChangeType = 1, Remark = "" });
            DataRow money = new StaffMoney().GetList("StaffID=" + found.pk).Tables[0].Rows[0];
            Assert.Equal(12.5m, (decimal)money["Money"]);
            Assert.Equal(DateTime.Today, ((DateTime)money["CreateTime"]).Date);

            // Deleting the class also empties its employee list and the employee's commission
            // rows, as the two checks after it show.
            Assert.True(new StaffClass().Delete(classId));
            Assert.Empty((List<cyvanor>)Employees("getYGModelList", classId));
            Assert.Empty(new StaffMoney().GetList("StaffID=" + found.pk).Tables[0].Rows);
        }
    }
}
