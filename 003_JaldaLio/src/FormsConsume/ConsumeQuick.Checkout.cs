/*
 * Handles the quick-consume checkout screen. It prints a three-part receipt with FastReport from
 * an order's header and detail rows. It checks the member and points input, then runs checkout
 * either directly or through a password dialog. Fingerprint lookup runs on a worker thread, and
 * the reader's callbacks are posted back to the UI thread with BeginInvoke. The F2 and F3 hotkeys
 * are registered each time the form is activated and lead either to card entry or to the member
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FastReport;
using JaldaLio.Common;
using JaldaLio.Controls;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.TZXControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using TZXControlLibrary.MessageBoxUnitd;
using BelleRa;

namespace JaldaLio.FormsConsume
{
	public partial class ConsumeQuick : KeyShortcutForm
	{
		public void OrderPrint_Three(ModelOrderLog orderlog)
		{
			try
			{
				Report report = new Report();
				// Single quotes in the order code are doubled before it is placed in the SQL text;
				// a null code becomes an empty string.
				DataSet listCollect = new JaldaLio.CysaLix.BLL.OrderDetail().GetListCollect("SELECT hy_dd_sp_t.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,hy_dd_t.Remark,hy_dd_t.CreateTime,MasterName,hy_dd_t.OrderCode,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CardID,hy_dd_t.MemName from hy_dd_t  left join hy_dd_sp_t on hy_dd_t.orderCode=hy_dd_sp_t.orderCode where  hy_dd_sp_t.orderCode='" + (orderlog.OrderCode ?? "").Replace("'", "''") + "' ");
				listCollect.Tables[0].TableName = "Table";
				report.Load(ZENRARENConfig.ThreeReportPath);
				report.RegisterData(listCollect);
				report.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title);
				report.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote);
				// An order with no detail rows makes Rows[0] throw, and the catch below turns that
				// into the error message box.
				int orderCardId = Convert.ToInt32(listCollect.Tables[0].Rows[0]["CardID"].ToString());
				// Card IDs 0 and 59 print a balance and points of 0. Any other ID prints figures
				// from the member card loaded on the form, not from the order row.
				if (orderCardId == 0 || orderCardId == 59)
				{
					report.SetParameterValue("MemMoney", "0");
					report.SetParameterValue("MemPoint", "0");
				}
				else
				{
					report.SetParameterValue("MemMoney", m_modelMemberCardInfo.TotalMoney);
					report.SetParameterValue("MemPoint", m_modelMemberCardInfo.Point);
				}
				// An empty remark prints as "无"; a null remark is passed through unchanged.
				report.SetParameterValue("Remark", (orderlog.Remark == "") ? "无" : orderlog.Remark);
				// The fifth pipe-separated field of PayInfo is the change given. With
				// "a|b|c|d|5.00" and DiscountMoney 105.00, FindZero prints 5.00 and MemPayMoney
				// prints 100.00. With fewer than five fields the change is 0.
				string[] payInfoFields = orderlog.PayInfo.Split('|');
				decimal changeMoney = decimal.Zero;
				if (payInfoFields.Length >= 5)
				{
					changeMoney = Convert.ToDecimal(payInfoFields[4]);
				}
				report.SetParameterValue("FindZero", changeMoney.ToString("0.00"));
				report.SetParameterValue("MemPayMoney", (orderlog.DiscountMoney - changeMoney).ToString("0.00"));
				report.Prepare();
				report.PrintPrepared();
			}
			catch (Exception)
			{
				// Any failure while loading, filling or printing the report ends here, and the
				// exception itself is discarded.
				TZXMessageBox.Show("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
			}
		}

		/// <summary>
		/// Validation order: a traveler needs a nonzero amount, and anyone else needs a loaded card
		/// in Normal state. After that, points must not be empty. Each failure shows a message and
		/// returns before any money is set.
		/// </summary>
		private void button_Expense_Click(object sender, EventArgs e)
		{
			if (isTravelerMember)
			{
				// The ￥ sign is stripped before parsing; text that is not a number throws, since
				// nothing here catches it.
				if (Convert.ToDecimal(TextBox_PointMoney2.Text.Replace("￥", "")) == decimal.Zero)
				{
					TZXMessageBox.Show("金额不能为空");
					return;
				}
			}
			else
			{
				if (m_modelMemberCardInfo == null)
				{
					TZXMessageBox.Show("会员不存在，散客不能积分");
					return;
				}
				if (m_modelMemberCardInfo.State != CardState.Normal)
				{
					string stateName = "";
					// Every state other than Normal and Locked is reported with the second label.
					stateName = (m_modelMemberCardInfo.State == CardState.Locked) ? "锁定" : "挂失";
					string shownStateName = stateName;
					TZXMessageBox.Show("会员状态为：" + shownStateName + "，不能进行消费");
					return;
				}
			}
			if (TextBox_PointPoint.Text == "")
			{
				TZXMessageBox.Show("积分不能为空");
				return;
			}
			SetExtraMoney(Convert.ToDecimal(TextBox_PointMoney2.Text.Replace("￥", "")));
			// m_totalMoney takes TextBox_PointMoney1 as typed and is not rounded below.
			m_totalMoney = Convert.ToDecimal(TextBox_PointMoney1.Text.Replace("￥", ""));
			// Order_DecimalType 1 floors the extra money (12.7 becomes 12), and 2 rounds half away
			// from zero (12.5 becomes 13). Any other value leaves it as typed.
			if (ZENRARENConfig.Order_DecimalType == 1)
			{
				SetExtraMoney(decimal.Floor(GetExtraMoney()));
			}
			else if (ZENRARENConfig.Order_DecimalType == 2)
			{
				SetExtraMoney(decimal.Round(GetExtraMoney(), 0, MidpointRounding.AwayFromZero));
			}
			// The dialog is always built, but it is shown only when passwords are enabled, the
			// no-member box is unchecked and the member has a password. Otherwise checkout runs at
			// once with true.
			PasswordConfirm passwordConfirm = new PasswordConfirm();
			passwordConfirm.CurrentMember = m_modelMemberCardInfo;
			passwordConfirm.eventEnter += checkoutMethod;
			if (!ZENRARENConfig.Member_EnablePassword || checkBox_NoMember.Checked)
			{
				checkoutMethod(true);
			}
			else if (MemInfo.Password != "")
			{
				passwordConfirm.ShowDialog();
			}
			else
			{
				checkoutMethod(true);
			}
			// A null sender means a call from code, so only a real click clears and refocuses the
			// card search box.
			if (sender != null)
			{
				searchMemberControl.CardID = "";
				searchMemberControl.Focus();
				searchMemberControl.txtCardNumber.SelectAll();
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			label_CurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			// The consume time follows the clock, so checkout uses the time of the most recent
			// tick.
			m_consumeTime = DateTime.Now;
		}

		private void btnVerifyFingerCode_Click(object sender, EventArgs e)
		{
			// The button stays disabled until either the verification result arrives or the device
			// reports an open failure.
			btnVerifyFingerCode.Enabled = false;
			Thread thread = new Thread(VerifyFingerprintInformation);
			thread.Start();
			thread.IsBackground = true;
			if (!thread.IsAlive)
			{
				Thread.Sleep(100);
			}
		}

		private void VerifyFingerprintInformation()
		{
			List<string> list = MemberProfileManager.Instance.getFingerMemberFingerList();
			// With a null or empty fingerprint list, no verification starts and no callback
			// re-enables the button.
			if (list != null && list.Count > 0)
			{
				Modules.FingerReaderManager.FingerprintVerification(list, SafeSendFingerprintVerificationCompleteToUI, FingerprintStartInputDelegateMethod);
			}
		}

		private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
		{
			// Reader callbacks arrive off the UI thread, so results are posted to it. If the form
			// has no handle yet, the result is dropped.
			if (IsHandleCreated)
			{
				BeginInvoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate), new object[3]
				{
					bVerificationSuccess,
					strIdentifyFingerprintBase64,
					nIdentifyScore
				});
			}
		}

		private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
		{
			btnVerifyFingerCode.Enabled = true;
			// Only the length of the fingerprint string is logged, not its content.
			Program.LoggingFeapper.LogInfo(string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, (strIdentifyFingerprintBase64 == null) ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore));
			if (bVerificationSuccess)
			{
				// A success with an empty fingerprint string does nothing more.
				if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
				{
					ModelMemCard modelMemCard = (ModelMemCard)MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
					showMemberInfo(modelMemCard);
				}
			}
			else
			{
				TZXMessageBox.Show("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
			}
		}

		private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
		{
			if (IsHandleCreated)
			{
				BeginInvoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), new object[1]
				{
					openCode
				});
			}
		}

		private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
		{
			// A successful open changes nothing here; the button is re-enabled later, when
			// verification completes.
			if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
			{
				btnVerifyFingerCode.Enabled = true;
				TZXMessageBox.Show("指纹设备打开失败，请检查指纹设备");
			}
		}

		public string SerachStaffClass(string staffId)
		{
			// staffId goes into the filter unquoted, and the class ID of the first match is
			// returned. No match makes [0] throw.
			return dtStaff.Select(" v_no=" + staffId)[0]["i_class_id"].ToString();
		}

		private void ConsumeQuick_Activated(object sender, EventArgs e)
		{
			// IDs 1020 and 1030 must match the strings tested in ProcessHotkey.
			AddHotKey(Handle, 1020, Common.HotKey.KeyModifiers.None, Keys.F2);
			AddHotKey(Handle, 1030, Common.HotKey.KeyModifiers.None, Keys.F3);
		}

		public void ic_ICCardReaded(string cardID)
		{
			searchMemberControl.txtCardNumber.Text = cardID;
			// Runs the same lookup path as a card number typed by hand.
			searchMemberControl.CardInputKeyDown();
		}

		public override void ProcessHotkey(string hotKeyID)
		{
			base.ProcessHotkey(hotKeyID);
			if (hotKeyID == "1020")
			{
				// With IC cards enabled, F2 opens the card reader window, which feeds
				// ic_ICCardReaded. Otherwise it focuses the card number box.
				if (ZENRARENConfig.Sys_UseICCard != 0)
				{
					ICCardMgr iCCardMgr = new ICCardMgr();
					iCCardMgr.ICCardReaded += ic_ICCardReaded;
					iCCardMgr.Show();
					return;
				}
				searchMemberControl.txtCardNumber.Focus();
				searchMemberControl.txtCardNumber.SelectAll();
			}
			else if (hotKeyID == "1030")
			{
				searchMemberControl.ShowMemberList();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
