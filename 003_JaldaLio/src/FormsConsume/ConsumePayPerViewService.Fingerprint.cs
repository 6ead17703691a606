/*
 * Handles the order grid and fingerprint member lookup for a form that spends a member's prepaid
 * use counts. Editing a quantity cell checks the value, recomputes staff money and moves the
 * shared count record's CurrentCount from the previous quantity (lastNumber) to the new one, then
 * refreshes the lists. Fingerprint verification runs on a worker thread. Its device-open and
 * completion callbacks are passed back to the UI thread through Invoke, where the button is
 * re-enabled and the matched member is shown. Small helpers search the staff money list and the
 * staff table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using JaldaLio.FormsMember;
using JaldaLio.CysaLix.BLL;
namespace JaldaLio.FormsConsume
{
	public partial class ConsumePayPerViewService : KeyShortcutForm
	{
		private void dataGridView_List_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)this.dataGridView_List.Rows[e.RowIndex];
			// A cleared cell goes back to the previous quantity, but a non-numeric or zero value
			// is replaced with 1 and processing continues.
			if (row.Cells["Column_Number"].Value == null)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("不能为空,请请入正确的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				row.Cells["Column_Number"].Value = this.lastNumber.ToString();
				return;
			}
			if (row.Cells["Column_Number"].Value.ToString() == "" || !Regex.IsMatch(row.Cells["Column_Number"].Value.ToString(), "^[1-9]+[0-9]*]*$"))
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("请输入正确的数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				row.Cells["Column_Number"].Value = "1";
			}
			int newNumber = Convert.ToInt32(row.Cells["Column_Number"].Value.ToString());
			int countID = Convert.ToInt32(row.Cells["Column_List_CountID"].Value.ToString());
			string guid = row.Cells["Column_Guid"].Value.ToString();
			this.label_Guid.Text = guid;
			this.textBox_Number.Text = newNumber.ToString();
			// The row's hidden CountID and Guid columns locate the count record and the temporary
			// order line that the rest of the method updates.
			this.currentTempOrderCountInfo = this.FindTempOrderCountInfo(countID);
			JaldaLio.FormsMember.ConsumeProductTempOrde memberConsumptionTempOrde = this.GetConsumeProductTempOrdeByGuid(this.label_Guid.Text);
			decimal memberDiscount = this.m_modelMemberCardInfo.LevelPercent;
			// The larger of the member level rate and the product's minimum rate is used, so with
			// MinPercent 0.8 and level 0.9 the discount is 0.9.
			decimal discount = memberConsumptionTempOrde.GInfo.MinPercent < memberDiscount ? memberDiscount : memberConsumptionTempOrde.GInfo.MinPercent;
			memberConsumptionTempOrde.Number = Convert.ToDecimal(newNumber.ToString());
			foreach (JaldaLio.FormsMember.TempOrderStaffMoneyInfo staffMoneyInfo in memberConsumptionTempOrde.StaffList)
			{
				// MoneyType 1 pays a fixed amount per unit; other types pay a share of the
				// discounted line value. For example, MoneyLimit 0.1, Number 2, Price 50 and
				// discount 0.9 give 9.
				staffMoneyInfo.Money = staffMoneyInfo.MoneyType == 1
					? staffMoneyInfo.MoneyLimit * memberConsumptionTempOrde.Number
					: staffMoneyInfo.MoneyLimit * memberConsumptionTempOrde.Number * memberConsumptionTempOrde.GInfo.Price * discount;
			}
			// The remaining count already has the previous quantity (lastNumber) taken off, so the
			// ceiling is the remaining count + lastNumber. For example, 3 remaining and lastNumber 2 allow up to
			// 5.
			if (this.currentTempOrderCountInfo.TotalCount - this.currentTempOrderCountInfo.CurrentCount + this.lastNumber < newNumber)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show(string.Concat(new object[]
				{
					"当前产品或分类的剩余计次消费次数为",
					this.currentTempOrderCountInfo.TotalCount - this.currentTempOrderCountInfo.CurrentCount + this.lastNumber,
					"次,您输入的数据超出最大值."
				}), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				row.Cells["Column_Number"].Value = "1";
				// Rolls the row back to a quantity of 1 by returning lastNumber and taking 1. For
				// example, CurrentCount 5 and lastNumber 2 give 4.
				this.currentTempOrderCountInfo.CurrentCount = this.currentTempOrderCountInfo.CurrentCount - this.lastNumber + 1;
				memberConsumptionTempOrde.Number = 1m;
				this.BindOrderList();
				this.BindGoodsCountList();
				return;
			}
			// Stock is checked only when the selected goods have GoodsType 0. On failure the row
			// is reset to 1, the same as when the count limit is exceeded.
			if (memberConsumptionTempOrde.GInfo.Number < newNumber && this.currentSelectModelGoodsInfo.GoodsType == 0)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("当前产品库存不足,数据超出最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				row.Cells["Column_Number"].Value = "1";
				this.currentTempOrderCountInfo.CurrentCount = this.currentTempOrderCountInfo.CurrentCount - this.lastNumber + 1;
				memberConsumptionTempOrde.Number = 1m;
				this.BindOrderList();
				this.BindGoodsCountList();
				return;
			}
			// Swaps the old quantity for the new one. For example, lastNumber 2 and newNumber 4 raise
			// CurrentCount by 2.
			this.currentTempOrderCountInfo.CurrentCount = this.currentTempOrderCountInfo.CurrentCount - this.lastNumber + Convert.ToInt32(row.Cells["Column_Number"].Value.ToString());
			// Invoke runs RefreshGoodsList with the updated order line. The handler is already on
			// the UI thread, so the call completes before the method returns.
			BindEventHandler bindEventHandler = new BindEventHandler(this.RefreshGoodsList);
			base.Invoke(bindEventHandler, new object[]
			{
				memberConsumptionTempOrde
			});
		}

		/// <summary>
		/// Reacts only to right-clicks on data rows, because the header row has index -1. It
		/// selects the row and opens the order context menu at the cursor, converted to grid
		/// coordinates.
		/// </summary>
		private void dataGridView_List_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			if (e.RowIndex == -1)
			{
				return;
			}
			this.dataGridView_List.Rows[e.RowIndex].Selected = true;
			System.Drawing.Point location = this.dataGridView_List.PointToClient(Control.MousePosition);
			this.contextMenuStrip_Order.Show(this.dataGridView_List, location);
		}

		/// <summary>
		/// The button stays disabled until a callback re-enables it, either on device-open failure
		/// or when verification completes.
		/// </summary>
		private void btnVerifyFingerCode_Click(object sender, System.EventArgs e)
		{
			this.btnVerifyFingerCode.Enabled = false;
			Thread thread = new Thread(new ThreadStart(this.VerifyFingerprintInformation));
			thread.Start();
			thread.IsBackground = true;
			// When the worker is not yet reported alive, the UI thread waits 100 ms.
			if (!thread.IsAlive)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Runs on the worker thread. It returns without calling the reader when no stored
		/// fingerprints are returned.
		/// </summary>
		private void VerifyFingerprintInformation()
		{
			System.Collections.Generic.List<string> fingerMemberFingerList = MemberProfileManager.Instance.getFingerMemberFingerList();
			if (fingerMemberFingerList == null)
			{
				return;
			}
			if (fingerMemberFingerList.Count <= 0)
			{
				return;
			}
			JaldaLio.Modules.FingerReaderManager.FingerprintVerification(fingerMemberFingerList, new JaldaLio.Modules.FingerReaderManager.FingerprintVerificationCompleteDelegate(this.SafeSendFingerprintVerificationCompleteToUI), new JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenDelegate(this.FingerprintStartInputDelegateMethod));
		}

		/// <summary>
		/// The reader calls this outside the UI thread. The result is forwarded with Invoke only if
		/// the window handle exists; otherwise it is dropped.
		/// </summary>
		private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
		{
			if (this.IsHandleCreated)
			{
				this.Invoke(new ConsumePayPerViewService.SendFingerprintVerificationCompleteToUIDelegate(this.FingerprintVerificationCompleteDelegate), new object[]
				{
					bVerificationSuccess,
					strIdentifyFingerprintBase64,
					nIdentifyScore
				});
			}
		}

		private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
		{
			this.btnVerifyFingerCode.Enabled = true;
			// The log records only the fingerprint string's length and the score, not the
			// fingerprint data.
			string logText = string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, (strIdentifyFingerprintBase64 == null) ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore);
			NickLee.Common.LogManager.GetLogger(typeof(ConsumePayPerViewService)).Debug(logText);
			if (!bVerificationSuccess)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
				return;
			}
			// A success flag with an empty fingerprint string ends without a lookup or message.
			if (strIdentifyFingerprintBase64 == null || strIdentifyFingerprintBase64.Length <= 0)
			{
				return;
			}
			// The member card found by the identified fingerprint is loaded into the form through
			// showMemberInfo.
			JaldaLio.CysaLix.Model.ModelMemCard modelMemberCardInfoByFingerMemberFinger = MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
			this.showMemberInfo(modelMemberCardInfoByFingerMemberFinger);
		}

		/// <summary>
		/// Marshals the device-open result to the UI thread in the same way, only while the handle
		/// exists.
		/// </summary>
		private void FingerprintStartInputDelegateMethod(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode)
		{
			if (this.IsHandleCreated)
			{
				this.Invoke(new ConsumePayPerViewService.OpenFingerprintDeviceCompleteDelegate(this.OpenFingerprintDeviceCompleteDelegateMethod), new object[]
				{
					openCode
				});
			}
		}

		private void OpenFingerprintDeviceCompleteDelegateMethod(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode)
		{
			// Any code other than DeviceOpenSuccess re-enables the button and reports the failure.
			// On success nothing happens until the completion callback.
			if (openCode != JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
			{
				this.btnVerifyFingerCode.Enabled = true;
				DevComponents.DotNetBar.MessageBoxEx.Show("指纹设备打开失败，请检查指纹设备");
			}
		}

		/// <summary>
		/// An entry matches only when both the staff ID and the class ID are equal.
		/// </summary>
		private bool IsStaffMoneyInfoExist(int nStaffID, int nStaffType)
		{
			foreach (JaldaLio.FormsMember.TempOrderStaffMoneyInfo current in this.m_tempOrderStaffMoneyInfoList)
			{
				if (current.StaffID == nStaffID && current.ClassID == nStaffType)
				{
					return true;
				}
			}
			return false;
		}

		public string SerachStaffClass(string staffId)
		{
			if (string.IsNullOrEmpty(staffId))
			{
				return null;
			}
			// Filters dataTableStaff on its pk column and returns the first match's i_class_id as
			// text.
			return ((DataRow)this.dataTableStaff.Select(" pk=" + staffId)[0])["i_class_id"].ToString();
		}

		/// <summary>
		/// Matches on StaffID alone and returns the first entry found, whatever its class, or null
		/// when there is none.
		/// </summary>
		private JaldaLio.FormsMember.TempOrderStaffMoneyInfo GetTempOrderStaffMoneyInfoByStaffID(int nStaffID)
		{
			foreach (JaldaLio.FormsMember.TempOrderStaffMoneyInfo current in this.m_tempOrderStaffMoneyInfoList)
			{
				if (current.StaffID == nStaffID)
				{
					return current;
				}
			}
			return null;
		}
	}
}
