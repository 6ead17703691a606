/*
 * Handles the input side of a count-based recharge: picking what is recharged (a product, a
 * category or a combo), entering the count, choosing a payment method and entering amounts. The
 * choice is kept in label_info (the ID), label_choose/label_choose1 and textBox_Remark2, and the
 * save button reads label_info first. The isclass and isCombo flags are set from the mode radio
 * buttons and passed on to the goods search dialog. The payment handlers set rechargeType, and the
 * amount handlers keep totalPaymentMoney as the sum of all five amount boxes.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.FormsProduct;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
	public partial class RechargeCount : KeyShortcutForm
	{
		private void button_Save_Click(object sender, EventArgs e)
		{
			// Saving is refused while label_info still holds text containing "label_info", so a
			// product, category or combo must have been picked first.
			if (label_info.Text.Contains("label_info"))
			{
				MessageBoxEx.Show("请选择对应的商品，再充次", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (!checkParamValid())
			{
				return;
			}
			// The Zenraren method hands its box amount to openZENRARENPayment; every other method
			// saves directly through savePaymentCount.
			if (radioButtonZenrarenPay.Checked)
			{
				openZENRARENPayment(getPaymentMoney(zenrarenTextBoxExZenraren.Text));
			}
			else
			{
				savePaymentCount();
			}
		}

		private void radioButton_single_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_single.Checked)
			{
				label_title.Text = "选择产品:";
				linkLabel_Choose.Visible = true;
				comboBox_Class.Visible = false;
				textBox_Remark2.Text = "";
				isclass = 0;
				isCombo = 0;
			}
			else if (radioButton_class.Checked)
			{
				// The classes are loaded before the category combo box is shown.
				loadGoodsClasses();
				label_title.Text = "选择分类:";
				linkLabel_Choose.Visible = false;
				comboBox_Class.Visible = true;
				comboBox_Class.Location = new Point(linkLabel_Choose.Location.X, linkLabel_Choose.Location.Y - 3);
				textBox_Remark2.Text = "";
				isclass = 1;
				isCombo = 0;
			}
			else
			{
				label_title.Text = "选择套餐:";
				linkLabel_Choose.Visible = true;
				comboBox_Class.Visible = false;
				textBox_Remark2.Text = "";
				isclass = 0;
				isCombo = 1;
			}
			// Switching mode clears the previous pick, so an ID chosen in one mode is not saved
			// under another.
			label_info.Text = "";
			label_choose.Text = "";
		}

		private void comboBox_Class_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is assumed non-null here, and SelectedItem is assumed to be a
			// DataRowView with the ClassName column of the goods-class list.
			label_info.Text = comboBox_Class.SelectedValue.ToString();
			label_msg.Text = ((DataRowView)comboBox_Class.SelectedItem)["ClassName"].ToString().Replace("-", "");
			label_choose.Text = "类别编号:" + label_info.Text;
			label_choose1.Text = "产品名称:" + label_msg.Text;
			textBox_Remark2.Text = "类别名称:" + label_msg.Text;
			textBox_Count.Focus();
		}

		private void textBox_Count_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Fullwidth digits sit 65248 (0xFEE0) above ASCII digits, so '１' (65297) becomes '1'
			// (49). Other keys pass through unchanged.
			if (e.KeyChar >= '０' && e.KeyChar <= '９')
			{
				e.KeyChar = (char)(e.KeyChar - 65248);
			}
		}

		private void textBox_Count_Leave(object sender, EventArgs e)
		{
			string text = textBox_Count.Text;
			bool isNegative = false;
			// A leading minus is removed before parsing and added back afterwards. For example,
			// "-12" parses as 12 and the box shows "-12" again.
			if (text.Length > 0 && text.Substring(0, 1) == "-")
			{
				text = text.Substring(1, text.Length - 1);
				isNegative = true;
			}
			int result;
			// Text that isn't a valid Int32, such as "abc" or "99999999999", resets the count to
			// "0".
			if (!int.TryParse(text, out result))
			{
				textBox_Count.Text = "0";
				return;
			}
			if (isNegative)
			{
				textBox_Count.Text = "-" + text;
			}
		}

		private void textBox_Remark2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '０' && e.KeyChar <= '９')
			{
				e.KeyChar = (char)(e.KeyChar - 65248);
			}
		}

		private void radioButton_Cash_CheckedChanged(object sender, EventArgs e)
		{
			// Every amount box is disabled and reset to "0.00" first, so amounts typed under the
			// previous method are discarded. Then only the boxes for the checked method are
			// enabled.
			textBox_cash.Enabled = false;
			textBox_bank.Enabled = false;
			textBox_wechat.Enabled = false;
			textBox_alipay.Enabled = false;
			zenrarenTextBoxExZenraren.Enabled = false;
			textBox_cash.Text = "0.00";
			textBox_bank.Text = "0.00";
			textBox_wechat.Text = "0.00";
			textBox_alipay.Text = "0.00";
			zenrarenTextBoxExZenraren.Text = "0.00";
			if (radioButton_Cash.Checked)
			{
				textBox_cash.Enabled = true;
				rechargeType = RechargeType.CountCash;
			}
			if (radioButton_Bank.Checked)
			{
				textBox_bank.Enabled = true;
				rechargeType = RechargeType.CountBank;
			}
			if (radioButton_WeChat.Checked)
			{
				textBox_wechat.Enabled = true;
				rechargeType = RechargeType.CountWchat;
			}
			if (radioButton_Alipay.Checked)
			{
				textBox_alipay.Enabled = true;
				rechargeType = RechargeType.CountAlipay;
			}
			// Union payment enables all five boxes so one recharge can be split across the
			// methods.
			if (radioButton_Union.Checked)
			{
				textBox_cash.Enabled = true;
				textBox_bank.Enabled = true;
				textBox_wechat.Enabled = true;
				textBox_alipay.Enabled = true;
				zenrarenTextBoxExZenraren.Enabled = true;
				rechargeType = RechargeType.CountUnion;
			}
			if (radioButtonZenrarenPay.Checked)
			{
				zenrarenTextBoxExZenraren.Enabled = true;
				rechargeType = RechargeType.CountTzxpay;
			}
		}

		private void textBox_cash_Enter(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Clears the "0.00" placeholder so typing starts in an empty box.
			if (textBox.Text == "0.00")
			{
				textBox.Text = "";
			}
		}

		private void textBox_cash_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '０' && e.KeyChar <= '９')
			{
				e.KeyChar = (char)(e.KeyChar - 65248);
			}
		}

		private void textBox_cash_Leave(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			decimal result;
			// The ￥ prefix is stripped before parsing. Invalid text or zero shows "0.00", and
			// other values are formatted to two decimals, e.g. "12.5" becomes "￥12.50".
			if (!decimal.TryParse(textBox.Text.Replace("￥", ""), out result))
			{
				textBox.Text = "0.00";
				return;
			}
			if (result == decimal.Zero)
			{
				textBox.Text = "0.00";
				return;
			}
			textBox.Text = "￥" + result.ToString("0.00");
		}

		private void textBox_cash_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// A minus sign in any amount disables the staff list and makes the rate amount
			// read-only. Nothing here turns them back on.
			if (textBox.Text.Contains("-"))
			{
				cbx_StaffList.Enabled = false;
				txtRateMoney.ReadOnly = true;
			}
			decimal result;
			// The total is recomputed only when the changed box parses, and it always sums all
			// five boxes.
			if (decimal.TryParse(textBox.Text.Replace("￥", ""), out result))
			{
				totalPaymentMoney = getPaymentMoney(textBox_cash.Text.Replace("￥", "")) + getPaymentMoney(textBox_bank.Text.Replace("￥", "")) + getPaymentMoney(textBox_wechat.Text.Replace("￥", "")) + getPaymentMoney(textBox_alipay.Text.Replace("￥", "")) + getPaymentMoney(zenrarenTextBoxExZenraren.Text.Replace("￥", ""));
			}
		}

		private void OnGoodsSelected(ModelGoods modelGoods)
		{
			label_choose.Text = "产品编号:" + modelGoods.GoodsCode;
			label_choose1.Text = "产品名称: " + modelGoods.Name;
			// The goods ID stored here is the value the save check relies on.
			label_info.Text = modelGoods.ID.ToString();
			textBox_Remark2.Text = "产品编号:" + modelGoods.GoodsCode + " 产品名称:" + modelGoods.Name;
			label_msg.Text = modelGoods.Name;
		}

		private void linkLabel_Choose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// In category mode the link is hidden, so neither branch runs. Combo mode also lets
			// the search dialog query the database.
			if (radioButton_single.Checked)
			{
				SearchGoods searchGoods = new SearchGoods
				{
					isChooseCombo = isCombo,
					Location = new Point(this.Location.X + 15, this.Location.Y - 25)
				};
				searchGoods.SearchGoodsSelected += OnGoodsSelected;
				searchGoods.ShowDialog(this);
			}
			if (radioButton_Combo.Checked)
			{
				SearchGoods comboSearchGoods = new SearchGoods
				{
					isChooseCombo = isCombo,
					AllowQueryDB = true,
					Location = new Point(this.Location.X + 15, this.Location.Y - 25)
				};
				comboSearchGoods.SearchGoodsSelected += OnGoodsSelected;
				comboSearchGoods.ShowDialog(this);
			}
			// Runs after the modal dialog closes, so focus moves to the count box once a selection
			// is made.
			textBox_Count.Focus();
		}
	}
}
