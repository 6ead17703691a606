/*
 * Handles picking goods to return from a past order: the entered quantity is checked against the
 * order's sold total less earlier returns, then merged into m_tempOrderList with the order's staff
 * commission rows. The remaining handlers open context menus on two grids, turn full-width digits
 * typed into the money box into ASCII digits, route the F5/F2/F3 hotkeys registered in
 * ConsumeReturn_Activated, feed IC card reads into member search, and print the receipt on a
 * background thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
	public partial class ConsumeReturn : KeyShortcutForm
	{
		/// <summary>
		/// Each click validates one quantity for m_currentGoods and either creates a return line or
		/// adds to the existing one.
		/// </summary>
		private void Button_Choose_Click(object sender, EventArgs e)
		{
			// With no goods selected the click does nothing and shows no message.
			if (m_currentGoods == null)
			{
				return;
			}
			int enteredNumber;
			// Non-numeric input is cleared and refocused with no message.
			if (!int.TryParse(textBox_Number.Text, out enteredNumber))
			{
				textBox_Number.Clear();
				textBox_Number.Focus();
				return;
			}
			DataTable soldTable;
			DataTable returnedTable;
			// When m_skipPoint is set, the sums are queried with "0" in place of a card number, and
			// cash return is locked off.
			if (m_skipPoint)
			{
				soldTable = new CysaLix.BLL.OrderLog().GetSaleNumber(label_goodcode.Text.Trim(), label_OrderCode.Text.Trim(), "0", "0").Tables[0];
				returnedTable = new CysaLix.BLL.OrderLog().GetBackNumber(label_goodcode.Text.Trim(), label_OrderCode.Text.Trim(), "0").Tables[0];
				checkBox_ReturnCash.Enabled = false;
			}
			else
			{
				soldTable = new CysaLix.BLL.OrderLog().GetSaleNumber(label_goodcode.Text.Trim(), label_OrderCode.Text.Trim(), m_modelMemberCardInfo.CardID, "0").Tables[0];
				returnedTable = new CysaLix.BLL.OrderLog().GetBackNumber(label_goodcode.Text.Trim(), label_OrderCode.Text.Trim(), m_modelMemberCardInfo.CardID).Tables[0];
			}
			// The sums are queried before this check; a goods code equal to the literal text
			// "label_goodcode" is then reported as never bought.
			if (label_goodcode.Text.Trim() == "label_goodcode")
			{
				MessageBox.Show("对不起,您未消费过此产品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int soldNumber;
			// An empty first cell, as a sum over no matching rows gives, counts as 0.
			if (soldTable.Rows[0][0].ToString() != "")
			{
				soldNumber = Convert.ToInt32(soldTable.Rows[0][0].ToString());
			}
			else
			{
				soldNumber = 0;
			}
			int returnedNumber;
			if (returnedTable.Rows[0][0].ToString() != "")
			{
				returnedNumber = Convert.ToInt32(returnedTable.Rows[0][0].ToString());
			}
			else
			{
				returnedNumber = 0;
			}
			// The returnable quantity is the amount sold less the amount already returned. Returns
			// are stored with negative numbers, so their sum is added: 5 sold and 2 returned (-2)
			// leaves 3. An empty sum from either query counts as 0.
			int returnableNumber = soldNumber + returnedNumber;
			if (returnableNumber <= 0)
			{
				MessageBox.Show("对不起,此产品已退货或者您未消费过此产品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox_Number.Clear();
				textBox_Number.Focus();
				return;
			}
			// The quantity must be from 1 to the returnable amount: with 3 returnable, entering 4
			// or 0 is rejected.
			if (enteredNumber > returnableNumber || enteredNumber <= 0)
			{
				MessageBox.Show("对不起,您输入的退货数量大于此会员关于此产品的累计售出数量[" + returnableNumber + "件]", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox_Number.Clear();
				textBox_Number.Focus();
				return;
			}
			// One line is kept per goods code: the first choice creates it, later choices only
			// increase its Number.
			if (QueryGoodsTempOrder(m_currentGoods.GoodsCode.ToString()) == null)
			{
				ConsumeProductTempOrde consumeProductTempOrde = new ConsumeProductTempOrde(Convert.ToDecimal(enteredNumber), m_currentGoods);
				List<ModelStaffMoney> list = new List<ModelStaffMoney>();
				// Commission rows for this order and goods are copied onto the new line; single
				// quotes in the order code are doubled before it goes into the filter text.
				foreach (DataRow dataRow in new StaffMoney().GetList("OrderCode='" + label_OrderCode.Text.Trim().Replace("'", "''") + "' and GoodsID=" + m_currentGoods.ID.ToString()).Tables[0].Rows)
				{
					list.Add(new ModelStaffMoney
					{
						CreateTime = Convert.ToDateTime(dataRow["CreateTime"].ToString()),
						OrderCode = dataRow["OrderCode"].ToString(),
						GoodsID = Convert.ToInt32(dataRow["GoodsID"].ToString()),
						GoodsName = dataRow["GoodsName"].ToString(),
						ClassID = Convert.ToInt32(dataRow["ClassID"].ToString()),
						ClassName = dataRow["ClassName"].ToString(),
						Money = Convert.ToDecimal(dataRow["Money"].ToString()),
						MoneyLimit = Convert.ToDecimal(dataRow["MoneyLimit"].ToString()),
						StaffID = Convert.ToInt32(dataRow["StaffID"].ToString()),
						StaffName = dataRow["StaffName"].ToString()
					});
				}
				consumeProductTempOrde.StaffMoneyList = list;
				// The line's discount price is set from m_returnPrice.
				consumeProductTempOrde.DiscountPrice = m_returnPrice;
				m_tempOrderList.Add(consumeProductTempOrde);
			}
			else
			{
				QueryGoodsTempOrder(m_currentGoods.GoodsCode.ToString()).Number += Convert.ToDecimal(enteredNumber);
			}
			BindReturnList();
			// An order id label of "2" forces cash return on and locks it; any other value
			// re-enables the box, even when the point-skipping branch above disabled it.
			if (label_orderid.Text.Trim() == "2")
			{
				checkBox_ReturnCash.Checked = true;
				checkBox_ReturnCash.Enabled = false;
			}
			else
			{
				checkBox_ReturnCash.Enabled = true;
			}
			label_Info.Text = "";
			textBox_Number.Text = "";
		}

		/// <summary>
		/// A right-click on a data row selects it and opens the menu at the cursor; header clicks
		/// (row index -1) are ignored.
		/// </summary>
		private void dataGridView_List_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (e.RowIndex != -1)
				{
					dataGridView_List.Rows[e.RowIndex].Selected = true;
					Point point = dataGridView_List.PointToClient(Cursor.Position);
					contextMenuStrip1.Show(dataGridView_List, point);
				}
			}
		}

		private void dataGridView_His_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (e.RowIndex != -1)
				{
					dataGridView_His.Rows[e.RowIndex].Selected = true;
					Point point = dataGridView_His.PointToClient(Cursor.Position);
					contextMenuStrip_His.Show(dataGridView_His, point);
				}
			}
		}

		private void textBox_Money_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Full-width digits 65296 to 65305 are shifted down by 65248 to ASCII '0' to '9':
			// full-width 5 (65301) becomes 53, '5'.
			if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
			{
				e.KeyChar = (char)((int)e.KeyChar - 65248);
			}
		}

		/// <summary>
		/// The IDs match those registered in ConsumeReturn_Activated: 20 is F5 (save), 1020 is F2
		/// (card read or entry), 1030 is F3 (member list).
		/// </summary>
		public override void ProcessHotkey(string hotKeyID)
		{
			base.ProcessHotkey(hotKeyID);
			if (hotKeyID != null)
			{
				if (hotKeyID == "1020")
				{
					// When IC cards are enabled, a reader window is opened whose read event calls
					// ic_ICCardReaded; otherwise the card box is cleared for typing.
					if (ZENRARENConfig.Sys_UseICCard != 0)
					{
						ICCardMgr iCCardMgr = new ICCardMgr();
						iCCardMgr.ICCardReaded += ic_ICCardReaded;
						iCCardMgr.Show();
					}
					else
					{
						searchMemberControl.txtCardNumber.Clear();
						searchMemberControl.txtCardNumber.Focus();
					}
					return;
				}
				if (hotKeyID == "1030")
				{
					searchMemberControl.ShowMemberList();
					return;
				}
				if (hotKeyID == "20")
				{
					Button_Save_Click(null, null);
					return;
				}
			}
		}

		/// <summary>
		/// IC卡刷卡读卡器接收方法
		/// </summary>
		public void ic_ICCardReaded(string cardID)
		{
			// Runs the same member lookup as a key press in the card box.
			searchMemberControl.txtCardNumber.Text = cardID;
			searchMemberControl.CardInputKeyDown();
		}

		private void ConsumeReturn_Activated(object sender, EventArgs e)
		{
			// The three keys are registered again on each activation of the form.
			AddHotKey(base.Handle, 20, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
			AddHotKey(base.Handle, 1020, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
			AddHotKey(base.Handle, 1030, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F3);
		}

		private void PrintReceipt()
		{
			if (checkBox_Print.Checked)
			{
				// Printing runs on a background STA thread so the form stays responsive and the
				// thread does not keep the process alive.
				Thread thread = new Thread(new ThreadStart(ThreadPrintReceipt));
				thread.IsBackground = true;
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
			}
		}

		private void ThreadPrintReceipt()
		{
			// The thread reads the order, line list and card fields when it starts; print type 3
			// prints from the order and card only, and every other type passes the line list as
			// well.
			ModelOrderLog modelOrderLog = this.m_modelOrderLog;
			List<ConsumeProductTempOrde> list = this.m_tempOrderList;
			ModelMemCard modelMemCard = this.m_modelMemberCardInfo;
			PrintPOS printPOS = new PrintPOS();
			if (ZENRARENConfig.Print_Type == 3)
			{
				this.OrderPrint_Three(modelOrderLog, modelMemCard);
				return;
			}
			printPOS.OrderCancelPrint(modelOrderLog, list, modelMemCard);
		}
	}
}
