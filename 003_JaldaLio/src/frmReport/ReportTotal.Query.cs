/*
 * Builds the summary report for one shop and one period when the query button is pressed. The
 * handler turns the shop drop-down and the chosen period into a filter string and passes it to
 * ContextAndReport.GetTotalReportData. It then reads four tables from the returned DataSet: member
 * counts, amounts keyed by a type code, orders keyed by OrderType and PayType, and rows that carry
 * pipe-separated MoneyInfo splits. Each figure is summed into a local total per section and
 * payment method, then written to the form's labels together with per-method and grand totals. The
 * filter and both period bounds live in the form fields striCondition, m_dateTimeStart and
 * m_dateTimeEnd, and each click rebuilds them.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using JaldaLio;
using ConvertType = ZENRARENControlLibrary.Common.ConvertEx;
using JaldaLio.frmMessage;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix;

namespace JaldaLio.frmReport
{

    /// <summary>
    /// 汇总表
    /// </summary>
    public partial class ReportTotal
    {

        #region 查询  *****************************************************************

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Query_Click( object sender, EventArgs e )
        {
            #region 当前店铺

            // striCondition is reset first so that a second click does not append terms to the
            // previous query's filter.
            striCondition = "";

            // Index -1 (nothing chosen) and index 0 both leave the shop filter out. Any other
            // index adds a MasterID test.
            if ( comboBox_Master.SelectedIndex != -1 && comboBox_Master.SelectedIndex != 0 )
            {
                // Items of comboBox_Master must be DictionaryEntry values, or this cast throws
                // InvalidCastException. Value is written into the filter without quotes, so it has
                // to render as a number.
                DictionaryEntry objType = (DictionaryEntry)comboBox_Master.SelectedItem;
                // striCondition was just reset, so this is always the first term and no " and "
                // goes in front of it.
                striCondition += ( ( striCondition == "" ) ? "" : " and " ) + " MasterID=" + objType.Value.ToString();
            }

            #endregion

            #region 查询时间

            // Each preset sets the start to midnight of its first day. It sets the end to 23:59:59
            // of its last day by adding 23 h, 59 min and 59 s to a midnight value, so the whole
            // last day falls inside the inclusive between range. If no radio button is checked,
            // both fields keep the values from the previous query.
            if ( radioButton_Today.Checked == true )
            {
                m_dateTimeStart = DateTime.Today;
                m_dateTimeEnd = DateTime.Today;
                m_dateTimeEnd = m_dateTimeEnd.AddHours( 23 );
                m_dateTimeEnd = m_dateTimeEnd.AddMinutes( 59 );
                m_dateTimeEnd = m_dateTimeEnd.AddSeconds( 59 );
            }
            else if ( radioButton_Yesterday.Checked == true )
            {
                // Both bounds fall on the day before today, from 00:00:00 to 23:59:59.
                m_dateTimeStart = DateTime.Today.AddDays( -1 );
                m_dateTimeEnd = DateTime.Today.AddDays( -1 );
                m_dateTimeEnd = m_dateTimeEnd.AddHours( 23 );
                m_dateTimeEnd = m_dateTimeEnd.AddMinutes( 59 );
                m_dateTimeEnd = m_dateTimeEnd.AddSeconds( 59 );
            }
            else if ( radioButton_Week.Checked == true )
            {
                // The range starts at midnight seven days back and runs to the end of today, which
                // covers eight calendar days. With today as day D, the start is D-7 00:00:00 and
                // the end is D 23:59:59.
                m_dateTimeStart = DateTime.Today.AddDays( -7 );
                m_dateTimeEnd = DateTime.Today;
                m_dateTimeEnd = m_dateTimeEnd.AddHours( 23 );
                m_dateTimeEnd = m_dateTimeEnd.AddMinutes( 59 );
                m_dateTimeEnd = m_dateTimeEnd.AddSeconds( 59 );
            }
            else if ( radioButton_Month.Checked == true )
            {
                // The range starts at midnight on the first day of the current month and ends at
                // the end of today.
                m_dateTimeStart = new DateTime( DateTime.Now.Year, DateTime.Now.Month, 1 );
                m_dateTimeEnd = DateTime.Today;
                m_dateTimeEnd = m_dateTimeEnd.AddHours( 23 );
                m_dateTimeEnd = m_dateTimeEnd.AddMinutes( 59 );
                m_dateTimeEnd = m_dateTimeEnd.AddSeconds( 59 );
            }
            else if ( radioButton_Days.Checked == true )
            {
                // This is the week case with 30 days: start D-30 00:00:00, end D 23:59:59, so 31
                // calendar days.
                m_dateTimeStart = DateTime.Today.AddDays( -30 );
                m_dateTimeEnd = DateTime.Today;
                m_dateTimeEnd = m_dateTimeEnd.AddHours( 23 );
                m_dateTimeEnd = m_dateTimeEnd.AddMinutes( 59 );
                m_dateTimeEnd = m_dateTimeEnd.AddSeconds( 59 );
            }
            else if ( radioButton_Custom.Checked == true )
            {
                //检查开始时间
                DateTime objDate = dateTimePicker_Start.Value;
                // The date comes from the picker and the time from the masked box. They are joined
                // as text and parsed with the current culture, so the picker's short-date text
                // must be a form TryParse accepts. For example, a picker date and "08:30:00" give
                // that day at 08:30.
                if ( !DateTime.TryParse( objDate.ToShortDateString() + " " + maskedTextBox_Start.Text, out m_dateTimeStart ) )
                {
                    // Returning here skips the query and every label update, so the form keeps
                    // showing the previous results. striCondition may already hold the MasterID
                    // term.
                    ZenrarenMessage.ShowWarning( "开始时间输入错误!" );
                    return;
                }

                //检查结束时间
                objDate = dateTimePicker_End.Value;
                // The end time is parsed the same way. Nothing here compares it with the start.
                if ( !DateTime.TryParse( objDate.ToShortDateString() + " " + maskedTextBox_End.Text, out m_dateTimeEnd ) )
                {
                    ZenrarenMessage.ShowWarning( "结束时间输入错误!" );
                    return;
                }
            }

            #endregion

            #region 查询条件

            // The quoted '-' and ':' in the format string are literals, so the current culture's
            // date and time separators cannot change them. Each bound renders as a four-digit
            // year, month, day and 24-hour time, wrapped in # as a date literal. The " and "
            // prefix is added only when a MasterID term came first.
            striCondition += ( ( striCondition == "" ) ? "" : " and " ) + string.Format( " CreateTime between #{0}# and #{1}# ", 
                m_dateTimeStart.ToString( "yyyy'-'MM'-'dd HH':'mm':'ss" ), 
                m_dateTimeEnd.ToString( "yyyy'-'MM'-'dd HH':'mm':'ss" ) );

            #endregion

            // These labels use the default DateTime.ToString, so their text follows the current
            // culture, unlike the fixed format used in the filter.
            lblTime.Text = m_dateTimeStart + "至" + m_dateTimeEnd;
            lblMaster.Text = comboBox_Master.Text;

            //查询
            DataSet objds = new ContextAndReport().GetTotalReportData( striCondition );

            #region 会员人数

            // Tables[0] through Tables[3] are all read below, so the returned DataSet must hold at
            // least four tables. The member count is MemNumber summed over every row of Tables[0].
            int dlecount = 0;
            foreach ( DataRow dr in objds.Tables[0].Rows )
            {
                dlecount += ConvertType.ToInt32( dr["MemNumber"].ToString() );
            }

            #endregion

            #region 入会

            // Of the five registration totals, only the cash one is filled, from type 0 rows. The
            // card, bank, WeChat and Alipay totals stay 0 and only reach labels and sums.
            decimal Lbl_RegisterCard = 0;//入会-信用卡
            decimal Lbl_RegisterCash = 0;//入会-现金
            decimal Lbl_RegisterBank = 0;//入会-储蓄卡
            decimal Lbl_RegisterWeChat = 0;//入会-微信
            decimal Lbl_RegisterAlipay = 0;//入会-支付宝
            // This total is a float, unlike the decimal totals, and it is filled only from
            // position 7 of operating-order PayInfo below.
            float MoLingMoney = 0;//魔灵宝石明细

            // In Tables[1], column index 1 holds the amount and "type" holds the code. Each code
            // is summed into one bucket: 0 membership, 1 cash top-up, 6 bank top-up, 8 WeChat
            // top-up, 10 Alipay top-up, 15 ZENRAREN top-up.
            DataRow[] rows = objds.Tables[1].Select( "type=0" );
            foreach ( DataRow dr in rows )
            {
                // dr[1] is read by position, so the amount must stay the second column of
                // Tables[1]. With no matching rows the total stays 0.
                Lbl_RegisterCash += ConvertType.ToDecimal( dr[1].ToString() );
            }

            #endregion

            #region 充值

            // Each top-up total first takes its type-coded rows from Tables[1], then adds the
            // MoneyInfo splits of type 12 rows in Tables[3]. The card top-up total comes only from
            // those splits.
            decimal Lbl_RechargeCard = 0;//充值-信用卡
            decimal Lbl_RechargeCash = 0;//充值-现金
            rows = objds.Tables[1].Select( "type=1" );
            foreach ( DataRow dr in rows )
            {
                Lbl_RechargeCash += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_RechargeBank = 0;//充值-储蓄卡
            rows = objds.Tables[1].Select( "type=6" );
            foreach ( DataRow dr in rows )
            {
                Lbl_RechargeBank += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_RechargeWeChat = 0;//充值-微信
            rows = objds.Tables[1].Select( "type=8" );
            foreach ( DataRow dr in rows )
            {
                Lbl_RechargeWeChat += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_RechargeAlipay = 0;//充值-支付宝
            rows = objds.Tables[1].Select( "type=10" );
            foreach ( DataRow dr in rows )
            {
                Lbl_RechargeAlipay += ConvertType.ToDecimal( dr[1].ToString() );
            }

            // MoneyInfo splits one payment into positions 0 card, 1 cash, 2 bank, 3 WeChat and 4
            // Alipay. Missing or empty positions add 0, so "5|10" adds 5 to card, 10 to cash and
            // nothing else.
            rows = objds.Tables[3].Select( "type=12" );
            foreach ( DataRow dr in rows )
            {
                string[] arr = dr["MoneyInfo"].ToString().Split( '|' );
                Lbl_RechargeCard += arr.Length > 0 && arr[0] != "" ? ConvertType.ToDecimal( arr[0].ToString() ) : 0;
                Lbl_RechargeCash += arr.Length > 1 && arr[1] != "" ? ConvertType.ToDecimal( arr[1].ToString() ) : 0;
                Lbl_RechargeBank += arr.Length > 2 && arr[2] != "" ? ConvertType.ToDecimal( arr[2].ToString() ) : 0;
                Lbl_RechargeWeChat += arr.Length > 3 && arr[3] != "" ? ConvertType.ToDecimal( arr[3].ToString() ) : 0;
                Lbl_RechargeAlipay += arr.Length > 4 && arr[4] != "" ? ConvertType.ToDecimal( arr[4].ToString() ) : 0;
            }

            decimal RechargeZenraren = 0;//充值TZX明细
            rows = objds.Tables[1].Select( "type=15" );
            foreach ( DataRow dr in rows )
            {
                RechargeZenraren += ConvertType.ToDecimal( dr[1].ToString() );
            }

            #endregion

            #region 消费

            // Sales codes in Tables[1] are 2 cash, 7 bank, 9 WeChat, 11 Alipay, 14 credit card and
            // 16 ZENRAREN.
            decimal Lbl_CountCash = 0;//消费-现金
            rows = objds.Tables[1].Select( "type=2" );
            foreach ( DataRow dr in rows )
            {
                Lbl_CountCash += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_CountBank = 0;//消费-储蓄卡
            rows = objds.Tables[1].Select( "type=7" );
            foreach ( DataRow dr in rows )
            {
                Lbl_CountBank += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_CountWeChat = 0;//消费-微信
            rows = objds.Tables[1].Select( "type=9" );
            foreach ( DataRow dr in rows )
            {
                Lbl_CountWeChat += ConvertType.ToDecimal( dr[1].ToString() );
            }

            decimal Lbl_CountAlipay = 0;//消费-支付宝
            rows = objds.Tables[1].Select( "type=11" );
            foreach ( DataRow dr in rows )
            {
                Lbl_CountAlipay += ConvertType.ToDecimal( dr[1].ToString() );
            }

            // Card sales come from type 14 rows first and then from the type 13 splits below.
            decimal Lbl_CountCard = 0;//消费-信用卡
            rows = objds.Tables[1].Select( "type=14" );
            foreach ( DataRow dr in rows )
            {
                Lbl_CountCard += ConvertType.ToDecimal( dr[1].ToString() );
            }

            // Type 13 rows in Tables[3] use the same MoneyInfo layout as the type 12 top-ups, but
            // add to the sales totals.
            rows = objds.Tables[3].Select( "type=13" );
            foreach ( DataRow dr in rows )
            {
                string[] arr = dr["MoneyInfo"].ToString().Split( '|' );
                Lbl_CountCard += arr.Length > 0 && arr[0] != "" ? ConvertType.ToDecimal( arr[0].ToString() ) : 0;
                Lbl_CountCash += arr.Length > 1 && arr[1] != "" ? ConvertType.ToDecimal( arr[1].ToString() ) : 0;
                Lbl_CountBank += arr.Length > 2 && arr[2] != "" ? ConvertType.ToDecimal( arr[2].ToString() ) : 0;
                Lbl_CountWeChat += arr.Length > 3 && arr[3] != "" ? ConvertType.ToDecimal( arr[3].ToString() ) : 0;
                Lbl_CountAlipay += arr.Length > 4 && arr[4] != "" ? ConvertType.ToDecimal( arr[4].ToString() ) : 0;
            }

            decimal CountZenraren = 0;//消费TZX明细
            rows = objds.Tables[1].Select( "type=16" );
            foreach ( DataRow dr in rows )
            {
                CountZenraren += ConvertType.ToDecimal( dr[1].ToString() );
            }

            #endregion

            #region 终端

            // Only the card terminal figure is ever filled. The cash, bank, WeChat and Alipay
            // figures stay 0.
            decimal Lbl_DebitCard = 0;//终端-信用卡
            decimal Lbl_DebitCash = 0;//终端-现金
            decimal Lbl_DebitBank = 0;//终端-储蓄卡
            decimal Lbl_DebitWeChat = 0;//终端-微信
            decimal Lbl_DebitAlipay = 0;//终端-支付宝

            rows = objds.Tables[1].Select( "type=3" );
            // The amount is taken only when exactly one type 3 row exists. Zero or several rows
            // leave Lbl_DebitCard at 0, and the rows are not summed.
            if ( rows.Length == 1 )
            {
                Lbl_DebitCard = ConvertType.ToDecimal( rows[0][1].ToString() );
            }

            #endregion

            #region 赠送 = 优惠

            decimal Lbl_PointCard = 0;//赠送-信用卡
            // Gift amounts come from Tables[2] rows with OrderType 8, split by PayType: 1 card, 2
            // cash, 3 bank, 6 WeChat and 7 Alipay. DiscountMoney is summed here, not PayInfo.
            // DataTable.Select ignores the spaces around "=", so both spellings of the filter
            // match alike.
            rows = objds.Tables[2].Select( "OrderType = 8 and PayType=1" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PointCard += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            decimal Lbl_PointCash = 0;//赠送-现金
            rows = objds.Tables[2].Select( "OrderType=8 and PayType=2" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PointCash += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            decimal Lbl_PointBank = 0;//赠送-储蓄卡
            rows = objds.Tables[2].Select( "OrderType = 8 and PayType=3" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PointBank += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            decimal Lbl_PointWeChat = 0;//赠送-微信
            rows = objds.Tables[2].Select( "OrderType=8 and PayType=6" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PointWeChat += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            decimal Lbl_PointAlipay = 0;//赠送-支付宝
            rows = objds.Tables[2].Select( "OrderType=8 and PayType=7" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PointAlipay += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            #endregion

            #region 经营订单

            decimal Lbl_GoodsCard = 0;//经营-信用卡
            decimal Lbl_GoodsCash = 0;//经营-现金
            decimal Lbl_GoodsBank = 0;//经营-储蓄卡
            decimal Lbl_GoodsWeChat = 0;//经营-微信
            decimal Lbl_GoodsAlipay = 0;//经营-支付宝
            decimal Lbl_GoodsCoupon = 0;//经营-券
            decimal GoodsZenraren = 0;//经营TZX明细

            // Operating orders are OrderType 0 or 10. PayType 10 and 11 rows are left out here;
            // the OrderType 0 rows with those pay types are summed below as arrears and empty
            // bills.
            rows = objds.Tables[2].Select( "(OrderType=0 or OrderType=10) and PayType<>11 and PayType<>10" );
            foreach ( DataRow dr in rows )
            {
                // PayInfo uses a different layout from MoneyInfo: 0 card, 1 cash, 2 bank, 3
                // coupon, 5 WeChat, 6 Alipay, 7 coin amount, 8 ZENRAREN. Position 4 is not read.
                // For example, "10|20|||||5" adds 10 to card, 20 to cash and 5 to WeChat.
                string[] arr = dr["PayInfo"].ToString().Split( '|' );
                Lbl_GoodsCard += arr.Length > 0 && arr[0] != "" ? ConvertType.ToDecimal( arr[0].ToString() ) : 0;
                Lbl_GoodsCash += arr.Length > 1 && arr[1] != "" ? ConvertType.ToDecimal( arr[1].ToString() ) : 0;
                Lbl_GoodsBank += arr.Length > 2 && arr[2] != "" ? ConvertType.ToDecimal( arr[2].ToString() ) : 0;
                Lbl_GoodsWeChat += arr.Length > 5 && arr[5] != "" ? ConvertType.ToDecimal( arr[5].ToString() ) : 0;
                Lbl_GoodsAlipay += arr.Length > 6 && arr[6] != "" ? ConvertType.ToDecimal( arr[6].ToString() ) : 0;
                Lbl_GoodsCoupon += arr.Length > 3 && arr[3] != "" ? ConvertType.ToDecimal( arr[3].ToString() ) : 0;
                // Position 7 goes through Convert.ToSingle, which parses with the current culture
                // and throws FormatException on text that is not a number.
                if ( arr.Length > 7 )
                {
                    MoLingMoney += arr[7] != "" ? Convert.ToSingle( arr[7].ToString() ) : 0f;
                }
                // Position 8 must be present and non-empty to count, so a short PayInfo such as
                // "10|20" adds nothing to the ZENRAREN total.
                GoodsZenraren += arr.Length > 8 && arr[8] != "" ? ConvertType.ToDecimal( arr[8].ToString() ) : 0;
            }

            decimal Lbl_PayLend = 0;//欠款
            // Only OrderType 0 is matched here, so a PayType 10 row with OrderType 10 is in
            // neither the operating totals nor this one.
            rows = objds.Tables[2].Select( "OrderType = 0 and PayType=10" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PayLend += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            decimal Lbl_PayEmptyBill = 0;//空单
            // Empty bills follow the same rule with PayType 11, summing DiscountMoney rather than
            // PayInfo.
            rows = objds.Tables[2].Select( "OrderType=0 and PayType=11" );
            foreach ( DataRow dr in rows )
            {
                Lbl_PayEmptyBill += ConvertType.ToDecimal( dr["DiscountMoney"].ToString() );
            }

            #endregion

            #region 快速订单 TZX明细 **************************************************************

            decimal Lbl_QuickCard = 0;//快速-信用卡
            decimal Lbl_QuickCash = 0;//快速-现金
            decimal Lbl_QuickBank = 0;//快速-储蓄卡
            decimal Lbl_QuickWeChat = 0;//快速-微信
            decimal Lbl_QuickAlipay = 0;//快速-支付宝
            decimal Lbl_QuickCoupon = 0;//快速-券
            decimal QuickZenraren = 0;//快速订单TZX明细

            // Quick orders are OrderType 3 or 9, with the same PayType exclusions and PayInfo
            // layout as operating orders. Position 7 is not read, so MoLingMoney counts operating
            // orders alone.
            rows = objds.Tables[2].Select( "(OrderType=3 or OrderType=9) and PayType<>11 and PayType<>10" );
            foreach ( DataRow dr in rows )
            {
                string[] arr = dr["PayInfo"].ToString().Split( '|' );
                Lbl_QuickCard += arr.Length > 0 && arr[0] != "" ? ConvertType.ToDecimal( arr[0].ToString() ) : 0;
                Lbl_QuickCash += arr.Length > 1 && arr[1] != "" ? ConvertType.ToDecimal( arr[1].ToString() ) : 0;
                Lbl_QuickBank += arr.Length > 2 && arr[2] != "" ? ConvertType.ToDecimal( arr[2].ToString() ) : 0;
                Lbl_QuickWeChat += arr.Length > 5 && arr[5] != "" ? ConvertType.ToDecimal( arr[5].ToString() ) : 0;
                Lbl_QuickAlipay += arr.Length > 6 && arr[6] != "" ? ConvertType.ToDecimal( arr[6].ToString() ) : 0;
                Lbl_QuickCoupon += arr.Length > 3 && arr[3] != "" ? ConvertType.ToDecimal( arr[3].ToString() ) : 0;
                QuickZenraren += arr.Length > 8 && arr[8] != "" ? ConvertType.ToDecimal( arr[8].ToString() ) : 0;
            }

            #endregion

            #region 总笔数

            int SumCount = 0;
            // The transaction count is the sum of TotalNumber over OrderType 1 rows, not the
            // number of rows.
            rows = objds.Tables[2].Select( "OrderType=1" );
            foreach ( DataRow dr in rows )
            {
                SumCount += ConvertType.ToInt32( dr["TotalNumber"].ToString() );
            }

            #endregion

            #region 退款

            decimal Lbl_BackCard = 0;//退款-信用卡
            decimal Lbl_BackCash = 0;//退款-现金
            decimal Lbl_BackBank = 0;//退款-储蓄卡
            decimal Lbl_BackWeChat = 0;//退款-微信
            decimal Lbl_BackAlipay = 0;//退款-支付宝
            decimal Lbl_BackCoupon = 0;//退款-券

            // Refunds take every OrderType 2 row regardless of PayType. They read the same PayInfo
            // positions as operating orders, except 7 and 8.
            rows = objds.Tables[2].Select( "OrderType=2" );
            foreach ( DataRow dr in rows )
            {
                string[] arr = dr["PayInfo"].ToString().Split( '|' );
                Lbl_BackCard += arr.Length > 0 && arr[0] != "" ? ConvertType.ToDecimal( arr[0].ToString() ) : 0;
                Lbl_BackCash += arr.Length > 1 && arr[1] != "" ? ConvertType.ToDecimal( arr[1].ToString() ) : 0;
                Lbl_BackBank += arr.Length > 2 && arr[2] != "" ? ConvertType.ToDecimal( arr[2].ToString() ) : 0;
                Lbl_BackWeChat += arr.Length > 5 && arr[5] != "" ? ConvertType.ToDecimal( arr[5].ToString() ) : 0;
                Lbl_BackAlipay += arr.Length > 6 && arr[6] != "" ? ConvertType.ToDecimal( arr[6].ToString() ) : 0;
                Lbl_BackCoupon += arr.Length > 3 && arr[3] != "" ? ConvertType.ToDecimal( arr[3].ToString() ) : 0;
            }

            #endregion

            #region 标签赋值

            // "#0.00" keeps at least one integer digit and rounds to two decimals without digit
            // grouping. So 0 shows as 0.00, 1234.5 as 1234.50, and a negative total shows with a
            // leading minus.
            lblMem_Number.Text = dlecount + "名";
            lbl_ml_money.Text = "￥" + MoLingMoney.ToString( "#0.00" );

            //入会
            lblRegister_Card.Text = "￥" + Lbl_RegisterCard.ToString( "#0.00" );
            lblRegister_Cash.Text = "￥" + Lbl_RegisterCash.ToString( "#0.00" );
            lblRegister_Bank.Text = "￥" + Lbl_RegisterBank.ToString( "#0.00" );
            lblRegister_WeChat.Text = "￥" + Lbl_RegisterWeChat.ToString( "#0.00" );
            lblRegister_Alipay.Text = "￥" + Lbl_RegisterAlipay.ToString( "#0.00" );
            // No ZENRAREN figure is computed for registration, terminal, gift or refund, so those
            // labels get a fixed zero.
            labelRegisterZenraren.Text = "￥0.00";

            //充值
            lblRecharge_Card.Text = "￥" + Lbl_RechargeCard.ToString( "#0.00" );
            lblRecharge_Cash.Text = "￥" + Lbl_RechargeCash.ToString( "#0.00" );
            lblRecharge_Bank.Text = "￥" + Lbl_RechargeBank.ToString( "#0.00" );
            lblRecharge_WeChat.Text = "￥" + Lbl_RechargeWeChat.ToString( "#0.00" );
            lblRecharge_Alipay.Text = "￥" + Lbl_RechargeAlipay.ToString( "#0.00" );
            // The ZENRAREN top-up figure comes only from type 15 rows and has no MoneyInfo split
            // added.
            labelRechargeZenraren.Text = "￥" + RechargeZenraren.ToString( "#0.00" );

            //消费
            lblCount_Card.Text = "￥" + Lbl_CountCard.ToString( "#0.00" );
            lblCount_Cash.Text = "￥" + Lbl_CountCash.ToString( "#0.00" );
            lblCount_Bank.Text = "￥" + Lbl_CountBank.ToString( "#0.00" );
            lblCount_WeChat.Text = "￥" + Lbl_CountWeChat.ToString( "#0.00" );
            lblCount_Alipay.Text = "￥" + Lbl_CountAlipay.ToString( "#0.00" );
            labelCountZenraren.Text = "￥" + CountZenraren.ToString( "#0.00" );

            //终端
            lblDebit_Card.Text = "￥" + Lbl_DebitCard.ToString( "#0.00" );
            lblDebit_Cash.Text = "￥" + Lbl_DebitCash.ToString( "#0.00" );
            lblDebit_Bank.Text = "￥" + Lbl_DebitBank.ToString( "#0.00" );
            lblDebit_WeChat.Text = "￥" + Lbl_DebitWeChat.ToString( "#0.00" );
            lblDebit_Alipay.Text = "￥" + Lbl_DebitAlipay.ToString( "#0.00" );
            labelDebitZenraren.Text = "￥0.00";

            //赠送 = 优惠
            lblPoint_Card.Text = "￥" + Lbl_PointCard.ToString( "#0.00" );
            lblPoint_Cash.Text = "￥" + Lbl_PointCash.ToString( "#0.00" );
            lblPoint_Bank.Text = "￥" + Lbl_PointBank.ToString( "#0.00" );
            lblPoint_WeChat.Text = "￥" + Lbl_PointWeChat.ToString( "#0.00" );
            lblPoint_Alipay.Text = "￥" + Lbl_PointAlipay.ToString( "#0.00" );
            labelPointZenraren.Text = "￥0.00";

            //合计
            lblSum_Card.Text = "￥" + ( Lbl_RegisterCard + Lbl_RechargeCard + Lbl_CountCard + Lbl_DebitCard + Lbl_PointCard ).ToString( "#0.00" );
            lblSum_Cash.Text = "￥" + ( Lbl_RegisterCash + Lbl_RechargeCash + Lbl_CountCash + Lbl_DebitCash + Lbl_PointCash ).ToString( "#0.00" );
            lblSum_Bank.Text = "￥" + ( Lbl_RegisterBank + Lbl_RechargeBank + Lbl_CountBank + Lbl_DebitBank + Lbl_PointBank ).ToString( "#0.00" );
            lblSum_WeChat.Text = "￥" + ( Lbl_RegisterWeChat + Lbl_RechargeWeChat + Lbl_CountWeChat + Lbl_DebitWeChat + Lbl_PointWeChat ).ToString( "#0.00" );
            lblSum_Alipay.Text = "￥" + ( Lbl_RegisterAlipay + Lbl_RechargeAlipay + Lbl_CountAlipay + Lbl_DebitAlipay + Lbl_PointAlipay ).ToString( "#0.00" );
            // Only the top-up and sales ZENRAREN figures are added here. The operating ZENRAREN
            // figures go into their own sum.
            labelSumZenraren.Text = "￥" + ( RechargeZenraren + CountZenraren ).ToString( "#0.00" );

            //经营订单
            lblGoods_Card.Text = "￥" + Lbl_GoodsCard.ToString( "#0.00" );
            lblGoods_Cash.Text = "￥" + Lbl_GoodsCash.ToString( "#0.00" );
            lblGoods_Bank.Text = "￥" + Lbl_GoodsBank.ToString( "#0.00" );
            lblGoods_WeChat.Text = "￥" + Lbl_GoodsWeChat.ToString( "#0.00" );
            lblGoods_Alipay.Text = "￥" + Lbl_GoodsAlipay.ToString( "#0.00" );
            lblGoods_Coupon.Text = "￥" + Lbl_GoodsCoupon.ToString( "#0.00" );
            labelGoodsZenraren.Text = "￥" + GoodsZenraren.ToString( "#0.00" );

            //快速
            lblQuick_Card.Text = "￥" + Lbl_QuickCard.ToString( "#0.00" );
            lblQuick_Cash.Text = "￥" + Lbl_QuickCash.ToString( "#0.00" );
            lblQuick_Bank.Text = "￥" + Lbl_QuickBank.ToString( "#0.00" );
            lblQuick_WeChat.Text = "￥" + Lbl_QuickWeChat.ToString( "#0.00" );
            lblQuick_Alipay.Text = "￥" + Lbl_QuickAlipay.ToString( "#0.00" );
            lblQuick_Coupon.Text = "￥" + Lbl_QuickCoupon.ToString( "#0.00" );
            labelQuickZenraren.Text = "￥" + QuickZenraren.ToString( "#0.00" );

            //退款
            lblBack_Card.Text = "￥" + Lbl_BackCard.ToString( "#0.00" );
            lblBack_Cash.Text = "￥" + Lbl_BackCash.ToString( "#0.00" );
            lblBack_Bank.Text = "￥" + Lbl_BackBank.ToString( "#0.00" );
            lblBack_WeChat.Text = "￥" + Lbl_BackWeChat.ToString( "#0.00" );
            lblBack_Alipay.Text = "￥" + Lbl_BackAlipay.ToString( "#0.00" );
            lblBack_Coupon.Text = "￥" + Lbl_BackCoupon.ToString( "#0.00" );
            labelBackZenraren.Text = "￥0.00";

            //经营合计
            lblSumPay_Card.Text = "￥" + ( Lbl_GoodsCard + Lbl_QuickCard - Lbl_BackCard ).ToString( "#0.00" );
            lblSumPay_Cash.Text = "￥" + ( Lbl_GoodsCash + Lbl_QuickCash - Lbl_BackCash ).ToString( "#0.00" );
            lblSumPay_Bank.Text = "￥" + ( Lbl_GoodsBank + Lbl_QuickBank - Lbl_BackBank ).ToString( "#0.00" );
            lblSumPay_WeChat.Text = "￥" + ( Lbl_GoodsWeChat + Lbl_QuickWeChat - Lbl_BackWeChat ).ToString( "#0.00" );
            lblSumPay_Alipay.Text = "￥" + ( Lbl_GoodsAlipay + Lbl_QuickAlipay - Lbl_BackAlipay ).ToString( "#0.00" );
            lblSumPay_Coupon.Text = "￥" + ( Lbl_GoodsCoupon + Lbl_QuickCoupon - Lbl_BackCoupon ).ToString( "#0.00" );
            // No refund ZENRAREN is tracked, so this adds the two ZENRAREN figures only.
            labelPaySumZenraren.Text = "￥" + ( QuickZenraren + GoodsZenraren ).ToString( "#0.00" );

            //欠款、空单
            lblPay_Lend.Text = "￥" + Lbl_PayLend.ToString( "#0.00" );
            lblPay_EmptyBill.Text = "￥" + Lbl_PayEmptyBill.ToString( "#0.00" );
            // The count is shown as a plain integer with no currency sign.
            lblSum_Count.Text = SumCount.ToString();

            //总计
            lblTotal_Cash.Text = "￥" + ( Lbl_RegisterCash + Lbl_RechargeCash + Lbl_CountCash + Lbl_GoodsCash + Lbl_QuickCash - Lbl_PointCash - Lbl_BackCash ).ToString( "#0.00" );
            // The bank, WeChat and Alipay grand totals follow the same pattern, without a
            // registration term.
            lblTotal_Bank.Text = "￥" + ( Lbl_RechargeBank + Lbl_CountBank + Lbl_GoodsBank + Lbl_QuickBank - Lbl_PointBank - Lbl_BackBank ).ToString( "#0.00" );
            lblTotal_WeChat.Text = "￥" + ( Lbl_RechargeWeChat + Lbl_CountWeChat + Lbl_GoodsWeChat + Lbl_QuickWeChat - Lbl_PointWeChat - Lbl_BackWeChat ).ToString( "#0.00" );
            lblTotal_Alipay.Text = "￥" + ( Lbl_RechargeAlipay + Lbl_CountAlipay + Lbl_GoodsAlipay + Lbl_QuickAlipay - Lbl_PointAlipay - Lbl_BackAlipay ).ToString( "#0.00" );
            // The card grand total takes only the operating, quick and refund card figures. The
            // top-up and sales card amounts appear in lblSum_Card but not here.
            lblTotal_Card.Text = "￥" + ( Lbl_GoodsCard + Lbl_QuickCard - Lbl_BackCard ).ToString( "#0.00" );
            // Adds all four ZENRAREN figures.
            labelSumZenrarenMoney.Text = "￥" + ( RechargeZenraren + CountZenraren + QuickZenraren + GoodsZenraren ).ToString( "#0.00" );

            #endregion
        }

        #endregion
    }
}
