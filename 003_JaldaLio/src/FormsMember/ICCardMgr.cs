/*
 * Runs one IC card operation (read, publish or reset) from a timer tick, then closes the dialog.
 * The timer only starts when the configured card type is ICM1. Before showing the form, callers
 * set m_eICCardOperationType, plus CardID when publishing. A successful read or publish raises
 * ICCardReaded with the card ID after the form closes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using JaldaLio.Modules;
using ZENRARENControlLibrary.ButtonEx;
using DevComponents.DotNetBar;
using System.Threading;
using JaldaLio.Common;
using ZENRARENCommonFunction.Device;

namespace JaldaLio.FormsMember {
	public partial class ICCardMgr : JaldaLio.KeyShortcutForm {

		#region IC卡检测事件

		private ICCardReadDelegateFunction delegateFunctionICCardRead;
		public event ICCardReadDelegateFunction ICCardReaded {
			// Lock-free subscribe: if another thread swapped the delegate between the read and
			// CompareExchange, the loop retries with the newer value, so no handler is lost.
			add {
				ICCardReadDelegateFunction _function = delegateFunctionICCardRead;
				ICCardReadDelegateFunction _oldFunction;
				do {
					_oldFunction = _function;
					ICCardReadDelegateFunction funtion = (ICCardReadDelegateFunction)Delegate.Combine(_oldFunction, value);
					_function = System.Threading.Interlocked.CompareExchange<ICCardReadDelegateFunction>(ref delegateFunctionICCardRead, funtion, _oldFunction);
				} while (_function != _oldFunction);
			}
			// Same retry loop as add, using Delegate.Remove.
			remove {
				ICCardReadDelegateFunction _function = delegateFunctionICCardRead;
				ICCardReadDelegateFunction _oldFunction;
				do {
					_oldFunction = _function;
					ICCardReadDelegateFunction function = (ICCardReadDelegateFunction)Delegate.Remove(_oldFunction, value);
					_function = System.Threading.Interlocked.CompareExchange<ICCardReadDelegateFunction>(ref delegateFunctionICCardRead, function, _oldFunction);
				} while (_function != _oldFunction);
			}
		}

		#endregion

		/// <summary>
		/// Picks the branch taken in timerOperationICCard_Tick, so it must be set before the form
		/// loads.
		/// </summary>
		public ICCardOperationType m_eICCardOperationType = ICCardOperationType.ReadCard;
		//卡的ID号
		public string CardID = null;


		public ICCardMgr() {
			InitializeComponent();
		}

		/// <summary>
		/// For any other card type the timer never starts, and the dialog waits until the user
		/// cancels.
		/// </summary>
		private void ICCardMgr_Load(object sender, EventArgs e) {
			if (ZENRARENConfig.Sys_UseICCard == ICCardType.ICM1) {
				timerOperationICCard.Enabled = true;
				timerOperationICCard.Start();
			}
		}


		/// <summary>
		/// The form is closed before handlers run, so handlers see a closed dialog.
		/// </summary>
		private void readICCardInfoSuccess(string strCardId) {
			if (ZENRARENConfig.Sys_UseICCard == ICCardType.ICM1) {
				timerOperationICCard.Stop();
			}
			this.Close();

			if (delegateFunctionICCardRead != null) {
				delegateFunctionICCardRead(strCardId);
			}
		}

		/// <summary>
		/// Each of the three handled cases stops the timer or closes the form, so the operation
		/// runs once. An unhandled value would leave the timer ticking.
		/// </summary>
		private void timerOperationICCard_Tick(object sender, EventArgs e) {
			switch (m_eICCardOperationType) {
				case ICCardOperationType.PublishCard:
					if (CardID == null || CardID.Length == 0) {
						MessageBoxFunction.showWarningMessageBox("请输入卡号！");
						timerOperationICCard.Stop();
						this.Close();
						return;
					}
					// Shared MwrfCard fields get the new ID with empty text and zero amounts
					// before MakeICCard. The card is then read back, and only a non-empty ID
					// counts as success.
					MwrfCard.vipCardID = CardID;
					MwrfCard.vipCardTypeName = "";
					MwrfCard.vipLeaveSumMoney = "0.00";
					MwrfCard.vipLeaveZengSong = "0.00";
					MwrfCard.vipUserName = "";
					MwrfCard.vipUserPhone = "";
					MwrfCard.vipCardKind = "";
					MwrfCard.vipUseMoney = "0.00";
					if (ICCardFunction.MakeICCard()) {
						if (ICCardFunction.ReadInfoFromICCard() && MwrfCard.vipCardID != null && MwrfCard.vipCardID.Length > 0) {
							readICCardInfoSuccess(MwrfCard.vipCardID);
						} else {
							timerOperationICCard.Stop();
							this.Close();
						}
					} else {
						MessageBoxFunction.showInfoMessageBox("制卡失败！");
						timerOperationICCard.Stop();
						this.Close();
					}
					return;
				case ICCardOperationType.ReadCard:
					if (ICCardFunction.ReadInfoFromICCard() && MwrfCard.vipCardID != null && MwrfCard.vipCardID.Length > 0) {
						readICCardInfoSuccess(MwrfCard.vipCardID);
					} else {
						timerOperationICCard.Stop();
						this.Close();
					}
					return;
				case ICCardOperationType.ReInitCard:
					ICCardFunction.ResetICCardFactorySettings();
					timerOperationICCard.Stop();
					this.Close();
					return;
			}
		}

		/// <summary>
		/// The timer is not restarted on reactivation, so an interrupted operation does not resume.
		/// </summary>
		private void ICCardMgr_Deactivate(object sender, EventArgs e) {
			if (timerOperationICCard.Enabled) {
				timerOperationICCard.Stop();
			}
		}
	}
}
