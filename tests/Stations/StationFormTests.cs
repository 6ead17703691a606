/*
 * Drives the station screens from end to end. Each test rebuilds the database, opens a form, fills
 * its controls and fires its handlers through the FormDriver helpers, then checks both what the
 * form shows and what the data layer stored. Message boxes are answered with a fixed DialogResult
 * through Answer, and the texts it hands back are compared with the expected prompts, so a test
 * pins the exact order of confirmations and refusals. The helper methods seed area classes and
 * stations straight through the BLL when a test needs them only as background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.frmPattern;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stations
{
    /// <summary>
    /// Tests in the "db" collection share one database, and xUnit runs the tests of one collection
    /// one after another, so a parallel test cannot undo a Fresh() call.
    /// </summary>
    [Collection("db")]
    public class StationFormTests
    {
        /// <summary>
        /// Adds an area class whose standard rule id is the given one, or 0 when it is omitted;
        /// callers use the returned value as the new class's id.
        /// </summary>
        static int AddClass(string name, int rule = 0) =>
            new AreaClass().Add(new ModelAreaClass { AreaName = name, StandardRule = rule, CreateTime = DateTime.Now });

        static ModelArea AddArea(string code, int classId)
        {
            // The return value of the add is not used: the stored row is read back by code within
            // the class so the caller gets its ID. Find yields null if no station in the class has
            // that code.
            new Area().Add(new ModelArea { AreaCode = code, AreaClassID = classId, IsExistRent = 2, CreateTime = DateTime.Now });
            return new Area().GetAreaListByAreaClassId(classId).Find(a => a.AreaCode == code);
        }

        [Fact]
        public void AreaClassesAreManagedThroughTheirForm()
        {
            TestDatabase.Fresh();
            // The single rule seeded here is the one the class added through the form is expected
            // to carry as its StandardRule.
            Assert.Equal(1, new Rule().AddRule(new ModelRule { RuleName = "Hourly", RuleCreateTime = DateTime.Now }, new List<ModelRuleInfo>()));
            using (var form = new AreaClassManagement())
            {
                int changes = 0;
                // Counts change notifications; the one successful add below must raise exactly
                // one.
                form.areaClassChangeEvent += delegate { changes++; };
                form.Show();
                Text(form, "txtName", "Hall");
                Click(form, "btnAdd_Click");
                ModelAreaClass hall = Assert.Single(new AreaClass().GetAreaClassList());
                Assert.Equal("Hall", hall.AreaName);
                Assert.Equal(new Rule().GetRuleModelListByAreaClassId(hall.Id)[0].Id, hall.StandardRule);
                Assert.Equal(1, changes);

                // Adding the same name a second time is refused with one message box.
                Assert.Equal(new[] { "该场地已经存在" }, Answer(DialogResult.OK, () => Click(form, "btnAdd_Click")));
                AddArea("A1", hall.Id);
                // Deleting a class that still has a station is refused even when the confirmation
                // is answered Yes, so the class is still listed afterwards.
                Assert.Equal(new[] { "该场地下还有包间，请先删除包间" }, Answer(DialogResult.Yes, () => Click(form, "btnDelete_Click")));
                Assert.Single(new AreaClass().GetAreaClassList());
            }
        }

        [Fact]
        public void NewRuleSavesItsFestivalsAndCheckoutPricesThemByIt()
        {
            TestDatabase.Fresh();
            Assert.Equal(1, new Rule().AddRule(new ModelRule { RuleName = "Hourly", RuleChargeType = 1, RuleChargeTime = 30, RuleCreateTime = DateTime.Now },
                new List<ModelRuleInfo> { new ModelRuleInfo { Start = "00:00:00", Stop = "24:00:00", Unit = 1, Price = 10m, CreateTime = DateTime.Now } }));
            // The class takes the seeded rule, the first row of GetRuleAll, as its standard rule.
            int classId = AddClass("Hall", Convert.ToInt32(new Rule().GetRuleAll().Rows[0]["ID"]));
            var day = new DateTime(2024, 10, 1);
            using (var form = new NewRule())
            {
                form.Show();
                Text(form, "txtName", "National day");
                // The new rule's single time band is priced at 30, against 10 in the seeded rule.
                Get<DataGridView>(form, "dgvInfo").Rows[0].Cells["Price"].Value = "30";
                DataGridView festivals = Get<DataGridView>(form, "dgvFestival");
                // The festival date "10-1x" is malformed on purpose, to trip the row check before
                // the corrected "10-01" is saved.
                festivals.Rows.Add(null, "节日一", "国庆", "10-1x");
                // The 场地 is picked from the cell's drop-down, as a user does.
                festivals.CurrentCell = festivals.Rows[0].Cells["AreaClass"];
                // The drop-down editing control exists only while the cell is in edit mode;
                // EndEdit commits the chosen item to the cell.
                festivals.BeginEdit(false);
                ((ComboBox)festivals.EditingControl).SelectedIndex = 0;
                festivals.EndEdit();
                Assert.Equal(new[] { "第1行的节日不正确" }, Answer(DialogResult.OK, () => Click(form, "btnSave_Click")));
                festivals.Rows[0].Cells["FestivalInfo"].Value = "10-01";
                Assert.Equal(new[] { "保存成功" }, Answer(DialogResult.OK, () => Click(form, "btnSave_Click")));
            }
            ModelFestival saved = Assert.Single(new Festival().GetFestivalListByAreaClassId(classId));
            Assert.Equal(1, saved.Type);
            Assert.Equal("10-01", saved.FestivalInfo);
            // The saved festival points at the rule the form just created, which is the second row
            // of GetRuleAll.
            Assert.Equal(Convert.ToInt32(new Rule().GetRuleAll().Rows[1]["ID"]), saved.RuleId);

            // Priced as checkout prices a station: the class's lists from the data layer.
            ModelAreaClass hall = new AreaClass().GetAreaClassModelById(classId);
            // Each call reads the class's rules, bands and festivals fresh from the data layer, so
            // the festival saved through the form takes part in the price.
            decimal Price(DateTime from) => AreaCostAlgorithm.GetCost(from, from.AddHours(2), hall, new Rule().GetRuleModelListByAreaClassId(classId),
                new RuleInfo().GetRuleInfoModelListByAreaClassId(classId), new Festival().GetFestivalListByAreaClassId(classId));
            // On 1 October the "10-01" festival applies, and two hours cost 60, twice the festival
            // rule's 30. On 2 October no festival matches, and the standard rule gives 20, twice
            // its 10.
            Assert.Equal(60m, Price(day.AddHours(10)));
            Assert.Equal(20m, Price(day.AddDays(1).AddHours(10)));
        }

        [Fact]
        public void StationsAreAddedEditedAndDeletedThroughAreaManagement()
        {
            TestDatabase.Fresh();
            int classId = AddClass("Hall");
            using (var form = new AreaManagement())
            {
                var changed = new List<object>();
                // Records each event's sender; one add is expected to raise one event whose sender
                // is the station's class id.
                form.AreaChangeEvent += (s, e) => changed.Add(s);
                form.Show();
                Text(form, "txtAreaName", "East");
                Text(form, "txtCode", "E1");
                // Index 1 is where Hall, the only class added, is expected in the list.
                Get<ComboBox>(form, "cboAreaClass").SelectedIndex = 1;
                Get<RadioButton>(form, "rbtnExistRent").Checked = true;
                Text(form, "txt_Rent", "25");
                Click(form, "btnSubmit_Click");
                ModelArea area = Assert.Single(new Area().GetAreaListByAreaClassId(classId));
                Assert.Equal("E1", area.AreaCode);
                Assert.Equal(25m, area.AreaRent);
                Assert.Equal(new object[] { classId }, changed);
                DataGridView grid = Get<DataGridView>(form, "dgvAreas");
                DataGridViewRow row = (DataGridViewRow)Assert.Single((IEnumerable)grid.Rows);
                // A new station shows as free, and the rent choice made with the radio button
                // shows as 有.
                Assert.Equal("空闲", row.Cells["AreaStatus"].Value);
                Assert.Equal("有", row.Cells["IsExistRent"].Value);

                // A double-clicked row is edited in place.
                Call(form, "dgvAreas_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                // The same station ID now carries E2, so the double-click put the form into edit
                // mode instead of adding a second row.
                Text(form, "txtCode", "E2");
                Click(form, "btnSubmit_Click");
                Assert.Equal("E2", new Area().GetAreaModel(area.ID).AreaCode);

                // Refusals: no name, and a code the class already has.
                Text(form, "txtAreaName", "");
                Assert.Equal(new[] { "请输入区域名称" }, Answer(DialogResult.OK, () => Click(form, "btnSubmit_Click")));
                Text(form, "txtAreaName", "East");
                // E2 is now taken in Hall, so submitting it again as a station of Hall is refused.
                Text(form, "txtCode", "E2");
                Get<ComboBox>(form, "cboAreaClass").SelectedIndex = 1;
                Assert.Equal(new[] { "要添加的包间编号在同场地下已经存在" }, Answer(DialogResult.OK, () => Click(form, "btnSubmit_Click")));

                // A station in use is not deleted; a free one is.
                new Area().UpdateStatus(area.ID, 0, 1);
                // Selecting the row gives the delete handler its target. Both the confirmation and
                // the refusal appear, and each is answered Yes.
                grid.Rows[0].Selected = true;
                Assert.Equal(new[] { "你确定要删除吗?", "当前包间已被预定或正在使用当中" }, Answer(DialogResult.Yes, () => Click(form, "tsmtDelete_Click")));
                // Reversing the two status values makes the station deletable, and the next
                // confirmed delete removes it.
                new Area().UpdateStatus(area.ID, 1, 0);
                grid.Rows[0].Selected = true;
                Answer(DialogResult.Yes, () => Click(form, "tsmtDelete_Click"));
                // The list lookup returns null, not an empty list, once a class has no stations.
                Assert.Null(new Area().GetAreaListByAreaClassId(classId));
            }
        }

        [Fact]
        public void BatchAddAreaAddsANumberedRun()
        {
            TestDatabase.Fresh();
            int classId = AddClass("Hall");
            // B3 is seeded so that the run B1 to B3 collides on its last code.
            AddArea("B3", classId);
            var batch = new BatchAddArea();
            batch.Show();
            Get<ComboBox>(batch, "cboAreaClass").SelectedIndex = 1;
            Text(batch, "txtPrefix", "B");
            Get<NumericUpDown>(batch, "numCount").Value = 3;
            // A collision anywhere in the run refuses the whole batch, so neither B1 nor B2 is
            // stored.
            Assert.Equal(new[] { "包间编号B3在同场地下已经存在" }, Answer(DialogResult.OK, () => Click(batch, "btnOK_Click")));
            Assert.Single(new Area().GetAreaListByAreaClassId(classId));

            Get<NumericUpDown>(batch, "numCount").Value = 2;
            // A count of 2 gives the run B1 and B2, which do not clash; the form then reports OK
            // and the chosen class through its public fields.
            Click(batch, "btnOK_Click");
            Assert.Equal(DialogResult.OK, batch.dr);
            Assert.Equal(classId, batch.areaClassId);
            List<string> codes = new Area().GetAreaListByAreaClassId(classId).ConvertAll(a => a.AreaCode);
            // The list is sorted because the order it comes back in is not part of the check.
            codes.Sort();
            Assert.Equal(new[] { "B1", "B2", "B3" }, codes);
            batch.Dispose();
        }

        [Fact]
        public void GoodsAreAddedToAnOpenStationAndRemoved()
        {
            TestDatabase.Fresh();
            new GoodsClass().Add(new ModelGoodsClass { ClassName = "Drinks" });
            // The cache is cleared after the add so that the list read next includes Drinks.
            new GoodsClass().ClearCache();
            int drinks = new GoodsClass().GetModelList("ClassName='Drinks'")[0].ID;
            // Stocks of 5, 0 and 1 give one normal item, one out of stock and one that allows only
            // a single pick.
            foreach (var (code, stock) in new[] { ("T1", 5m), ("T0", 0m), ("T9", 1m) })
            {
                new Goods().Add(new ModelGoods { GoodsCode = code, ClassID = drinks, Name = "Tea" + code, Unit = "pc", Number = stock, Price = 20m, CreateTime = DateTime.Now }, new Hashtable());
            }
            ModelArea area = AddArea("A1", AddClass("Hall"));
            // The station is opened under order K1, the code AddConsume is then given.
            new AreaInfo().OpenArea("K1", new List<ModelArea> { area }, new ModelAreaInfo { OrderCode = "K1", CardID = "0", MemName = "散客消费", StartTime = DateTime.Now });

            using (var form = new AddConsume("K1", area, null))
            {
                string changedOrder = null;
                form.ConsumeChangeEvent += (a, order) => changedOrder = order;
                form.Show();
                ModelGoods tea = new Goods().GetModel("T1");
                // Goods appear in the tree under keys made of "goods_" and the goods ID; Find with
                // true searches every level.
                Assert.NotEmpty(Get<TreeView>(form, "tvwGoods").Nodes.Find("goods_" + tea.ID, true));
                DataGridView grid = Get<DataGridView>(form, "dgvGoods");

                // Refusals: goods out of stock, and more than the stock.
                Assert.Equal(new[] { "此产品暂时缺货!" }, Answer(DialogResult.OK, () => Call(form, "SelectGoods", new Goods().GetModel("T0"))));
                Call(form, "SelectGoods", new Goods().GetModel("T9"));
                // T9 has a stock of 1, so the first pick succeeds and the second, which would need
                // 2, is refused.
                Assert.Equal(new[] { "库存不足2" }, Answer(DialogResult.OK, () => Call(form, "SelectGoods", new Goods().GetModel("T9"))));
                // Remove goods: the line goes and the total follows.
                grid.Rows[0].Selected = true;
                // Removing T9's line empties the grid and resets the total to 0.00.
                Click(form, "tsmiDeleteGoods_Click");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("0.00", Get<Label>(form, "lblMoney").Text);

                Call(form, "SelectGoods", tea);
                Call(form, "SelectGoods", tea);
                // Picking the same goods twice raises the quantity on one line instead of adding a
                // second line; 2 × 20 gives the 40.00 total.
                Assert.Equal(2m, Convert.ToDecimal(((DataGridViewRow)Assert.Single((IEnumerable)grid.Rows)).Cells["number"].Value));
                Assert.Equal("40.00", Get<Label>(form, "lblMoney").Text);
                Click(form, "btnSubmit_Click");
                // Submitting raises ConsumeChangeEvent with the order code.
                Assert.Equal("K1", changedOrder);
            }
            ModelOrderDetail line = Assert.Single(new OrderDetail().GetOrderDetailByOrderCodeAndAreaId("K1", area.ID));
            Assert.Equal(2m, line.Number);
            Assert.Equal(40m, line.DiscountPrice);
            // Submitting takes the 2 sold items off T1's stock of 5, leaving 3.
            Assert.Equal(3m, new Goods().GetModel("T1").Number);
        }
    }
}
