/*
 * Tests the quick consume form, ConsumeQuick, where an amount is paid either by a member at the
 * level's discount or by a guest. Open resets the database, logs in and adds a Gold level with
 * discount 0.9, 10 as its point rate, 100 points needed and 30 days. It then adds member 6001 with
 * 200 on the card at that level and opens the form on the card. Settle clicks 结算 and fills in the
 * ConsumeBalance pay dialog from a timer while that click is still running. One test covers a
 * member paying from the balance; the other covers refusals and a guest paying cash.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.Modules;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests
{
    /// <summary>
    /// 快速消费 (ConsumeQuick): an amount is paid by a member at the level's discount, or by a guest.
    /// </summary>
    [Collection("db")]
    public class QuickConsumeTests
    {
        /// <summary>A Gold member (discount 0.9, one point per 10) with 200 on the card; the form opened on the card.</summary>
        static ConsumeQuick Open(out ModelMemCard mem)
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            new CardLevel().Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "100", Point = 10m, Percent = 0.9m, LevelPastDay = 30 });
            mem = MemberDataTests.AddMember("6001", 200m, new CardLevel().GetCardLevelList()[0].ID);
            ConsumeQuick form = new ConsumeQuick { CurrentCardID = mem.CardID };
            form.Show();
            return form;
        }

        /// <summary>Clicks 结算; the pay dialog is confirmed as filled in, message boxes get OK.</summary>
        internal static System.Collections.Generic.List<string> Settle(ConsumeQuick form, string card = null)
        {
            // A Windows Forms timer ticks through whatever message loop is running on the UI
            // thread. It can therefore find the pay dialog opened during the click and confirm it
            // before the click returns.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form pay = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ConsumeBalance && f.Visible);
                if (pay == null) return;
                // Stopped before acting, so a message box raised by btnOk_Click cannot run this
                // tick again and confirm twice.
                timer.Stop();
                // The amount put on the card, for example 270 for an amount of 300 at discount
                // 0.9.
                if (card != null) FormDriver.Get<TextBox>(pay, "txtCard").Text = card;
                FormDriver.Click(pay, "btnOk_Click");
                // If confirming left the dialog open, as on a refusal, it is closed so the click
                // can return.
                if (pay.Visible) pay.Close();
            };
            timer.Start();
            // The timer is stopped and disposed even when no pay dialog appeared, so it cannot act
            // on a later click.
            try { return FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "button_Expense_Click")); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void MemberPaysTheDiscountedAmountFromTheBalanceAndEarnsPoints()
        {
            bool password = ZENRARENConfig.Member_EnablePassword;
            ZENRARENConfig.Member_EnablePassword = false;
            ConsumeQuick form = Open(out ModelMemCard mem);
            try
            {
                Assert.Equal("200.00", FormDriver.Get<Label>(form, "label_MemMoney").Text);
                // Worked: 100 × 0.9 gives 90.00 to pay, and points are counted on the paid amount,
                // 90 / 10 = 9, not on the 100 entered.
                FormDriver.Get<TextBox>(form, "TextBox_PointMoney1").Text = "100";
                Assert.Equal("90.00", FormDriver.Get<TextBox>(form, "TextBox_PointMoney2").Text);
                Assert.Equal("9", FormDriver.Get<TextBox>(form, "TextBox_PointPoint").Text);

                Assert.Contains("操作成功", Settle(form));

                ModelMemCard after = new MemCard().GetModel(mem.ID);
                // The balance drops by the discounted amount, 200 − 90 = 110.
                Assert.Equal(110m, after.Money);
                Assert.Equal(9, after.Point);
                ModelOrderLog order = Assert.Single(new OrderLog().GetModelList("hy_dd_t.CardID='6001'"));
                Assert.Equal(OrderPayType.CardPay, order.PayType);
                // The order keeps the amount entered, 100, as TotalMoney, while the paid 90 is
                // read from the DiscountMoney column of the raw query.
                Assert.Equal(100m, order.TotalMoney);
                Assert.Equal(90m, Convert.ToDecimal(new OrderLog().GetList("hy_dd_t.CardID='6001'").Tables[0].Rows[0]["DiscountMoney"]));
                Assert.Equal(9, order.GavePoint);
                Assert.Single(new OrderDetail().GetModelList("OrderCode='" + order.OrderCode + "'"));
            }
            finally
            {
                ZENRARENConfig.Member_EnablePassword = password;
                form.Close();
            }
        }

        [Fact]
        public void GuestPaysCashAndAnEmptyAmountOrTooLittleBalanceIsRefused()
        {
            bool password = ZENRARENConfig.Member_EnablePassword;
            ZENRARENConfig.Member_EnablePassword = false;
            ConsumeQuick form = Open(out ModelMemCard mem);
            try
            {
                // More on the card than the balance holds: the pay dialog refuses, nothing is saved.
                FormDriver.Get<TextBox>(form, "TextBox_PointMoney1").Text = "300";
                // 300 at 0.9 is 270 on the card, more than the 200 held, so the dialog refuses and
                // the balance stays 200.
                Assert.Contains("会员卡余额不足", Settle(form, "270"));
                Assert.Equal(200m, new MemCard().GetModel(mem.ID).Money);

                // A guest with no amount is refused; with an amount the guest pays cash.
                FormDriver.Get<CheckBox>(form, "checkBox_NoMember").Checked = true;
                // A guest with an amount of 0 is refused; 50 then goes through.
                FormDriver.Get<TextBox>(form, "TextBox_PointMoney1").Text = "0";
                Assert.Contains("金额不能为空", Settle(form));
                FormDriver.Get<TextBox>(form, "TextBox_PointMoney1").Text = "50";
                Assert.Contains("操作成功", Settle(form));

                // A guest's order has no member row to join, so it is read from hy_dd_t itself.
                System.Data.DataRow order = Assert.Single(DbHelperOleDb.Query("select * from hy_dd_t where CardID='0'").Tables[0].Rows.Cast<System.Data.DataRow>());
                // The guest pays cash with no discount, so DiscountMoney equals the 50 entered.
                Assert.Equal((int)OrderPayType.CashPay, Convert.ToInt32(order["PayType"]));
                Assert.Equal(50m, Convert.ToDecimal(order["DiscountMoney"]));
                Assert.Equal("散客消费", order["MemName"]);
                // Nothing from the guest sale lands on member 6001's orders or balance.
                Assert.Empty(new OrderLog().GetModelList("hy_dd_t.CardID='6001'"));
                Assert.Equal(200m, new MemCard().GetModel(mem.ID).Money);
            }
            finally
            {
                ZENRARENConfig.Member_EnablePassword = password;
                form.Close();
            }
        }
    }
}
