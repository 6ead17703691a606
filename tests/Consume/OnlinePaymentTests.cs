/*
 * Tests for the bar-code pay form, the gateway query and scan calls, and the refund form when no
 * gateway is reachable. Results arrive through callbacks and timers, so the tests poll with
 * PumpUntil, which the consume-return tests also use. Each test checks that the failure comes back
 * to the caller, that the form stays open with its input usable, and that nothing is written to
 * the payment records.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests
{
    /// <summary>
    /// The gateway's address is a hidden string, so a payment or refund reaches no gateway: the
    /// result arrives through the form's callback as a failure and nothing is saved.
    /// </summary>
    [Collection("db")]
    public class OnlinePaymentTests
    {
        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        internal static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            // Runs Windows Forms timers and pending UI messages on the test thread. A plain sleep
            // would never let the forms' callbacks and timers run.
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks the condition again so that a condition met during the last wait still
            // returns true; a condition already true returns at once.
            return condition();
        }

        [Fact]
        public void BarCodePayWithoutGatewayEndsUnpaidAndSavesNothing()
        {
            TestDatabase.Fresh();
            // -1 is a sentinel: it stays unchanged unless the form's delegate reports an amount.
            decimal reported = -1;
            TZXPayForm form = new TZXPayForm { m_payMoney = 12.50m, currentBillsNo = "XF0001", m_strMerchantNo = "m", m_strTerminalId = "t", m_strAccessToken = "a" };
            form.delegateTZXPayForm = money => reported = money;
            form.Show();
            try
            {
                Label info = Get<Label>(form, "labelPayResultInfo");
                TextBox code = Get<TextBox>(form, "tzxTextBoxSearch");

                code.Text = "134567890123456789";
                // Clicking OK disables the code box while the payment runs.
                Call(form, "tzxRoundedButtonOK_Click", null, null);
                Assert.False(code.Enabled);
                // Waits up to 20 s for the in-progress text to be replaced by the result.
                Assert.True(PumpUntil(() => info.Text != "支付中...", 20000));
                Assert.False(Get<bool>(form, "m_bCurrentPaymentReturnResult"));

                // After the result timer the input opens again for a retry; the form stays open.
                Assert.True(PumpUntil(() => code.Enabled, 5000));
                Assert.False(info.Visible);
                Assert.False(form.isPaySuccess);
                Assert.False(form.IsDisposed);
                Assert.Equal(-1, reported);
                // No payment record exists for the order after the failed attempt.
                Assert.Empty(ZENRARENPaymentManager.Instance.getDDModelList("XF0001"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void QueriesWithoutGatewayReportFailureAndAScanToPayCanBeStopped()
        {
            // The callbacks may run on other threads; the blocking collection hands each result
            // back to the test, in whichever order they arrive.
            var query = new System.Collections.Concurrent.BlockingCollection<string>();
            BelleRa.OnlinePaymentManager.PayQuery("m", "t", "a", "XF0003", "", (code, msg, fields) => query.Add(code + "|" + (fields == null)));
            BelleRa.OnlinePaymentManager.QueryMerchants("i", "XF0004", "m", "a", (code, msg, fields) => query.Add(code + "|" + (fields == null)));
            for (int i = 0; i < 2; i++)
            {
                // Each take waits up to 20 s, so both queries must report within that time.
                Assert.True(query.TryTake(out string result, 20000));
                // The default failure code (a hidden string's placeholder) and no fields: no gateway answered.
                Assert.StartsWith("#", result);
                Assert.EndsWith("|True", result);
            }

            bool reported = false;
            // Starting a scan-to-pay returns a non-empty payload at once, while the polling
            // continues.
            string payload = BelleRa.OnlinePaymentManager.UserScanQRCodeToPay("m", "t", "a", "XF0005", "100", (ok, msg, fields) => reported = true);
            Assert.False(string.IsNullOrEmpty(payload));
            // A second scan while the first still polls: polling switches to the second order.
            BelleRa.OnlinePaymentManager.UserScanQRCodeToPay("m", "t", "a", "XF0006", "100", (ok, msg, fields) => reported = true);
            // Reads the private static field through reflection; its Rows value shows which order
            // is now being polled.
            object polled = typeof(BelleRa.OnlinePaymentManager).GetField("mScanQRCodePayParameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("XF0006", ((Reporting.ReportBuilder)polled).Rows);
            // The first stop finds a scan running and returns true; the second finds none and
            // returns false.
            Assert.True(BelleRa.OnlinePaymentManager.StopCurrentUserScanQRCodeToPay());
            Assert.False(BelleRa.OnlinePaymentManager.StopCurrentUserScanQRCodeToPay());
            // Stopping the scan means neither scan's callback ran.
            Assert.False(reported);
        }

        [Fact]
        public void RefundWithoutGatewayRestoresTheAmountOwed()
        {
            TestDatabase.Fresh();
            // Seeds a stored payment of 30 for the sale XF0002 for the refund to act on.
            ZENRARENPaymentManager.Instance.ddAdd(new zenraren_zf_dd { v_dd_no = "XF0002", i_pay_type = "2", f_total_money = 30m, v_out_trade_no = "T0002", t_create_time = DateTime.Now, t_end_time = DateTime.Now });
            decimal reported = -1;
            TZXReturnPayForm form = new TZXReturnPayForm { m_payMoney = -20m, returnBillsNo = "XF0002", currentBillsNo = "TH0002" };
            form.delegateTZXReturnPayForm = money => reported = money;
            form.Show();
            try
            {
                Label info = Get<Label>(form, "labelPayResultInfo");
                Label left = Get<Label>(form, "labelLastMoney");
                // The negative amount given is shown as the positive sum to refund: -20 becomes
                // 20.
                Assert.Equal(20m, form.m_payMoney);

                Call(form, "tzxRoundedButtonOK_Click", null, null);
                // m_payMoney drops to 0 while the refund is in progress.
                Assert.Equal(0m, form.m_payMoney);
                Assert.True(PumpUntil(() => info.Text != "退款中...", 20000));

                // After the failure the owed amount is restored to 20 and the label shows it
                // again.
                Assert.Equal(20m, form.m_payMoney);
                Assert.Equal("20.00 元", left.Text);
                Assert.True(PumpUntil(() => !info.Visible, 5000));
                Assert.False(form.IsDisposed);
                Assert.Equal(-1, reported);
                // The original payment record is untouched, and no record is written for the
                // return bill TH0002.
                Assert.Single(ZENRARENPaymentManager.Instance.getDDModelList("XF0002"));
                Assert.Empty(ZENRARENPaymentManager.Instance.getDDModelList("TH0002"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
