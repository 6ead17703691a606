using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.frmPattern;
using JaldaLio.Modules;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stations
{
    /// <summary>
    /// Shares the "db" collection so xUnit never runs these tests in parallel with others on the
    /// same database.
    /// </summary>
    [Collection("db")]
    public class StationCheckoutTests
    {
        /// <summary>
        /// This is a fixed opening time. Bill checks out two hours later, so the stay price is
        /// known: 2 × 30 × 0.8 = 48.
        /// </summary>
        static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0);

        /// <summary>A hall billed 30 an hour all day, station S1 (rent 5) and member 8001 (Gold: 0.8, a point per 10).</summary>
        static ModelArea Hall(out ModelMemCard member)
        {
            TestDatabase.Fresh();
            new Rule().AddRule(new ModelRule { RuleName = "Hourly", RuleChargeType = (int)AreaClassRuleChargeType.Integer, RuleChargeTime = 60, RuleCreateTime = DateTime.Now },
                new List<ModelRuleInfo> { new ModelRuleInfo { Start = "00:00:00", Stop = "24:00:00", Unit = 1, Price = 30m, Sort = 1, CreateTime = DateTime.Now } });
            int ruleId = Convert.ToInt32(new Rule().GetRuleAll().Rows[0]["ID"]);
            int classId = new AreaClass().Add(new ModelAreaClass { AreaName = "Hall", StandardRule = ruleId, CreateTime = DateTime.Now });
            new Area().Add(new ModelArea { AreaCode = "S1", AreaName = "S1", AreaClassID = classId, IsExistRent = 1, AreaRent = 5m, CreateTime = DateTime.Now });
            // Percent 0.8 is the member price. Point 10 is one point per 10 paid, so 85 paid gives
            // the 8 points asserted below.
            new CardLevel().Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "100000", Point = 10m, Percent = 0.8m });
            new MemCard().Add(new ModelMemCard { CardID = "8001", Name = "Li", Mobile = "13900008001", CardmianID = "", Money = 500m,
                LevelID = new CardLevel().GetCardLevelList()[0].ID, PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = new DateTime(1990, 1, 1) });
            member = new MemCard().GetMemCardInfo("8001");
            // Asserted so that a failed login stops the test here, not inside a later form.
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            return new Area().GetAreaListByAreaClassId(classId)[0];
        }

        /// <summary>Opens the station for the member at 10:00 and puts two drinks (20 each, stock 10) on it.</summary>
        static string OpenWithDrinks(ModelArea area, ModelMemCard member)
        {
            // Gives a fresh order code each run: "T" and 10 hex characters.
            string orderCode = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Assert.True(new AreaInfo().OpenArea(new List<ModelArea> { area }, new ModelAreaInfo { OrderCode = orderCode, CardID = member.CardID, MemName = member.Name, StartTime = Start }));
            new GoodsClass().Add(new ModelGoodsClass { ClassName = "Drinks" });
            new Goods().Add(new ModelGoods { GoodsCode = "D1", Name = "Tea", Unit = "cup", Number = 10m, Price = 20m, CreateTime = DateTime.Now }, new System.Collections.Hashtable());
            ModelGoods tea = new Goods().GetModel("D1");
            Assert.Equal(1, new OrderDetail().UpdateConsumeGoods(orderCode, new List<ModelComboGoods>(), new List<ModelOrderDetail> { new ModelOrderDetail {
                // DiscountPrice is 2 × 20 × 0.8 = 32. The checkout shows it inside the 80 of
                // lblDiscountMoney.
                OrderCode = orderCode, GoodsID = tea.ID, GoodsCode = "D1", GoodsName = "Tea", Price = 20m, Number = 2, Percent = 0.8m, DiscountPrice = 32m, AreaID = area.ID, CreateTime = Start } }));
            return orderCode;
        }

        static ConsumeAccount Bill(ModelArea area, string orderCode, ModelMemCard member)
        {
            List<ModelArea> areas = new Area().GetAreaListByAreaClassIdAndOrderCode(area.AreaClassID, orderCode);
            ModelAreaClass hall = new AreaClass().GetAreaClassModelById(area.AreaClassID);
            // Sets the checkout time to Start plus two hours, which gives the 48 for the stay.
            return new ConsumeAccount(areas, new AreaInfo().GetAreaInfoListByOrderCode(orderCode), new Rule().GetRuleModelListByAreaClassId(hall.Id),
                new RuleInfo().GetRuleInfoModelListByAreaClassId(hall.Id), hall, new Festival().GetFestivalListByAreaClassId(hall.Id), Start.AddHours(2), member);
        }

        /// <summary>
        /// Runs the action; the pay dialog it opens is filled with the amounts and confirmed once
        /// (closed if it stays open after a refusal); message boxes are answered OK. Returns their texts.
        /// </summary>
        static List<string> Pay(string card, string cash, Action action)
        {
            var clicked = new HashSet<Form>();
            var timer = new Timer { Interval = 60 };
            timer.Tick += delegate
            {
                // On its first tick each dialog is filled and confirmed once. On a later tick,
                // with no message box showing, a refusal has left it open, so it is closed to let
                // ShowDialog return.
                foreach (ConsumeBalance f in Application.OpenForms.OfType<ConsumeBalance>().ToList())
                {
                    if (clicked.Add(f))
                    {
                        if (card != null) Get<TextBox>(f, "txtCard").Text = card;
                        if (cash != null) Get<TextBox>(f, "txtCash").Text = cash;
                        Click(f, "btnOk_Click");
                    }
                    else if (!Application.OpenForms.Cast<Form>().Any(m => m.GetType().Name == "MessageBoxForm")) f.Close();
                }
            };
            timer.Start();
            // Answer runs inside this timer, so the pay dialog's message boxes are answered OK and
            // their texts returned.
            try { return Answer(DialogResult.OK, action); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void ACheckoutPricesTheStayAddsTheGoodsAndPaysFromTheCard()
        {
            ModelArea area = Hall(out ModelMemCard member);
            string orderCode = OpenWithDrinks(area, member);
            bool enablePassword = ZENRARENConfig.Member_EnablePassword;
            // The setting is static and shared by other tests, so it is restored in finally.
            ZENRARENConfig.Member_EnablePassword = false;
            try
            {
                using (ConsumeAccount form = Bill(area, orderCode, member))
                {
                    var closed = new List<string>();
                    form.orderSuccessEvent += (code, ok) => closed.Add(code);
                    form.Show();
                    // Totals are read only after the form's settle counter drops to zero.
                    SMS.SmsTests.Until(() => Get<int>(form, "m_nSettleCount") == 0);
                    // Two hours at 30, member price 0.8: 48; the drinks 32; the rent 5.
                    Assert.Equal("48.00", Get<DataGridView>(form, "dataGridView_List").Rows[0].Cells["money"].Value);
                    // 48 for the stay plus 32 for the drinks. The rent of 5 is shown apart.
                    Assert.Equal("80.00", Get<Label>(form, "lblDiscountMoney").Text);
                    Assert.Equal("5.00", Get<Label>(form, "lblAreaRent").Text);

                    // Null amounts leave the pay dialog's own values in place. The saved order is
                    // a card payment.
                    Assert.Equal(new[] { "消费成功" }, Pay(null, null, () => Click(form, "btnSettle_Click")));
                    Assert.Equal(new[] { orderCode }, closed);
                }
            }
            finally { ZENRARENConfig.Member_EnablePassword = enablePassword; }

            ModelOrderLog order = new OrderLog().GetModel(orderCode);
            // 80 plus rent 5 gives 85. One point per 10 gives 8.
            Assert.Equal(85m, order.DiscountMoney);
            Assert.Equal(8, order.GavePoint);
            Assert.Equal(OrderPayType.CardPay, order.PayType);
            ModelMemCard after = new MemCard().GetModel("8001");
            // 500 − 85 = 415.
            Assert.Equal(415m, after.Money);
            Assert.Equal(8, after.Point);
            // Stock of 10 less the two drinks.
            Assert.Equal(8m, new Goods().GetModel("D1").Number);
            Assert.Empty(new AreaInfo().GetAreaInfoListByOrderCode(orderCode));
            Assert.Equal(0, new Area().GetAreaModel(area.ID).AreaStatus);
        }

        [Fact]
        public void ThePayDialogRefusesShortPaymentsAndCardPaymentsItCannotCover()
        {
            Hall(out ModelMemCard member);
            var paid = new List<decimal>();
            // Records card plus cash of any confirmed payment. The three refusals below must leave
            // it empty.
            PayConfirmHandler record = (t, due, c, cash, a, b, z, w, ali, f, p) => paid.Add(c + cash);
            using (var balance = new ConsumeBalance(600m, false, member))
            {
                balance.PayConfirmEvent += record;
                // 600 due is more than the member's 500 balance.
                Assert.Equal(new[] { "会员卡余额不足" }, Pay("600", "0", () => balance.ShowDialog()));
            }
            using (var balance = new ConsumeBalance(100m, false, member))
            {
                balance.PayConfirmEvent += record;
                // 50 paid against 100 due.
                Assert.Equal(new[] { "付款金额不足" }, Pay("0", "50", () => balance.ShowDialog()));
            }
            // With no member this is a walk-in, and 30 is the deposit.
            using (var balance = new ConsumeBalance(null, 100m, true, null, 30m))
            {
                balance.PayConfirmEvent += record;
                Assert.Equal(new[] { "散客不能使用会员卡余额支付" }, Pay("100", "0", () => balance.ShowDialog()));
            }
            Assert.Empty(paid);
            // The deposit counts as cash already received: a walk-in with 30 down pays 70.
            using (var balance = new ConsumeBalance(null, 100m, true, null, 30m))
            {
                balance.PayConfirmEvent += record;
                Assert.Empty(Pay(null, "70", () => balance.ShowDialog()));
            }
            // Only the last dialog confirmed, and it reports the full 100 due although only 70 was
            // typed.
            Assert.Equal(new[] { 100m }, paid);
        }

        [Fact]
        public void AStationIsOpenedForAMemberOrRefusedWithoutOne()
        {
            ModelArea area = Hall(out ModelMemCard member);
            bool traveler = ZENRARENConfig.Order_AllowTravelerMem;
            // The load's failure (below) is kept from turning into an error dialog.
            var loadErrors = new List<Exception>();
            // Collects exceptions the form throws on the UI thread, in place of the default error
            // dialog.
            System.Threading.ThreadExceptionEventHandler keep = (s, e) => loadErrors.Add(e.Exception);
            Application.ThreadException += keep;
            try
            {
                ZENRARENConfig.Order_AllowTravelerMem = false;
                using (var form = new OpenArea(area))
                {
                    form.Show();
                    // The load stops at PrintCardConfig when config.ini is not beside the test host
                    // (Application.StartupPath); the chosen station is then listed as the load lists it.
                    ListBox chosen = Get<ListBox>(form, "lbArea");
                    // The station is added only when the load left the list empty.
                    if (chosen.Items.Count == 0) chosen.Items.Add(new JaldaLio.FormsMember.ComplexItemModel(area.AreaCode, area.ID) { Tag = area });
                    // Member-less orders are disallowed here, so OK is refused and nothing is
                    // opened.
                    Assert.Equal(new[] { "请先选择会员，再进行消费" }, Answer(DialogResult.OK, () => Click(form, "btnOK_Click")));
                    Assert.Null(new AreaInfo().GetAreaInfoByAreaId(area.ID));
                    var opened = new List<object>();
                    form.UpdateEvent += (areas, ok) => opened.Add(ok);
                    // Raises the selection as the member search would.
                    Call(form, "searchMember_EventMemberSelected", member);
                    Assert.Equal(new[] { "开台成功" }, Answer(DialogResult.OK, () => Click(form, "btnOK_Click")));
                    Assert.Equal(new object[] { true }, opened);
                }
                ModelAreaInfo info = new AreaInfo().GetAreaInfoByAreaId(area.ID);
                Assert.Equal("8001", info.CardID);
                // Status 1 marks the station as opened. The checkout test expects 0 after paying.
                Assert.Equal(1, new Area().GetAreaModel(area.ID).AreaStatus);
                // With no station chosen nothing is opened.
                using (var form = new OpenArea(null))
                {
                    form.Show();
                    Call(form, "searchMember_EventMemberSelected", member);
                    // No message box at all, and no order is opened.
                    Assert.Empty(Answer(DialogResult.OK, () => Click(form, "btnOK_Click")));
                }
                // Only the station opened above has area info.
                Assert.Single(new AreaInfo().GetAreaInfoListAll());
            }
            finally { ZENRARENConfig.Order_AllowTravelerMem = traveler; Application.ThreadException -= keep; }
        }
    }
}
