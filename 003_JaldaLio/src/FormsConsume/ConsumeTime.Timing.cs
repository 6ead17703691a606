/*
 * Runs the timed-consumption workflow behind the form's buttons. Start checks that a member card
 * is loaded, or that walk-in mode has a temporary tag number, and that the card or tag is not
 * already being timed. It then builds a timing order from the selected charge rule and the
 * logged-in employee, saves it and reloads the grid. End takes the selected grid row, works out
 * the elapsed time and updates that order. Search rebuilds the shared `where` filter before
 * reloading, and a helper turns a duration into a charge under a rule.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime : KeyShortcutForm
    {
        #region 开始按钮事件

        private void btnStartTime_Click(object sender, EventArgs e)
        {
            int timeRuleID;
            // With no member loaded, timing can start only in walk-in mode, and only with a
            // temporary tag number.
            if (m_modelMemberCardInfo == null)
            {
                if (!checkBox_NoMember.Checked)
                {
                    MessageBox.Show("请输入会员卡号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (txtTemporary.Text == "")
                {
                    MessageBox.Show("散客消费要'输入临时牌号码'!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
            }

            if (!checkBox_NoMember.Checked)
            {
                // An `Exists` result of -1 means an open timing record already holds this card or
                // tag, so a second one is refused.
                if (new OrderTime().Exists(m_modelMemberCardInfo.CardID) == -1)
                {
                    MessageBox.Show("该会员已经在计时消费了.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                if (new OrderTime().Exists(txtTemporary.Text) == -1)
                {
                    MessageBox.Show("该号牌已经在计时消费了.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Index 0 is treated as the placeholder entry, not a real rule.
            if (cbx_RuleList.SelectedIndex == 0)
            {
                MessageBox.Show("请选择计时消费计费规则!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.orderCode = this.GetOrderCode();
            modelOrderTime = new ModelOrderTime();
            modelOrderTime.OrderCode = this.orderCode;

            // Walk-ins are stored under their temporary tag number with card type 1; members use
            // their card ID and type 0.
            if (checkBox_NoMember.Checked)
            {
                modelOrderTime.CardID = txtTemporary.Text;
                modelOrderTime.CardName = "散客";
                modelOrderTime.CardType = 1;
            }
            else
            {
                modelOrderTime.CardID = this.m_modelMemberCardInfo.CardID;
                modelOrderTime.CardName = this.m_modelMemberCardInfo.Name;
                modelOrderTime.CardType = 0;
            }

            DateTime date = DateTime.Now;

            // Round-tripping through a seconds-precision string drops the fractional seconds from
            // the start time.
            modelOrderTime.MarchTime = Convert.ToDateTime(date.ToString("yyyy-MM-dd HH:mm:ss"));

            modelOrderTime.OrderState = 0;
            modelOrderTime.StartID = LoginManager.Instance.getLoginerEmployeePK();
            modelOrderTime.StartName = LoginManager.Instance.getLoginerEmployeeName();
            modelOrderTime.CreateTime = DateTime.Now;

            // The rule list items are cast to `DictionaryEntry`, whose `Value` holds the rule ID.
            DictionaryEntry entry = (DictionaryEntry)cbx_RuleList.SelectedItem;
            timeRuleID = Convert.ToInt32(entry.Value.ToString());

            modelOrderTime.TimeRuleID = timeRuleID;

            // Only the save and the grid refresh are guarded, and any failure is shown as a
            // message.
            try
            {
                new OrderTime().Add(modelOrderTime);

                MessageBox.Show("进场成功!计时开始!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.RowCount++;
                this.ShowTimeRuleList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 结束按钮事件

        private void btnEndTime_Click(object sender, EventArgs e)
        {
            string Time;

            if (dataGridView_List.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择结束计时消费的散客或者会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // An empty column 4 marks a record whose timing has not ended yet.
            if (string.IsNullOrEmpty(dataGridView_List.SelectedRows[0].Cells[4].Value.ToString()))
            {
                if (MessageBox.Show("您确定要结束此会员计时吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    modelOrderTime = new ModelOrderTime();

                    DateTime date = DateTime.Now;

                    modelOrderTime.OutTime = Convert.ToDateTime(date.ToString("yyyy-MM-dd HH:mm:ss"));
                    modelOrderTime.OutID = LoginManager.Instance.getLoginerEmployeePK();
                    modelOrderTime.OutName = LoginManager.Instance.getLoginerEmployeeName();

                    // The start time comes from column 2 and the card or tag ID from column 1, as
                    // shown in the grid.
                    modelOrderTime.MarchTime = Convert.ToDateTime(dataGridView_List.SelectedRows[0].Cells[2].Value.ToString());

                    modelOrderTime.CardID = dataGridView_List.SelectedRows[0].Cells[1].Value.ToString();
                    if (new MemCard().Exists(dataGridView_List.SelectedRows[0].Cells[1].Value.ToString(), "", "") != -1)
                    {
                        modelOrderTime.CardType = 1;
                    }
                    else
                    {
                        modelOrderTime.CardType = 0;
                    }

                    modelOrderTime.State = 1;

                    // The remark stores the raw `TimeSpan` text, for example "01:15:00", or
                    // "1.02:03:04" once it passes a day.
                    Time = (modelOrderTime.OutTime - modelOrderTime.MarchTime).ToString();

                    modelOrderTime.Remark = "共用时:" + Time;

                    // A false result from `Update` is reported as the member having no
                    // consumption.
                    if (new OrderTime().Update(modelOrderTime))
                    {
                        MessageBox.Show("已结束消费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        ShowTimeRuleList();
                    }
                    else
                    {
                        MessageBox.Show("该会员没有消费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                MessageBox.Show("当前记录已经结束计时!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }
        #endregion

        #region 输入条形卡搜索按钮事件
        private void txtSerachCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the box reruns the search.
            btnSerach_Click(null, null);
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            // Starting from "1=1" lets each filter be appended with " and".
            this.where = "1=1";
            dataGridView_List.Rows.Clear();
            if (txtSerachCard.Text.Trim() != "")
            {
                // Single quotes are doubled so the typed card text stays inside the SQL string
                // literal.
                this.where = this.where + " and CardID='" + this.txtSerachCard.Text.Replace("'", "''") + "'";
            }
            ShowTimeRuleList();
        }
        #endregion
        #region 计费方法1

        /// <summary>
        /// Charges whole cycles, plus one more when the leftover minutes reach OverTime.
        /// Duration() makes the argument order irrelevant. A TimeUnit of 0 throws on division.
        /// </summary>
        private decimal CalculateTimeCharge(DateTime beginTime, DateTime endTime, ModelTimeRule timeRule)
        {
            // Wrapping both ticks values as `TimeSpan`s lets their difference give the elapsed
            // time.
            TimeSpan start = new TimeSpan(beginTime.Ticks);

            TimeSpan end = new TimeSpan(endTime.Ticks);

            TimeSpan span = end.Subtract(start).Duration();

            // Seconds are dropped. With a cycle of 30, a count time of 10 and 75 minutes: 2
            // cycles, leftover 15 ≥ 10, so 3 × UnitMoney.
            int hours = span.Days * 24 + span.Hours;
            int minutes = span.Minutes + hours * 60;
            int cycles = minutes / timeRule.TimeUnit;
            // The test uses >=, so with a cycle of 30 and a count time of 10, 70 minutes gives 3
            // cycles but 69 minutes gives 2. An `OverTime` of 0 adds a cycle even on exact
            // multiples.
            if ((minutes % timeRule.TimeUnit) >= timeRule.OverTime)
            {
                cycles++;
            }
            return cycles * timeRule.UnitMoney;
        }
        #endregion
        #region 清空会员信息
        /// <summary>
        /// 清空会员信息
        /// </summary>
        private void ClearCurrentMemberInfo()
        {
            // Setting `m_modelMemberCardInfo` to null means the next start needs a fresh member
            // lookup or walk-in mode.
            this.searchMemberControl.Text = "";
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Focus();
            m_modelMemberCardInfo = null;
            this.label_MemLevel.Text = "";
            this.label_money.Text = "";
            this.label_point.Text = "";
            this.label_MemName.Text = "";
        }
        #endregion
        #region 退场按钮事件

        private void eventExpenseTimeHandler(bool isExpense)
        {
            this.ClearCurrentMemberInfo();
            // The order ID is parsed from column 0 of the first selected row, then the grid is
            // reloaded.
            new OrderTime().UpdateOrderState(int.Parse(this.dataGridView_List.SelectedRows[0].Cells[0].Value.ToString()));
            this.ShowTimeRuleList();
        }
        #endregion
    }
}
