/*
 * Handles the recharge tab of the member registration form: choosing a promotion activity,
 * entering recharge and gift amounts with a running total, capturing up to three fingerprints in
 * sequence, and keeping a list of count items shown in a grid. The amount boxes hold either "0.00"
 * or a "￥"-prefixed value, so every reader strips "￥" before parsing. The selected activity
 * decides whether the gift box is editable: index 0 means none and leaves it open, while any other
 * choice locks it. Fingerprint capture is chained, with each successful capture enabling the next
 * group. m_countInfoList is the backing store that RefreshCountList copies into dataGridView_List.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaLio.Modules;
using static JaldaLio.Modules.FingerReaderManager;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_RActivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as "no activity". The gift amount is then typed by hand, so the
            // box is made editable and any earlier rule is dropped.
            if (this.ComboBox_RActivity.SelectedIndex == 0)
            {
                this.selectedActivityRule = null;
                this.textBox_RGiveMoney.ReadOnly = false;
            }
            else
            {
                // Other items are DictionaryEntry pairs whose Value holds the rule id as text;
                // int.Parse throws if that text is not an integer.
                this.selectedActivityRule = new ActivityRule().GetModel(int.Parse(((DictionaryEntry)this.ComboBox_RActivity.SelectedItem).Value.ToString()));
                // Reach, Gave and IsDouble are read from the rule's XML, as the recharge window does.
                this.selectedActivityRule.RuleXMLCastRules();
                this.textBox_RGiveMoney.ReadOnly = true;
            }
            // Runs after either branch, so the rule display is refreshed from
            // selectedActivityRule, which may now be null.
            this.ShowActivityRules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBox_RMoney_Enter(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // "0.00" is the placeholder written back by the Leave handler; clearing it on entry
            // lets the user type a fresh amount without deleting it first.
            if (textBox.Text == "0.00")
            {
                textBox.Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBox_RMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width digits U+FF10 to U+FF19 are shifted down by 0xFEE0 (65248) to ASCII
            // digits, so '５' (U+FF15) becomes '5' (U+0035); all other keys pass through unchanged.
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBox_RMoney_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            decimal num;
            // Unparseable text, zero and negative amounts all collapse to the "0.00" placeholder;
            // a positive amount such as 12.5 is shown as "￥12.50".
            if (!decimal.TryParse(textBox.Text.Replace("￥", ""), out num))
            {
                textBox.Text = "0.00";
            }
            else if (!(num > 0M))
            {
                textBox.Text = "0.00";
            }
            else
            {
                textBox.Text = "￥" + num.ToString(".00");
            }
            // The total re-reads both boxes after normalising this one; a gift box holding text
            // that cannot be parsed counts as zero.
            decimal money = decimal.Parse(this.textBox_RMoney.Text.Replace("￥", ""));
            decimal giveMoney;
            decimal.TryParse(this.textBox_RGiveMoney.Text.Replace("￥", ""), out giveMoney);
            this.label_RTotalMoney.Text = (money + giveMoney).ToString("0.00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBox_RMoney_TextChanged(object sender, EventArgs e)
        {
            // A minus sign anywhere in the text, even one typed before any digits, disables the
            // activity choice and locks the gift box.
            if (this.textBox_RMoney.Text.Contains("-"))
            {
                this.ComboBox_RActivity.Enabled = false;
                this.textBox_RGiveMoney.ReadOnly = true;
            }
            else
            {
                this.ComboBox_RActivity.Enabled = true;
                // With the minus removed, the gift box is re-locked only when an activity is
                // selected. This branch never unlocks it; that is left to the activity combo
                // handler.
                if (this.ComboBox_RActivity.SelectedIndex != 0)
                {
                    this.textBox_RGiveMoney.ReadOnly = true;
                }
            }
            // Runs on every text change, after the lock state above is settled.
            this.CalculateGiveMoney(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBox_RGiveMoney_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged again, this time with an empty string, which
            // passes this check.
            if (this.textBox_RGiveMoney.Text.Contains("-"))
            {
                this.textBox_RGiveMoney.Text = "";
                return;
            }
            // With an activity selected, the gift comes from the rule, so the box stays locked and
            // the total is not recomputed here.
            if (this.ComboBox_RActivity.SelectedIndex != 0)
            {
                this.textBox_RGiveMoney.ReadOnly = true;
                return;
            }
            decimal giveMoney = 0M;
            // Empty text or a bare "￥" leaves the gift at zero. For example, recharge "￥100.00"
            // and gift "20" give a total of "120.00".
            if (this.textBox_RGiveMoney.Text != "" && this.textBox_RGiveMoney.Text.Replace("￥", "") != "")
            {
                decimal.TryParse(this.textBox_RGiveMoney.Text.Replace("￥", ""), out giveMoney);
            }
            // A recharge box holding text such as "-" that is not a number counts as zero.
            decimal money;
            decimal.TryParse(this.textBox_RMoney.Text.Replace("￥", ""), out money);
            this.label_RTotalMoney.Text = (money + giveMoney).ToString("0.00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFingerprintCapture1_Click(object sender, EventArgs e)
        {
            // The picture is cleared and the button disabled, so this slot cannot be started again
            // until a callback re-enables it.
            this.pbFingerprint1.Image = null;
            this.btnFingerprintCapture1.Enabled = false;
            // The delegate is stored in the single callback field shared by all three buttons, so
            // starting another capture replaces it.
            this.callback = new FingerprintCollectionCompleteDelegate(this.captureFingerprintValueCmpleted1);
            FingerReaderManager.FingerprintCollection(this.callback);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFingerprintCapture2_Click(object sender, EventArgs e)
        {
            this.pbFingerprint2.Image = null;
            this.btnFingerprintCapture2.Enabled = false;
            this.callback = new FingerprintCollectionCompleteDelegate(this.captureFingerprintValueCmpleted2);
            FingerReaderManager.FingerprintCollection(this.callback);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFingerprintCapture3_Click(object sender, EventArgs e)
        {
            this.pbFingerprint3.Image = null;
            this.btnFingerprintCapture3.Enabled = false;
            this.callback = new FingerprintCollectionCompleteDelegate(this.captureFingerprintValueCmpleted3);
            FingerReaderManager.FingerprintCollection(this.callback);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void captureFingerprintValueCmpleted1(bool flag, string fingerprintData)
        {
            // A failed capture re-enables this slot's button so the user can retry; nothing is
            // stored.
            if (!flag)
            {
                this.btnFingerprintCapture1.Invoke(new Action(this.ReactivateFingerprintCapture1));
                return;
            }
            // The data and the picture are kept only when the reader supplies an image; with a
            // null bitmap the capture result is ignored.
            Bitmap fingerprintBitmap = FingerReaderManager.GetCurrentFingerprintsImage();
            if (fingerprintBitmap == null)
            {
                return;
            }
            this.fingerprintFirstData = fingerprintData;
            // Control updates go through Invoke so they run on the thread that owns the form's
            // controls, since the reader may call back from another thread. This step unlocks the
            // second fingerprint group.
            this.gbFingerprint2.Invoke(new Action(this.ActivateFingerprintGroup2));
            this.pbFingerprint1.Invoke(new Action(() => this.pbFingerprint1.Image = fingerprintBitmap));
            this.btnFingerprintCapture1.Invoke(new Action(this.ActivateFingerprintCapture1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void captureFingerprintValueCmpleted2(bool flag, string fingerprintData)
        {
            if (!flag)
            {
                this.btnFingerprintCapture2.Invoke(new Action(this.ReactivateFingerprintCapture2));
                return;
            }
            Bitmap fingerprintBitmap = FingerReaderManager.GetCurrentFingerprintsImage();
            if (fingerprintBitmap == null)
            {
                return;
            }
            this.fingerprintSecondData = fingerprintData;
            // The Invoke is routed through gbFingerprint2, but the action unlocks the third group.
            // Any control on the form marshals to the same UI thread.
            this.gbFingerprint2.Invoke(new Action(this.ActivateFingerprintGroup3));
            this.pbFingerprint2.Invoke(new Action(() => this.pbFingerprint2.Image = fingerprintBitmap));
            this.btnFingerprintCapture2.Invoke(new Action(this.ActivateFingerprintCapture2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void captureFingerprintValueCmpleted3(bool flag, string fingerprintData)
        {
            if (!flag)
            {
                this.btnFingerprintCapture3.Invoke(new Action(this.ReactivateFingerprintCapture3));
                return;
            }
            Bitmap fingerprintBitmap = FingerReaderManager.GetCurrentFingerprintsImage();
            if (fingerprintBitmap == null)
            {
                return;
            }
            // The third slot ends the chain, so no further group is activated.
            this.fingerprintThirdData = fingerprintData;
            this.pbFingerprint3.Invoke(new Action(() => this.pbFingerprint3.Image = fingerprintBitmap));
            this.btnFingerprintCapture3.Invoke(new Action(this.ActivateFingerprintCapture3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCountInfo(TempCountInfo countInfo)
        {
            bool found;
            // An emptied grid is taken to mean the list was discarded, so stale entries are
            // dropped before the new one is merged.
            if (this.dataGridView_List.Rows.Count == 0 && this.m_countInfoList.Count != 0)
            {
                this.m_countInfoList.Clear();
            }
            found = false;
            // The loop does not stop at the first match, so every entry sharing the Guid is
            // updated.
            for (int num = 0; num < this.m_countInfoList.Count; num++)
            {
                TempCountInfo item = this.m_countInfoList[num];
                // Items are keyed by Guid: a matching Guid updates the entry in place rather than
                // adding a duplicate.
                if (item.Guid == countInfo.Guid)
                {
                    item.CountInfo = countInfo.CountInfo;
                    item.RecInfo = countInfo.RecInfo;
                    item.StaffMoneyInfo = countInfo.StaffMoneyInfo;
                    found = true;
                }
            }
            if (!found)
            {
                this.m_countInfoList.Add(countInfo);
            }
            // The grid is rebuilt from the list after every add or update.
            this.RefreshCountList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshCountList()
        {
            // Rows are cleared and re-added in list order, so the grid mirrors m_countInfoList;
            // the value order must match the grid's column order.
            this.dataGridView_List.Rows.Clear();
            for (int num = 0; num < this.m_countInfoList.Count; num++)
            {
                TempCountInfo tempCountInfo = this.m_countInfoList[num];
                // The type column shows the category label when GoodsID is 0 and the product label
                // otherwise; money is formatted with two decimals.
                this.dataGridView_List.Rows.Add(new object[]
                {
                    tempCountInfo.Guid,
                    tempCountInfo.CountInfo.Msg,
                    (tempCountInfo.CountInfo.GoodsID == 0) ? "类别" : "产品",
                    tempCountInfo.CountInfo.TotalCount,
                    tempCountInfo.CountInfo.OverCount,
                    tempCountInfo.CountInfo.Money.ToString("0.00"),
                    tempCountInfo.CountInfo.CreateTime
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TempCountInfo FindCountInfo(string guid)
        {
            // A linear search that returns the first entry whose Guid matches, using ordinal,
            // case-sensitive string equality.
            for (int num = 0; num < this.m_countInfoList.Count; num++)
            {
                TempCountInfo tempCountInfo = this.m_countInfoList[num];
                if (tempCountInfo.Guid == guid)
                {
                    return tempCountInfo;
                }
            }
            // Returns null when no item has the given Guid.
            return null;
        }
    }
}
