/*
 * Handles the settlement side of the consumption form: it prints an order receipt through
 * FastReport, starts checkout with an optional member password step, shows the selected member's
 * card data and records per-line staff commissions. Every route to a member (the search control,
 * the IC card reader or a hotkey) ends in setMemberInfo. That method stores CurrentMemCardInfo and
 * refreshes area discounts and goods. Each of the three staff combo boxes feeds
 * GiveEmployeesCommissionOnGoods, which keys its results in orderStaffMoneyInfoDic by grid row and
 * staff slot. The F2 and F3 hotkeys are registered each time the form is activated and are
 * dispatched in ProcessHotkey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Threading;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeAccount : KeyShortcutForm
    {
        #region 打印小票

        /// <summary>
        /// Loads the order's goods lines joined with the order header, fills the report parameters
        /// from the order log and the member card, and prints only when at least one line is found.
        /// A null memInfo prints 0 for balance and points. Any exception is logged and swallowed,
        /// so callers get no signal that printing failed.
        /// </summary>
        public void OrderPrint_Three(JaldaLio.CysaLix.Model.ModelOrderLog orderlog, JaldaLio.CysaLix.Model.ModelMemCard memInfo)
        {
            try
            {

                FastReport.Report report = new FastReport.Report();
                // Single quotes in the order code are doubled before being spliced into the SQL. A
                // null code becomes an empty string, which matches no order, so nothing is
                // printed.
                DataSet dataSet = new JaldaLio.CysaLix.BLL.OrderDetail().GetListCollect("SELECT hy_dd_sp_t.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,hy_dd_t.Remark,hy_dd_t.CreateTime,MasterName,hy_dd_t.OrderCode,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CardID,hy_dd_t.MemName from hy_dd_t  left join hy_dd_sp_t on hy_dd_t.orderCode=hy_dd_sp_t.orderCode where  hy_dd_sp_t.orderCode='" + (orderlog.OrderCode ?? "").Replace("'", "''") + "' ");
                // Renamed so the name matches both the RegisterData call and the Rows lookup
                // below.
                dataSet.Tables[0].TableName = "Table";
                report.RegisterData(dataSet, "Table");
                if (memInfo != null)
                {
                    report.SetParameterValue("MemMoney", memInfo.Money);
                }
                else
                {
                    report.SetParameterValue("MemMoney", "0");
                }
                // Only an empty remark is replaced by the placeholder; a null remark is passed
                // through unchanged.
                report.SetParameterValue("Remark", (orderlog.Remark == "") ? "无" : orderlog.Remark);
                report.SetParameterValue("PrintTitle", JaldaLio.Modules.ZENRARENConfig.Print_Title);
                if (memInfo != null)
                {
                    report.SetParameterValue("MemPoint", memInfo.Point);
                }
                else
                {
                    report.SetParameterValue("MemPoint", "0");
                }
                report.SetParameterValue("PrintFoot", JaldaLio.Modules.ZENRARENConfig.Print_FootNote);

                if (dataSet != null && dataSet.Tables["Table"].Rows.Count > 0)
                {
                    report.Print();
                }
            }
            catch (System.Exception)
            {
                JaldaLio.Common.ErrorLog.Add("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
            }
        }
        #endregion

        private void btnSettle_Click(object sender, EventArgs e)
        {
            // Settlement is blocked while m_nSettleCount is nonzero. Otherwise checkout runs at
            // once when member passwords are disabled or there is no real member (null or card
            // "0"). Only a real member with passwords enabled must pass the PasswordConfirm
            // dialog, whose eventEnter calls checkoutForm.
            if (m_nSettleCount == 0)
            {
                JaldaLio.FormsMember.PasswordConfirm password = new JaldaLio.FormsMember.PasswordConfirm();
                password.CurrentMember = CurrentMemCardInfo;
                password.eventEnter += new JaldaLio.FormsMember.EnterHandler(checkoutForm);
                if (JaldaLio.Modules.ZENRARENConfig.Member_EnablePassword == false)
                {
                    this.checkoutForm(true);
                    return;
                }
                if (CurrentMemCardInfo == null || CurrentMemCardInfo.CardID == "0")
                {
                    this.checkoutForm(true);
                    return;
                }

                password.ShowDialog();
                return;
            }
            MessageBox.Show("场地租赁费没有计算完毕 请稍候", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// A null card is ignored and the previous member stays current. Card "0" is a walk-in: it
        /// gets fixed labels and returns before the area discount recalculation and goods reload,
        /// so those keep whatever state they had before.
        /// </summary>
        private void setMemberInfo(JaldaLio.CysaLix.Model.ModelMemCard modelMemCard)
        {
            if (modelMemCard == null)
            {
                return;
            }
            CurrentMemCardInfo = modelMemCard;
            if (CurrentMemCardInfo.CardID == "0")
            {
                this.lblMemName.Text = "散客消费";
                this.lblMemPoint.Text = "0";
                this.lblMemLevel.Text = "不打折";
                this.lblMemMoney.Text = JaldaLio.Common.StringConstant.moneyFormat2;
                return;
            }
            this.lblMemName.Text = modelMemCard.Name;
            new JaldaLio.CysaLix.BLL.MemCard().BindMemLevel(CurrentMemCardInfo);
            // A missing level is treated as factor 1. The label shows the factor times ten, so
            // 0.85 gives "8.50" inside the brackets, while a factor of exactly 1 shows the
            // no-discount text instead.
            decimal discount = CurrentMemCardInfo.CardLevel == null ? decimal.One : CurrentMemCardInfo.CardLevel.Percent;
            this.lblMemLevel.Text = (CurrentMemCardInfo.CardLevel == null ? "" : CurrentMemCardInfo.CardLevel.LevelName) + "(" + (discount == 1 ? "不打" : (discount * 10).ToString()) + "折)";
            this.lblMemMoney.Text = modelMemCard.Money.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
            this.lblMemPoint.Text = modelMemCard.Point.ToString();

            // Both calls run only for a real member card, after its level has been bound.
            recalculateTheDiscountAmountOfArea();
            loadGoodsOfArea();
        }

        /// <summary>
        /// Custom accessors update orderSuccessHandler without a lock. Each pass combines or
        /// removes against a snapshot, and CompareExchange stores the result only if the field
        /// still holds that snapshot. If another thread changed the field in between, the loop
        /// retries with the newer value, so no concurrent subscription is lost.
        /// </summary>
        public event orderSuccessHander orderSuccessEvent
        {
            add
            {
                orderSuccessHander current = orderSuccessHandler;
                orderSuccessHander previous;
                do
                {
                    previous = current;
                    orderSuccessHander combined = (orderSuccessHander)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<orderSuccessHander>(ref orderSuccessHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                orderSuccessHander current = orderSuccessHandler;
                orderSuccessHander previous;
                do
                {
                    previous = current;
                    orderSuccessHander reduced = (orderSuccessHander)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<orderSuccessHander>(ref orderSuccessHandler, reduced, previous);
                }
                while (current != previous);
            }
        }

        private void searchMemberControl_EventMemberSelected(JaldaLio.CysaLix.Model.ModelMemCard selectedMemInfo)
        {
            setMemberInfo(selectedMemInfo);
        }
        #region  员工报金计算买单系统
        /// <summary>
        /// 一号员工选择员工职位等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxStaff1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each slot passes its own number, so up to three staff commissions can be held per
            // grid row.
            GiveEmployeesCommissionOnGoods(cbxStaff1, 1);
        }
        /// <summary>
        /// 二号员工选择员工职位等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxStaff2_SelectedIndexChanged(object sender, EventArgs e)
        {
            GiveEmployeesCommissionOnGoods(cbxStaff2, 2);
        }
        /// <summary>
        /// 三号员工选择员工职位等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxStaff3_SelectedIndexChanged(object sender, EventArgs e)
        {
            GiveEmployeesCommissionOnGoods(cbxStaff3, 3);
        }
        /// <summary>
        /// 员工报金计算业绩
        /// </summary>
        /// <param name="comboBoxStaffName">员工下拉框</param>
        /// <param name="nStaffNo">一号员工二号员工三号员工标志1，2，3</param>
        private void GiveEmployeesCommissionOnGoods(ComboBox comboBoxStaffName, int nStaffNo)
        {
            DataGridViewRow dataGridViewRow;
            JaldaLio.CysaLix.Model.ModelOrderDetail orderDetail;
            decimal MoneyType;//提成比例或金额
            decimal MoneyStaff;//员工提成金额
            DataRow[] cDataRows;//保存查询出来的员工及职位数据
            string strSrcID; //员工编号
            string strStaffName; //员工名称
            string staffClass;//员工等级
            decimal goodsPrice;

            string orderRowKey = null;/*表格行的RowKey*/
            JaldaLio.CysaLix.Model.ModelGoods goods;
            //员工报金提成类型
            int moneyId;
            int selectedItem;

            // With staff commissions turned off in config, all recorded entries are discarded, not
            // only this slot's.
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney == false)
            {
                orderStaffMoneyInfoDic.Clear();
                return;
            }
            // Without a member card the three combos go back to their first entry.
            // SelectedIndexChanged fires only when the index actually changes, so any re-entry
            // lands here again and stops.
            if (m_modelMemberCardInfo == null)
            {
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex = 0;
                return;
            }
            if (dataGridView_List.RowCount <= 0)
            {
                return;

            }

            // Only the first grid row is credited, whichever row is selected.
            dataGridViewRow = dataGridView_List.Rows[0];

            orderDetail = null;
            if (dataGridViewRow.Tag is JaldaLio.CysaLix.Model.ModelOrderDetail)
            {
                orderDetail = (JaldaLio.CysaLix.Model.ModelOrderDetail)dataGridViewRow.Tag;
            }
            if (orderDetail == null)
            {
                return;
            }

            // The key joins the row's Column_Guid and the slot, e.g. "abc-2" for slot 2, so each
            // staff slot of a row holds at most one entry.
            orderRowKey = dataGridViewRow.Cells["Column_Guid"].Value.ToString() + "-" + nStaffNo;

            // Combo items must be DictionaryEntry values with the staff name as Key and the staff
            // id as Value; any other item type makes this cast throw.
            DictionaryEntry staffItem = (DictionaryEntry)comboBoxStaffName.SelectedItem;
            strSrcID = staffItem.Value.ToString();
            strStaffName = staffItem.Key.ToString();

            // An empty id clears the slot: its entry is removed, but only while
            // m_CurrentOrderDetail is set.
            if (string.IsNullOrEmpty(strSrcID))
            {
                if (m_CurrentOrderDetail != null && orderStaffMoneyInfoDic.ContainsKey(orderRowKey))
                {
                    orderStaffMoneyInfoDic.Remove(orderRowKey);
                }
                return;
            }

            cDataRows = null;
            // staffClass is spliced into the filter as is. If no grade row matches, the method
            // returns and leaves any earlier entry for this slot in place.
            staffClass = SerachStaffClass(strSrcID);
            if (!string.IsNullOrEmpty(staffClass))
            {
                cDataRows = dataTableStaffClass.Select(" Id=" + staffClass + " ");
            }
            if (cDataRows == null || cDataRows.Length == 0)
            {
                return;
            }

            // The commission starts at 0, so an unrecognised money type still records an entry,
            // with zero commission, instead of skipping.
            MoneyStaff = 0;
            goodsPrice = orderDetail.Price;
            moneyId = 0;
            MoneyType = 0;

            //按员工职位等级计算
            if (JaldaLio.Modules.ZENRARENConfig.StaffMoneyType == 1)
            {
                moneyId = Convert.ToInt32(cDataRows[0]["MoneyType"].ToString());
                MoneyType = Convert.ToDecimal(cDataRows[0]["MoneyLimit"].ToString());

                if (moneyId == 1)
                {
                    // Under grade-based commission, money type 1 multiplies the grade's MoneyLimit
                    // by Number and type 2 by the unit price. Item-based commission below
                    // uses the opposite mapping, so the two branches must not be merged.
                    MoneyStaff = MoneyType * orderDetail.Number;
                }
                else if (moneyId == 2)
                {
                    MoneyStaff = MoneyType * goodsPrice;
                }
            }
            else
            {
                //获取商品基本信息
                goods = new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(dataGridViewRow.Cells[1].Value.ToString()));
                // Goods are looked up by the id in the row's second cell; a null result leaves
                // moneyId at 0.
                if (goods != null)
                {
                    moneyId = goods.MoneyType;
                    MoneyType = goods.MoneyLimit;
                }

                if (moneyId == 1)
                {
                    // Item-based: type 1 is rate times price, e.g. 0.1 * 80 = 8; type 2 is amount
                    // times Number. Any other type, or a goods lookup that returns null,
                    // leaves the commission at 0.
                    MoneyStaff = MoneyType * goodsPrice;
                }
                else if (moneyId == 2)
                {
                    MoneyStaff = MoneyType * orderDetail.Number;
                }
            }

            selectedItem = orderDetail.ID;
            // The entry records the detail id, slot, staff id and name, grade id and name, money
            // type, rate or amount, and the computed commission. Convert.ToInt32 requires the
            // staff id and grade id to be numeric strings.
            JaldaLio.FormsMember.TempOrderStaffMoneyInfo staffMoneyInfo = new JaldaLio.FormsMember.TempOrderStaffMoneyInfo(selectedItem.ToString(), nStaffNo, Convert.ToInt32(strSrcID), strStaffName, Convert.ToInt32(staffClass), cDataRows[0]["ClassName"].ToString(), moneyId, MoneyType, MoneyStaff);

            // Remove then Add replaces the slot's previous entry; Add alone would throw on a
            // duplicate key.
            if (orderStaffMoneyInfoDic.ContainsKey(orderRowKey))
            {
                orderStaffMoneyInfoDic.Remove(orderRowKey);
             
            }
            orderStaffMoneyInfoDic.Add(orderRowKey, staffMoneyInfo);
        }
        /// <summary>
        /// Returns the class id of the first staff row whose pk matches. An empty id yields null,
        /// which the caller treats as no grade.
        /// </summary>
        public string SerachStaffClass(string staffId)
        {
            if (staffId == "")
                return null;

            DataRow[] dataRow = dataTableStaff.Select(" pk=" + staffId);

            string strStaffId = dataRow[0]["i_class_id"].ToString();
            return strStaffId;
        }
        #endregion

        #region 会员

        /// <summary>
        /// Writes the card number into the search box and runs the same lookup as typed entry, so a
        /// card read ends in the normal member selection path.
        /// </summary>
        public void ic_ICCardReaded(string cardID)
        {
            searchMemberControl.txtCardNumber.Text = cardID;
            searchMemberControl.CardInputKeyDown();
        }
        #endregion

        #region 热键
        /// <summary>
        /// Registers F2 as id 1020 and F3 as id 1030, without modifiers, each time the form gains
        /// focus. ProcessHotkey compares against these ids as strings.
        /// </summary>
        private void ConsumeAccount_Activated(object sender, EventArgs e)
        {
            this.AddHotKey(this.Handle, 1020, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
            this.AddHotKey(this.Handle, 1030, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F3);
        }


        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler runs first so inherited hotkeys keep working.
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == "1020")
            {
                // In any IC card mode other than Normal, F2 opens the reader dialog, whose read
                // event goes to ic_ICCardReaded. In Normal mode it focuses the card number box and
                // selects its text for typing.
                if (JaldaLio.Modules.ZENRARENConfig.Sys_UseICCard != JaldaLio.Common.ICCardType.Normal)
                {

                    JaldaLio.FormsMember.ICCardMgr icCardMrg = new JaldaLio.FormsMember.ICCardMgr();
                    icCardMrg.ICCardReaded += new JaldaLio.FormsMember.ICCardReadDelegateFunction(ic_ICCardReaded);
                    icCardMrg.ShowDialog();
                }
                else
                {
                    searchMemberControl.txtCardNumber.Focus();
                    searchMemberControl.txtCardNumber.SelectAll();
                }
            }

            // F3 opens the member list from the search control.
            if (hotKeyID == "1030")
            {
                this.searchMemberControl.ShowMemberList();
            }
        }



        #endregion

    }
}
