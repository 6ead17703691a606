/*
 * Sets up the recharge form for one of two card modes and computes the bonus for a stored-value
 * top-up. On load, the form resets its controls and shows either the given card's details or the
 * query panel. CurrentRecType then picks the mode: 1 shows the money recharge group with its
 * activity and staff lists, and any other value shows the count-card tabs and fills their history
 * grid. CalcRechargeSend turns the typed amount and any custom or birthday activity rule into a
 * bonus and a total. Changing tabs reloads the payment history.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.Modules;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
	/// <summary>
	/// 储值卡充值
	/// </summary>
	public partial class RechargeMoney : KeyShortcutForm
	{
		/// <summary>
		/// 页面加载
		/// </summary>
		private void RechargeMoney_Load(object sender, EventArgs e)
		{
			// Controls are reset before any card data is shown, so the fingerprint button and
			// label set next are not overwritten.
			ResetUIControlValue();
			btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
			lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";

			// A card model set before load is displayed straight away and the lookup panel hidden;
			// without one the query panel lets the user find a card first.
			if (m_modelMemberCardInfo != null)
			{
				ShowCurrentMemberCardInfo(m_modelMemberCardInfo);
				panel_Query.Visible = false;						//查询控件
			}
			else
			{
				panel_Query.Show();
			}

			// Each branch shows its own print and SMS checkboxes and hides the other mode's pair,
			// so only one pair is visible.
			if (CurrentRecType == 1)
			{//储值卡
				groupBox_Recharge.Visible = true;					//充值控件
				tabControl_Count.Visible = false;
				this.Text = "储值卡充值";

				CB_PrintMoney.Visible = ZENRARENConfig.Print_AutoPrint;	//打印小票
				CB_PrintMoney.Checked = ZENRARENConfig.Print_AutoPrint;

				tabPage_Pay.Text = "马上充值";
				tabPage_His.Text = "历史充值记录";

				// BindActivity only appends items and never clears the combo, so it fills the list
				// correctly only when called once.
				BindActivity();

				//开启员工业绩
				if (ZENRARENConfig.Order_AllowStaffMoney)
				{
					lblAllowRate.Visible = true;
					lblratemoney.Visible = true;
					cbx_StaffList.Visible = true;
					txtRateMoney.Visible = true;
					// The staff list is cleared and refilled here, so only the staff row controls
					// depend on the commission setting.
					AddStaffList();
				}
				else
				{
					lblAllowRate.Visible = false;
					lblratemoney.Visible = false;
					cbx_StaffList.Visible = false;
					txtRateMoney.Visible = false;
				}

				cbx_SmsRechargeMoney.Checked = ZENRARENConfig.isSendSMS;
				cbx_SmsRechargeMoney.Visible = ZENRARENConfig.isSendSMS;	//短信通知
				cbx_SmsRechargeCount.Visible = false;				//短信通知
				CB_PrintCount.Visible = false;						//打印小票
			}
			else
			{//计次卡
				button_Save.Visible = false;
				btnExit.Visible = false;
				groupBox_Recharge.Visible = false;					//充值控件

				tabControl_Count.Visible = true;
				// The count tabs take the hidden recharge group's place and size, so both modes
				// use the same area of the form.
				tabControl_Count.Location = groupBox_Recharge.Location;
				tabControl_Count.Size = new Size(groupBox_Recharge.Width, groupBox_Recharge.Height);

				tabPage_Pay.Text = "马上充次";
				tabPage_His.Text = "历史充次记录";
				this.Text = "计次卡充次";

				CB_PrintCount.Visible = ZENRARENConfig.Print_AutoPrint;	//打印小票
				CB_PrintCount.Checked = ZENRARENConfig.Print_AutoPrint;
				cbx_SmsRechargeCount.Checked = ZENRARENConfig.isSendSMS;
				cbx_SmsRechargeCount.Visible = ZENRARENConfig.isSendSMS;	//短信通知
				CB_PrintMoney.Visible = false;						//打印小票
				cbx_SmsRechargeMoney.Visible = false;				//短信通知

				// This reads the card number from label_CardID and leaves the grid untouched when
				// no card model is set.
				UpdateCountHistoryListUIControl();
			}
		}

		//绑定优惠活动下拉框
		public void BindActivity()
		{
			object dtActivity = new CysaLix.BLL.ActivityRule().GetList(0, ActDate).Tables[0];
			if (((DataTable)dtActivity).Rows.Count != 0)
			{
				// The value-0 placeholder is worded by whether any rule exists for ActDate, and it
				// is always item 0.
				ComboBox_Activity.Items.Add(new DictionaryEntry("--请选择--", 0));
			}
			else
			{
				ComboBox_Activity.Items.Add(new DictionaryEntry("--无优惠--", 0));
			}

			//绑定非生日、非会员
			if (ZENRARENConfig.Activity_BirthdayAndCustom != 1)
			{
				// When Activity_BirthdayAndCustom is 1, only the placeholder is added, so no rule
				// can be picked here; int.Parse throws if an ID is not numeric.
				foreach (DataRow row in ((DataTable)dtActivity).Rows)
				{
					ComboBox_Activity.Items.Add(new DictionaryEntry(row["Title"].ToString(), int.Parse(row["ID"].ToString())));
				}
			}

			ComboBox_Activity.DisplayMember = "key";
			ComboBox_Activity.ValueMember = "value";

			ComboBox_Activity.SelectedIndex = 0;
		}
		
		/// <summary>
		/// 绑定员工列表，用于添加优惠方法
		/// </summary>
		private void AddStaffList()
		{
			cbx_StaffList.Items.Clear();
			// The placeholder carries "0" as a string, matching the string pk values of the staff
			// rows.
			cbx_StaffList.Items.Add(new DictionaryEntry("请选择提成员工", "0"));
			foreach (DataRow dr in Program.getDataTableOfAllStaff().Rows)
			{
				cbx_StaffList.Items.Add(new DictionaryEntry(dr["v_name"].ToString(), dr["pk"].ToString()));
			}

			cbx_StaffList.DisplayMember = "Key";
			cbx_StaffList.ValueMember = "Value";
			cbx_StaffList.SelectedIndex = 0;
		}

		/// <summary>
		/// 更新记次卡充次历史列表的样式
		/// </summary>
		private void UpdateCountHistoryListUIControl()
		{
			if (m_modelMemberCardInfo != null)
			{
				// The grid is cleared before refilling so repeated calls do not duplicate rows; a
				// GoodsID of "0" marks a category entry, anything else a product.
				dataGridViewCountHistory.Rows.Clear();
				foreach (DataRow dr in new CysaLix.BLL.CardByCount().GetList(this.label_CardID.Text).Tables[0].Rows)
				{
					dataGridViewCountHistory.Rows.Add(new object[]{
						dr["ID"].ToString(),
						dr["Msg"].ToString(),
						dr["GoodsID"].ToString() == "0"?"类别":"产品",
						dr["TotalCount"].ToString(),
						dr["OverCount"].ToString(),
						Convert.ToDecimal(dr["Money"].ToString()).ToString("0.00"),
						dr["CreateTime"].ToString()});
				}
			}
		}

		#region  优惠操作

		/// <summary>
		/// 根据充值金额和优惠方案计算赠送金额
		/// </summary>
		/// <param name="keyCode">按键值，回车时格式化充值金额</param>
		private void CalcRechargeSend(int keyCode)
		{
			decimal decMoney = 0;
			decimal decWalSend = 0;
			decimal decInputSend = 0;

			// Enter (13) rewrites the amount as two decimals, with empty becoming 0.00;
			// Convert.ToDecimal throws on non-numeric text here.
			if (keyCode == 13)
			{
				if (textBox_Money.Text.Replace("￥", "") == "")
				{
					textBox_Money.Text = "0.00";
				}
				else
				{
					textBox_Money.Text = Convert.ToDecimal(textBox_Money.Text.Replace("￥", "")).ToString("0.00");
				}
			}

			// If the text still fails to parse, decMoney stays 0 and no bonus results.
			decimal.TryParse(textBox_Money.Text.Replace("￥", ""), out decMoney);

			// A rule with Reach of 0 is skipped, which also keeps the division below from
			// dividing by zero.
			if (customActivityRule != null && customActivityRule.Reach != 0)
			{
				//按比例赠送
				if (customActivityRule.IsDouble == 1)
				{
					// IsDouble 1 gives Gave per whole step of Reach, with the remainder
					// dropped: paying 250 with step 100 and rate 20 gives (int)2.5 = 2, so 40.
					decWalSend = (int)(decMoney / customActivityRule.Reach) * customActivityRule.Gave;
				}
					//固定金额
				else if (decMoney >= customActivityRule.Reach)
				{
					// A fixed rule gives Gave once when the amount reaches Reach: 150 with Reach
					// 100 and Gave 30 gives 30, while 90 gives 0.
					decWalSend = customActivityRule.Gave;
				}
				textBox_GiveMoney.Enabled = false;
			}

			if (birthdayActivityRule != null && birthdayActivityRule.Reach != 0)
			{
				//按比例赠送
				if (birthdayActivityRule.IsDouble == 1)
				{
					// The birthday bonus is added to any custom bonus: 250 with custom 40 and a
					// fixed birthday 10 at Reach 200 gives 50.
					decWalSend = decWalSend + (int)(decMoney / birthdayActivityRule.Reach) * birthdayActivityRule.Gave;
				}
					//固定金额
				else if (decMoney >= birthdayActivityRule.Reach)
				{
					decWalSend = decWalSend + birthdayActivityRule.Gave;
				}
				textBox_GiveMoney.Enabled = false;
			}
			else
			{
				// Manual bonus entry is enabled only when no usable birthday rule is set.
				textBox_GiveMoney.Enabled = true;
			}

			// The computed bonus overwrites the box each call, so the amount read back below
			// equals decWalSend; 250 plus 40 shows 290.00.
			textBox_GiveMoney.Text = "￥" + decWalSend.ToString("0.00");

			if (textBox_GiveMoney.Text != "" && textBox_GiveMoney.Text.Replace("￥", "") != "")
			{
				decInputSend = Convert.ToDecimal(textBox_GiveMoney.Text.Replace("￥", ""));
			}

			//计算统计充值及赠送
			label_AllMoney.Text = (decMoney + decInputSend).ToString("0.00");
		}

		#endregion

		#region  UI事件

		/// <summary>
		/// tab页显示历史
		/// </summary>
		private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			// Any tab change hides the old error and reloads the payment history grid.
			label_Err.Visible = false;
			dataGridView_His.Visible = true;
			loadPaymentHistoryList();
		}
		#endregion
	}
}
