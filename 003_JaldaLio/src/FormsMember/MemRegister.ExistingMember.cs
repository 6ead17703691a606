/*
 * Fills and drives the existing-member parts of the member form. initControlOfMemberInfo loads one
 * card record by member ID into the controls. ShowCountCardList fills the count-card grid and
 * appends reminder rules to m_remindList, which BindRemindList then redraws. The expiry-date
 * picker, the days textbox and the expiry checkbox update one another through their change
 * handlers. The key handlers move focus on Enter and turn full-width digits into ASCII ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
	public partial class MemRegister : KeyShortcutForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCountCardList(List<ModelCardByCount> list, List<ModelRemindRule> listReule)
		{
			// Running total of remaining uses across all cards, including cards that get no grid
			// row.
			int num = 0;
			foreach (ModelCardByCount list2 in list)
			{
				// Cards with no uses left get no row, but still add 0 to the total. For OverCount
				// values 3, 0 and 2 there are two rows and the tab reads 5.
				if (list2.OverCount != 0)
				{
					// A GoodsID of 0 marks a category card; any other value marks a product card.
					dataGridView_List.Rows.Add("", list2.Msg, list2.GoodsID == 0 ? "类别" : "产品", list2.TotalCount, list2.OverCount, list2.Money.ToString("0.00"), list2.CreateTime);
				}
				num += list2.OverCount;
			}
			// Rules are appended, so m_remindList keeps whatever it already held, and
			// BindRemindList shows both the old and the new entries.
			foreach (ModelRemindRule item in listReule)
			{
				TempRemind item2 = new TempRemind(item);
				this.m_remindList.Add(item2);
			}
			this.BindRemindList();
			this.dataGridView_List.Height = 128;
			// These three links are hidden whenever a count-card list is shown.
			this.linkLabel_Count_Add.Visible = false;
			this.linkLabel_Count_Edit.Visible = false;
			this.linkLabel_Count_Delete.Visible = false;
			this.tabPage_count.Text = "计次卡信息(剩余" + num + "次)";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindRemindList()
		{
			// Rebuilds the grid from m_remindList each time, so repeat calls do not duplicate rows.
			this.dgvOverList.Rows.Clear();
			for (int i = 0; i < this.m_remindList.Count; i++)
			{
				TempRemind tempRemind = this.m_remindList[i];
				this.dgvOverList.Rows.Add(tempRemind.Guid, tempRemind.RemindruleInfo.Title, tempRemind.RemindruleInfo.Date, tempRemind.RemindruleInfo.Content);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartRemindThread()
		{
			// The thread is marked as background so it does not keep the process alive once the
			// form's foreground threads end.
			Thread thread = new Thread(this.BindMemberCard);
			thread.IsBackground = true;
			thread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initControlOfMemberInfo()
		{
			if (this.currentMemberInfo != null)
			{
				DataSet itemAll = new JaldaLio.CysaLix.BLL.MemCard().GetItemAll(this.currentMemberInfo.ID);
				// Fields are filled only when exactly one row matches the member ID; zero or several
				// rows leave the form untouched.
				if (itemAll.Tables[0].Rows.Count == 1)
				{
					DataRow dataRow = itemAll.Tables[0].Rows[0];
					// m_strMemID holds the raw CardID, while textBoxCardNo gets the FormatCardNo
					// version of it.
					this.m_strMemID = dataRow["CardID"].ToString();
					this.Text = "修改会员信息";
					this.checkBoxSaveContinueAdd.Visible = false;
					if (!ZENRARENConfig.isSendSMS)
					{
						this.checkSendSMS.Visible = false;
					}
					else if (this.Text != "修改会员信息")
					{
						this.checkSendSMS.Visible = true;
						this.checkSendSMS.Checked = true;
					}
					else
					{
						this.checkSendSMS.Visible = false;
					}
					// An empty paymoney shows as 0.00 rather than going through Convert.ToDecimal.
					this.txtCardPay.Text = ((!string.Equals(dataRow["paymoney"].ToString(), "")) ? Convert.ToDecimal(dataRow["paymoney"]).ToString("0.00") : "0.00");
					this.txtEmail.Text = dataRow["Email"].ToString();
					this.textBoxCardSurfaceNo.Text = this.FormatCardNo(dataRow["CardmianID"].ToString());
					this.dtpCreateTime.Value = (DateTime)dataRow["CreateTime"];
					this.txtBalance.Text = Convert.ToDecimal(dataRow["Money"]).ToString("0.00");
					this.txtPoint.Text = Convert.ToInt32(dataRow["Point"]).ToString("0");
					this.checkBoxIsPointAuto.Checked = dataRow["IsPointAuto"].ToString() != "0";
					this.txtRemark.Text = dataRow["Remark"].ToString();
					this.txtRefCardID.Text = dataRow["RefererCard"].ToString();
					this.label_RefererID.Text = ((!string.Equals(dataRow["RefererID"].ToString(), "")) ? dataRow["RefererID"].ToString() : "0");
					this.label_RefererName.Text = dataRow["RefererName"].ToString();
					// Once a referrer card is stored, the field is locked so it cannot be changed
					// here.
					if (!string.Equals(this.txtRefCardID.Text, ""))
					{
						this.txtRefCardID.Enabled = false;
					}
					this.textBoxCardNo.Text = this.FormatCardNo(dataRow["CardID"].ToString());
					this.txtPwd.Text = dataRow["Password"].ToString();
					this.txtRePwd.Text = dataRow["Password"].ToString();
					// The password fields are filled from the record but disabled, so this form
					// cannot change them.
					this.txtRePwd.Enabled = false;
					this.txtPwd.Enabled = false;
					this.txtName.Text = dataRow["Name"].ToString();
					this.txtPhoneNumber.Text = dataRow["Mobile"].ToString();
					this.txt_ShenFZ.Text = dataRow["IDCard"].ToString();
					// The loop does not stop on a match, so if several items share the stored
					// LevelID, the last one stays selected.
					IEnumerator enumerator = this.cmbLevel.Items.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							ComplexItemModel complexItemModel = (ComplexItemModel)enumerator.Current;
							if (!complexItemModel.ValueMember.ToString().Equals(dataRow["LevelID"].ToString()))
							{
								continue;
							}
							this.cmbLevel.SelectedItem = complexItemModel;
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					// State and Sex are stored as combo indexes. An empty Sex selects index 0.
					this.cboState.SelectedIndex = int.Parse(dataRow["State"].ToString());
					this.cmbGender.SelectedIndex = ((!string.Equals(dataRow["Sex"].ToString(), "")) ? int.Parse(dataRow["Sex"].ToString()) : 0);
					string text = dataRow["Photo"].ToString();
					// Only paths that start with "http" are loaded as URLs. Any other value is
					// treated as a path under drive D:.
					if (text.IndexOf("http") != 0)
					{
						// A member without a stored photo file keeps the empty picture; Load would throw.
						if (System.IO.File.Exists("D:" + text))
							this.pictureBoxMemberPhoto.Load("D:" + text);
					}
					else
					{
						this.pictureBoxMemberPhoto.Load(text);
					}
					this.labPhoto.Text = text;
					// PastTime is read only when IsPast is nonzero, so records without an expiry
					// never have that column parsed.
					this.checkBoxIsOverTime.Checked = dataRow["IsPast"].ToString() != "0";
					if (this.checkBoxIsOverTime.Checked)
					{
						this.dtpPastTime.Value = Convert.ToDateTime(dataRow["PastTime"].ToString());
					}
					this.textBoxExPastDay.Text = dataRow["PastDay"].ToString();
					this.dateTimePickerMemberBirthday.Checked = dataRow["EnableBirthday"].ToString().Equals("0");
					// The stored birthday is loaded only when the picker ends up checked.
					if (this.dateTimePickerMemberBirthday.Checked)
					{
						this.dateTimePickerMemberBirthday.Value = Convert.ToDateTime(dataRow["Birthday"].ToString());
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetLevel setLevel = new SetLevel();
			setLevel.StartPosition = FormStartPosition.CenterParent;
			// The level combo is refilled through init_card_level whenever the level editor
			// closes.
			setLevel.levelFormClosed += this.init_card_level;
			setLevel.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init_card_level(string string_1)
		{
			// The list is cleared first, so reloading it never leaves duplicate levels.
			this.cmbLevel.Items.Clear();
			this.cmbLevel.DisplayMember = "displayMember";
			this.cmbLevel.ValueMember = "valueMember";
			List<ModelCardLevel> cardLevelList = new JaldaLio.CysaLix.BLL.CardLevel().GetCardLevelList();
			// With a null list the combo stays empty and nothing is selected.
			if (cardLevelList == null)
			{
				return;
			}
			foreach (ModelCardLevel current in cardLevelList)
			{
				ComplexItemModel item = new ComplexItemModel(current.LevelName, current.ID);
				item.Tag = current;
				this.cmbLevel.Items.Add(item);
			}
			if (this.cmbLevel.Items.Count > 0)
			{
				this.cmbLevel.SelectedIndex = 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBoxCardNo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter moves focus to the name field instead of submitting the form.
				this.txtName.Focus();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBoxCardNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Full-width digits are shifted down by 65248 to ASCII. For example, '０' is 65296, and
			// 65296 − 65248 = 48, which is '0'.
			if (e.KeyChar >= '０' && e.KeyChar <= '９')
			{
				e.KeyChar = (char)((int)e.KeyChar - 65248);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPwd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Selecting all lets the user overwrite the confirmation in one go.
				this.txtRePwd.Focus();
				this.txtRePwd.SelectAll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '０' && e.KeyChar <= '９')
			{
				// Same full-width to ASCII digit shift as the card-number box.
				e.KeyChar = (char)((int)e.KeyChar - 65248);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkIsPast_CheckedChanged(object sender, EventArgs e)
		{
			// The expiry date can be edited only while the expiry checkbox is ticked.
			this.dtpPastTime.Enabled = this.checkBoxIsOverTime.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dtpPastTime_ValueChanged(object sender, EventArgs e)
		{
			// TimeSpan.Days truncates the value. A date 3.5 days ahead shows as 3, and a past date
			// gives a negative number.
			TimeSpan timeSpan = this.dtpPastTime.Value - DateTime.Now;
			int num = Convert.ToInt32(timeSpan.Days);
			this.textBoxExPastDay.Text = num.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txt_pastDay_TextChanged(object sender, EventArgs e)
		{
			// A negative count written by dtpPastTime_ValueChanged is cleared here, and clearing
			// it runs this handler again with empty text.
			if (this.textBoxExPastDay.Text.Contains("-"))
			{
				this.textBoxExPastDay.Text = "";
				return;
			}
			int days;
			if (this.textBoxExPastDay.Text == "")
			{
				days = 0;
			}
			else
			{
				days = int.Parse(this.textBoxExPastDay.Text);
			}
			// Any positive day count ticks the expiry box. Zero or an empty field unticks it and
			// resets the picker to now.
			if (days > 0)
			{
				this.checkBoxIsOverTime.Checked = true;
				return;
			}
			this.checkBoxIsOverTime.Checked = false;
			this.dtpPastTime.Value = DateTime.Now;
		}
	}
}
