/*
 * Loads a member card's top-up history into dataGridView_His and validates and starts a new
 * top-up. CurrentRecType picks the layout: 1 lists money top-ups, any other value lists count
 * top-ups, each filtered by its own set of Type codes. Saving runs four checks in order: a member
 * is selected, the card state is Normal, the inputs pass checkMemberValid, and the day's limits
 * pass checkMemberPaymentLimt. It then opens a modal RechargePayType dialog whose confirmation
 * goes to RechargePayResultEvent.
 */
#region
using System;
using System.Data;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.DEncrypt;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.TextBoxEx;

#endregion

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        /// <summary>
        /// 加载充值历史列表
        /// </summary>
        private void loadPaymentHistoryList()
        {
            DataGridViewTextBoxColumn index, money, giveMoney, type, person, date;
            string where;
            DataTable dt;

            // Rows are cleared first so that repeated loads replace the list rather than append to
            // it.
            dataGridView_His.Rows.Clear();

            if (CurrentRecType == 1)
            {
                // Columns are added only while the grid has none, so they are built on the first
                // load into an empty grid and later calls only refill the rows.
                if (dataGridView_His.Columns.Count == 0)
                {
                    // The hidden first column holds the record ID. Rows.Add fills cells by
                    // position, so the Columns.Add order below must match the value order in
                    // Rows.Add.
                    index = new DataGridViewTextBoxColumn();
                    index.Visible = false;

                    money = new DataGridViewTextBoxColumn();
                    money.Name = "充值金额";
                    money.Width = 90;

                    giveMoney = new DataGridViewTextBoxColumn();
                    giveMoney.Name = "赠送金额";
                    giveMoney.Width = 90;

                    type = new DataGridViewTextBoxColumn();
                    type.Name = "支付方式";
                    type.Width = 90;

                    person = new DataGridViewTextBoxColumn();
                    person.Name = "操作员";
                    person.Width = 90;

                    date = new DataGridViewTextBoxColumn();
                    date.Name = "操作时间";
                    date.Width = 160;

                    dataGridView_His.Columns.Add(index);
                    dataGridView_His.Columns.Add(money);
                    dataGridView_His.Columns.Add(giveMoney);
                    dataGridView_His.Columns.Add(type);
                    dataGridView_His.Columns.Add(person);
                    dataGridView_His.Columns.Add(date);
                }

                // With no card loaded the grid keeps its columns but gets no rows.
                if (m_modelMemberCardInfo == null)
                    return;
                where = "(Type=1 or Type=6 or Type=8 or Type=10 or Type=12  or Type=15) and CardID='" +
                        m_modelMemberCardInfo.CardID.Replace("'", "''") + "'";
                // Money top-ups are Type codes 1, 6, 8, 10, 12 and 15 on this card. Single quotes
                // in CardID are doubled so the SQL literal stays closed, e.g. A'1 becomes 'A''1'.
                dt = new Recharge().GetList(where).Tables[0];

                foreach (DataRow dr in dt.Rows)
                {
                    // A blank GiveMoney is set to "0.00" in the local table so the cell shows
                    // 0.00.
                    if (dr["GiveMoney"].ToString() == "")
                    {
                        dr["GiveMoney"] = "0.00";
                    }
                    // The type text is looked up by the Type value's string form, e.g. 6 becomes
                    // the key "6".
                    dataGridView_His.Rows.Add
                        (
                            dr["ID"].ToString(),
                            DataConvert.CDecimal(dr["Money"].ToString()).ToString("0.00"),
                            DataConvert.CDecimal(dr["GiveMoney"].ToString()).ToString("0.00"),
                            PaymentType.dictionaryHyRechargeType[dr["Type"].ToString()],
                            dr["MasterName"].ToString(),
                            dr["CreateTime"].ToString()
                        );
                }
            }
            else
            {
                // The count layout has seven columns: hidden ID, amount, pay type, item name,
                // count, operator and time.
                if (dataGridView_His.Columns.Count == 0)
                {
                    index = new DataGridViewTextBoxColumn();
                    index.Visible = false;

                    money = new DataGridViewTextBoxColumn();
                    money.Name = "支付金额";
                    money.Width = 100;

                    type = new DataGridViewTextBoxColumn();
                    type.Name = "支付方式";
                    type.Width = 100;

                    var itemName = new DataGridViewTextBoxColumn();
                    itemName.Name = "商品名称";
                    itemName.Width = 100;

                    var itemCount = new DataGridViewTextBoxColumn();
                    itemCount.Name = "数量";
                    itemCount.Width = 60;

                    person = new DataGridViewTextBoxColumn();
                    person.Name = "操作员";
                    person.Width = 100;

                    date = new DataGridViewTextBoxColumn();
                    date.Name = "操作时间";
                    date.Width = 145;

                    dataGridView_His.Columns.Add(index);
                    dataGridView_His.Columns.Add(money);
                    dataGridView_His.Columns.Add(type);
                    dataGridView_His.Columns.Add(itemName);
                    dataGridView_His.Columns.Add(itemCount);
                    dataGridView_His.Columns.Add(person);
                    dataGridView_His.Columns.Add(date);
                }

                if (m_modelMemberCardInfo == null)
                    return;
                where = "(Type=2 or Type=7 or Type=9 or Type=11 or Type=13 or Type=14 or Type=16) and CardID='" +
                        m_modelMemberCardInfo.CardID.Replace("'", "''") + "'";
                // Count top-ups are Type codes 2, 7, 9, 11, 13, 14 and 16 on this card.
                dt = new Recharge().GetList(where).Tables[0];

                foreach (DataRow dr in dt.Rows)
                {
                    // CountInfo is split on '|'. Field 3 fills the item name and field 2 the
                    // count, so "a|b|5|Wash" shows Wash and 5. Missing fields give empty cells.
                    string[] countInfoFields = dr["CountInfo"].ToString().Split('|');
                    dataGridView_His.Rows.Add
                    (
                        dr["ID"].ToString(),
                        DataConvert.CDecimal(dr["Money"].ToString()).ToString("0.00"),
                        PaymentType.dictionaryHyRechargeType[dr["Type"].ToString()],
                        countInfoFields.Length > 3 ? countInfoFields[3] : "",
                        countInfoFields.Length > 2 ? countInfoFields[2] : "",
                        dr["MasterName"].ToString(),
                        dr["CreateTime"].ToString()
                    );
                }
            }
        }

        /// <summary>
        /// 检查会员与充值输入
        /// </summary>
        /// <returns></returns>
        private bool checkMemberValid()
        {
            // No member counts as selected while the ID label is empty or still holds its default
            // text "label_ID", or while the card label is empty.
            if (label_ID.Text == "" || label_ID.Text == "label_ID" || label_CardID.Text == "")
            {
                MessageBox.Show("充值/充次请先选择会员.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                searchMemberControl.Focus();
                return false;
            }
            // The total comes from label_AllMoney with the ￥ sign removed. A zero total blocks the
            // top-up.
            if (DataConvert.CDecimal(label_AllMoney.Text.Replace("￥", "")) == 0)
            {
                MessageBox.Show("请输入充值金额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_Money.Focus();
                return false;
            }
            if (ZENRARENConfig.Order_AllowStaffMoney)
            {
                // When staff commission is enabled, picking any staff entry other than index 0
                // needs a commission above zero. For example, entry 2 with 0 entered is refused.
                if (cbx_StaffList.SelectedIndex != 0 && DataConvert.CDecimal(txtRateMoney.Text) <= 0)
                {
                    MessageBox.Show("请输入员工提成金额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRateMoney.Focus();
                    return false;
                }
            }

            return true;
        }

        // The day's new totals from the last limit check, written when that top-up is paid.
        private string m_pendingRecInfo;

        /// <summary>
        /// Checks the daily top-up limits and, when they pass, keeps the new totals, which a paid
        /// top-up then records. The setting holds a DES-encrypted "yyyy-MM-dd|money|count" string.
        /// </summary>
        private bool checkMemberPaymentLimt()
        {
            INIFile Ini;
            string iniFileInfo;
            bool isOverLimit;
            decimal allMoney;
            int allCount;
            decimal currentMoney;
            string newRecInfo;

            Ini = new INIFile();
            // The totals are read from key RecInfo in section config of the INI file.
            iniFileInfo = Ini.IniReadValue("config", "RecInfo");
            isOverLimit = false;
            allMoney = 0;
            allCount = 0;
            // The amount counted against the limit is the paid money plus the textBox_GiveMoney amount,
            // with the ￥ sign stripped from both.
            currentMoney = DataConvert.CDecimal(textBox_Money.Text.Replace("￥", "")) +
                           DataConvert.CDecimal(textBox_GiveMoney.Text.Replace("￥", ""));

            // An empty setting means nothing is recorded yet. Totals start at zero.
            if (iniFileInfo != string.Empty)
            {
                try
                {
                    // If decryption throws, a message is shown and the top-up is refused.
                    iniFileInfo = DESEncrypt.Decrypt(iniFileInfo);
                }
                catch
                {
                    MessageBox.Show("读取充值限额配置文件失败,格式解析错误.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // The decrypted fields are the date, the money total and the count, in that order.
                object[] arr = iniFileInfo.Split('|');
                DateTime savedDate = Convert.ToDateTime(arr[0]);
                allMoney = DataConvert.CDecimal(arr[1]);
                allCount = int.Parse(arr[2].ToString());

                // Totals saved on another day are reset, so the limits apply per calendar day. A
                // saved entry of 500 and 3 from yesterday counts as 0 and 0.
                if (savedDate != DateTime.Today)
                {
                    allCount = 0;
                    allMoney = 0;
                }
            }

            // A limit of 0 turns that check off. The comparison is strict: with a limit of 1000
            // and 800 already today, 300 more is refused, but 200 reaches exactly 1000 and passes.
            // The count check runs only when the money check passes.
            if (ZENRARENConfig.Member_RechargeLimit != 0 &&
                (allMoney + currentMoney) > ZENRARENConfig.Member_RechargeLimit)
            {
                MessageBox.Show("对不起,今日充值金额已达最大限额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOverLimit = true;
            }
            else if (ZENRARENConfig.Member_RechargeCountLimit != 0 &&
                     allCount + 1 > ZENRARENConfig.Member_RechargeCountLimit)
            {
                MessageBox.Show("对不起,今日充值次数已达最大限额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOverLimit = true;
            }


            if (isOverLimit)
            {
                return false;
            }


            // Today's date is written with the totals including this top-up. For example, 800 plus
            // 200 on a count of 3 gives date|1000.00|4.
            newRecInfo = DateTime.Now.ToString("yyyy-MM-dd") + "|" +
                         (allMoney + currentMoney).ToString("0.00") + "|" + (allCount + 1);
            // The new totals are kept encrypted in the same form the INI read expects. Nothing is
            // written to the INI here.
            m_pendingRecInfo = DESEncrypt.Encrypt(newRecInfo);

            return true;
        }

        /// <summary>
        /// Validates the member and amounts, then opens the payment dialog. This method does not
        /// store the top-up.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            //检查是否选择会员
            if (label_ID.Text == "" || label_ID.Text == "label_ID" || label_CardID.Text == "")
            {
                MessageBox.Show("请先选择会员.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                searchMemberControl.Focus();
                return;
            }

            //检查会员状态
            ModelMemCard ModelMC = (ModelMemCard)new MemCard().GetModel(label_CardID.Text);
            // Locked is shown as 锁定, and any other state that is not Normal is shown as 挂失.
            if (ModelMC.State != CardState.Normal)
            {
                string strState = ModelMC.State == CardState.Locked ? "锁定" : "挂失";
                MessageBox.Show("当前会员状态为:" + strState + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }

            if (checkMemberValid() == false)
                return;

            // This runs after every other check because it works out the new daily totals, which
            // only a paid top-up records.
            if (checkMemberPaymentLimt() == false)
                return;

            decimal m_Money, m_GiveMoney;
            // These are the same two amounts the limit check added into currentMoney.
            m_Money = DataConvert.CDecimal(textBox_Money.Text.Replace("￥", ""));
            m_GiveMoney = DataConvert.CDecimal(textBox_GiveMoney.Text.Replace("￥", ""));

            // The dialog gets the combined total, the paid money, the given money and the value 1.
            var pay = new RechargePayType(
                    m_Money + m_GiveMoney
                    , m_Money
                    , m_GiveMoney
                    , 1);
            // The handler is attached before ShowDialog so the confirmation raised while the
            // dialog is open reaches RechargePayResultEvent.
            pay.PayConfirm += RechargePayResultEvent;

            // The dialog is modal and owned by this form, so the click handler waits until the
            // dialog closes.
            pay.ShowDialog(this);
        }
    }
}
