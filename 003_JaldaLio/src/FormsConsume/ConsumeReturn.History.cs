/*
 * Handles member details and purchase history on the return form. A background thread loads
 * history after a short delay, then marshals the table to the UI thread, where it fills the
 * history grid. The walk-in checkbox switches that query between the walk-in filter and the
 * selected card's ID, and changes which refund controls are enabled. ClearFormLabel resets the
 * form, and QueryGoodsTempOrder looks up pending lines by goods code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using JaldaLio.FormsMember;
using TZXControlLibrary.TextBoxEx;
using System.Threading;
using JaldaLio.CysaLix.BLL;
using System.Data;
using System.Management;
using JaldaLio.TZXControls;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
        #region 清空表单数据
        /// <summary>
        /// 清空表单数据
        /// </summary>
        public void ClearFormLabel()
        {
            label_Info.Text = "";
            label_MemLevel.Text = "";
            label_MemMoney.Text = "";
            label_MemName.Text = "";
            label_MemPoint.Text = "";
            label_MemTotalMoney.Text = "";
            textBox_Money.Text = "";
            textBox_Point.Text = "";
            textBox_Remark.Text = "";
            dataGridView_His.Rows.Clear();
            dataGridView_List.Rows.Clear();
            // Returns the form to its first tab, so the next member starts from the opening page.
            myTabControl1.SelectedIndex = 0;
        }
        #endregion

        #region 界面数据显示
        /// <summary>
        /// 数据在WINFORM上显示
        /// </summary>
        private void DisplayForm()
        {
            searchMemberControl.CardID = m_modelMemberCardInfo.CardID;
            label_MemName.Text = m_modelMemberCardInfo.Name;
            label_MemMoney.Text = m_modelMemberCardInfo.Money.ToString("0.00");
            label_MemPoint.Text = m_modelMemberCardInfo.Point.ToString();
            label_MemTotalMoney.Text = m_modelMemberCardInfo.TotalMoney.ToString("0.00");
            // A Percent below 1 is shown as tenths, so 0.85 becomes "8.50折". A Percent of 1 or
            // more shows "不打折", meaning no discount.
            label_MemLevel.Text = m_modelMemberCardInfo.CardLevel.LevelName + "(" + ((m_modelMemberCardInfo.CardLevel.Percent < 1.0m) ? (m_modelMemberCardInfo.CardLevel.Percent * 10m).ToString() : "不打") + "折)";
        }
        #endregion

        #region 加载会员消费记录
        /// <summary>
        /// 消费记录
        /// </summary>
        private void GetConsumeRecordHistory()
        {
            // The query runs on a background thread so the form stays responsive. Because
            // IsBackground is set, an unfinished query won't keep the process alive at exit.
            Thread historyThread = new Thread(new ThreadStart(ThreadGetConsumeHistoryData));
            historyThread.IsBackground = true;
            historyThread.Start();
        }

        /// <summary>
        /// 会员消费记录线程
        /// </summary>
        private void ThreadGetConsumeHistoryData()
        {
            DataTable dataTable = null;

            ExpCancelHisListHandler handler = null;

            Thread.Sleep(200);
            if (m_skipPoint)
            {
                // Walk-in history is stored under CardID '0'. This also overwrites the m_remarkText
                // field.
                m_remarkText = "CardID='0'";
                // The paging arguments m_number1 and m_number2 go in by value, but m_number3 is
                // passed by ref, so the call can write back to that field.
                dataTable = new OrderLog().GetListNoMemCard(m_number1, m_number2, m_remarkText, ref m_number3).Tables[0];
            }
            else
            {
                // Concatenating with "" turns a null CardID into an empty string. Doubling each
                // single quote keeps the value inside the quoted SQL literal.
                string cardId = ("" + m_modelMemberCardInfo.CardID).Replace("'", "''");
                dataTable = new OrderLog().GetGoodsList("CardID='" + cardId + "' order by hy_dd_t.ID desc").Tables[0];
            }
            handler = new ExpCancelHisListHandler(dgv_ConsumeHistoryTraverse);
            // Grid rows must be added on the UI thread, so the table goes through Invoke with the
            // handler delegate.
            if (this.InvokeRequired)
            {
                this.Invoke(handler, new object[] { dataTable });
            }
        }

        /// <summary>
        /// 填充数据对象集合
        /// </summary>
        /// <param name="historyTable"></param>
        private void dgv_ConsumeHistoryTraverse(DataTable historyTable)
        {
            // Existing rows are cleared first, so reloading never shows the same history twice.
            dataGridView_His.Rows.Clear();
            foreach (DataRow dataRow in historyTable.Rows)
            {
                // Lines with quantity 0 are skipped, which also avoids dividing by zero in the
                // unit price below.
                if (Convert.ToInt32(dataRow["Number"].ToString()) == 0)
                {
                    continue;
                }
                // The line's DiscountPrice is its discounted amount; the unit price paid is that
                // amount ÷ quantity, e.g. 37.50 ÷ 3 = 12.50.
                decimal unitPrice = Convert.ToDecimal(dataRow["DiscountPrice"].ToString()) / Convert.ToInt32(dataRow["Number"].ToString());
                // Columns are added in order: goods ID, code, name, unit price, quantity, line
                // total, time, order code, payment type, order type.
                dataGridView_His.Rows.Add(dataRow["GoodsID"].ToString(), dataRow["GoodsCode"].ToString(), dataRow["GoodsName"].ToString(), unitPrice.ToString("0.00"), dataRow["Number"].ToString(), Convert.ToDecimal(dataRow["DiscountPrice"].ToString()).ToString("0.00"), dataRow["createtime"].ToString(), dataRow["ordercode"].ToString(), dataRow["paytype"].ToString(), dataRow["ordertype"].ToString());
            }
        }
        #endregion

        #region 切换端选框选中状态
        /// <summary>
        /// 切换端选框选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Trav_CheckedChanged(object sender, EventArgs e)
        {
            // In walk-in mode, member search is disabled and m_skipPoint routes the history query
            // to the walk-in records.
            searchMemberControl.Enabled = !checkBox_Trav.Checked;
            m_skipPoint = checkBox_Trav.Checked;
            dataGridView_His.Rows.Clear();
            if (m_skipPoint)
            {
                // Walk-in refunds are fixed to cash with zero points, and these controls are
                // locked so they can't be changed.
                checkBox_ReturnCash.Checked = true;
                checkBox_ReturnCash.Enabled = false;
                textBox_Point.Text = "0";
                textBox_Point.Enabled = false;
                // The traveler card is created before history loads, and then the walk-in history
                // is loaded.
                new MemCard().CreateTravelerCard();
                GetConsumeRecordHistory();
            }
            else
            {
                checkBox_ReturnCash.Checked = false;
                checkBox_ReturnCash.Enabled = true;
                textBox_Point.Enabled = true;
            }
            // The return list is rebound in both modes, so it always matches the current state of
            // the checkbox.
            BindReturnList();
        }
        #endregion

        #region 查询每个商品的消费记录
        /// <summary>
        /// 查询每个商品的消费记录
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        private ConsumeProductTempOrde QueryGoodsTempOrder(string goodsCode)
        {
            // Returns null when there is no list or no match. When several entries share a goods
            // code, the first one wins.
            if (m_tempOrderList == null)
            {
                return null;
            }
            foreach (ConsumeProductTempOrde tempOrder in m_tempOrderList)
            {
                if (tempOrder.GInfo.GoodsCode.Equals(goodsCode))
                {
                    return tempOrder;
                }
            }
            return null;
        }
        #endregion
    }
}
