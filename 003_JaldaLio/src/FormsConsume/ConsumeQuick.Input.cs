/*
 * Handles the input side of the quick consume form: choosing a member or a walk-in customer,
 * setting the consume time, and turning an entered amount into a payable and points. The amount
 * handler branches on which box changed: TextBox_PointMoney1 fills TextBox_PointMoney2 through the
 * member level's LevelPercent, and TextBox_PointMoney2 fills TextBox_PointPoint through
 * LevelPoint. The no-member checkbox sets bNoMember and isTravelerMember, and the amount handler
 * reads isTravelerMember. Checkout opens a ConsumeBalance dialog that reports back through
 * finishedCheckout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using JaldaLio;
using ZENRARENControlLibrary.TextBoxEx;
using FastReport;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.FormsConsume
{
    public partial class ConsumeQuick : KeyShortcutForm
    {
        private void checkBox_NoMember_CheckedChanged(object sender, EventArgs e)
        {
            bNoMember = checkBox_NoMember.Checked;

            searchMemberControl.Enabled = !checkBox_NoMember.Checked;
            // Walk-in mode and the no-member checkbox are kept equal here, so the amount handler
            // sees the same state as the checkbox.
            isTravelerMember = checkBox_NoMember.Checked;
            ClearCurrentMemberCardInfo();
            if (checkBox_NoMember.Checked)
            {
                // A walk-in has no card and earns no points, so the point box is locked at "0" and
                // focus moves to the amount.
                searchMemberControl.CardID = "";
                this.TextBox_PointPoint.Enabled = false;
                this.TextBox_PointPoint.Text = "0";
                this.TextBox_PointMoney1.Focus();
                this.TextBox_PointMoney1.SelectAll();
            }
            else
            {
                this.TextBox_PointPoint.Enabled = true;
                // Returning to member mode empties the point box so that a fresh value can be
                // entered or computed.
                this.TextBox_PointPoint.Text = "";
            }
        }

        private void TimingTime(DateTime now)
        {
            this.label_CurrentTime.Text = now.ToString("yyyy-MM-dd HH:mm:ss");
            // timerClock is stopped once a time is set through here.
            timerClock.Stop();

            DateTime oldTime = m_consumeTime;
            m_consumeTime = now;
            // Only the date part is compared. When the day changes and a member is loaded, the
            // card info is fetched again.
            if (oldTime.ToShortDateString() != now.ToShortDateString())
            {
                if (this.m_modelMemberCardInfo != null)
                {
                    RefreshMemberCardInfo();
                }
            }
        }

         private void linkLabel_ChangeTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
         {
             DateTimeSet dateTimeSet = new DateTimeSet();
             dateTimeSet.StartPosition = FormStartPosition.Manual;
             dateTimeSet.Location = new System.Drawing.Point(MousePosition.X - 150, MousePosition.Y + 10);
             // TimingTime is the callback for the time the dialog reports.
             dateTimeSet.expTimeSelectedEvent += new ExpTimeSelectedHandler(TimingTime);
             dateTimeSet.ShowDialog();
         }

         private void RefreshMemberCardInfo()
        {
            // Reloads the card by its CardID and shows it again, so the level values used for
            // pricing are current.
            showMemberInfo(new JaldaLio.CysaLix.BLL.MemCard().GetMemCardInfo(m_modelMemberCardInfo.CardID));
        }

         private void searchMemberControl_ShanKeSelected()
         {
             // Ticking the box runs checkBox_NoMember_CheckedChanged, which switches the form to
             // walk-in mode.
             this.checkBox_NoMember.Checked = true;
         }

        private void searchMemberControl_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            showMemberInfo(selectedMemInfo);
        }

        private void TextBox_PointMoney1_KeyPress(object sender, KeyPressEventArgs e)
        {//全角数字-->半角数字
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                // For example, a full-width '5' (65301) minus 65248 gives 53, the ASCII '5'.
                e.KeyChar = (char)((int)e.KeyChar - 65248);
            }
        }                                       

        public JaldaLio.CysaLix.Model.ModelMemCard MemInfo 
        {
            get { return m_modelMemberCardInfo; }
            set { m_modelMemberCardInfo = value; }
        }

        private void TextBox_PointMoney1_TextChanged(object sender, EventArgs e)
        {
            // This branches on the sender's name, so one handler can serve both money boxes. A
            // sender that is not an ZENRARENMoneyTextBox throws at the cast.
            string xh = ((JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox)sender).Name;
            if (xh == null)
                return;

            if (xh == "TextBox_PointMoney1")
            {
                if (MemInfo == null)
                {
                    // With no member loaded, the amount is copied unchanged, with no discount or
                    // formatting.
                    TextBox_PointMoney2.Text = TextBox_PointMoney1.Text;
                    return;
                }
                // The ￥ sign is stripped and empty text counts as 0. Other non-numeric text makes
                // Convert.ToDecimal throw.
                string tmpstr = Convert.ToString(this.TextBox_PointMoney1.Text).Replace("￥", "");
                decimal moneyTemp = Convert.ToDecimal(tmpstr != "" ? tmpstr : "0");
                if (isTravelerMember)
                {
                    // Walk-ins pay the amount as entered, shown to two decimals, so "12.5" becomes
                    // "12.50".
                    TextBox_PointMoney2.Text = Convert.ToDecimal(moneyTemp.ToString()).ToString("0.00");
                    return;
                }
                // A member's payable is the entered amount times the level's LevelPercent. For
                // example, 100 at 0.8 shows "80.00".
                TextBox_PointMoney2.Text = Convert.ToDecimal((moneyTemp * m_modelMemberCardInfo.LevelPercent).ToString()).ToString("0.00");
                return;
            }

            if (xh == "TextBox_PointMoney2")
            {
                if (MemInfo == null)
                {
                    // With no member loaded, no points are earned.
                    this.TextBox_PointPoint.Text = "0";
                    return;
                }
                string pointMoney = Convert.ToString(this.TextBox_PointMoney2.Text).Replace("￥", "");
                decimal zeConsumeMoney = Convert.ToDecimal(pointMoney != "" ? pointMoney : "0");
                if (isTravelerMember || MemInfo.LevelPoint == Decimal.Zero)
                {
                    this.TextBox_PointPoint.Text = "0";
                    return;
                }
                decimal pointTemp = Decimal.Zero;
                // A negative LevelPoint skips this step, so the box shows 0.
                if (m_modelMemberCardInfo.LevelPoint > Decimal.Zero)
                {
                    // Points are whole units only. A payable of 250 with LevelPoint 100 gives 2
                    // points. A zero rate is caught above, so this never divides by zero.
                    pointTemp = Math.Floor(zeConsumeMoney / m_modelMemberCardInfo.LevelPoint);
                }
                this.TextBox_PointPoint.Text = pointTemp.ToString();
            }
        }

        private void checkoutMethod(bool isCheckout)
        {
            // When the argument is false, nothing happens.
            if (isCheckout)
            {
                ConsumeBalance consumeBalance = new ConsumeBalance(GetExtraMoney(), isTravelerMember, this.m_modelMemberCardInfo);
                // finishedCheckout is subscribed before the modal dialog opens, so a confirmation
                // made inside the dialog reaches it.
                consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.finishedCheckout);
                consumeBalance.ShowDialog(this);
            }
        }

        private string getConsumeOrderNumber()
        {
            // The number is the current time to hundredths of a second, 14 digits. Two calls
            // within the same hundredth give the same number.
            return DateTime.Now.ToString("yyMMddHHmmssff");
        }
    }
}
