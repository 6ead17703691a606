/*
 * Prints the business totals shown on the form. It fetches a data set for the current condition
 * string, loads a FastReport template from a configured path, copies each summary label's text
 * into a named report parameter, then builds and previews the report. The print path reads the
 * labels' displayed Text rather than recomputing anything, so it depends on the labels already
 * holding the totals. A radio-button handler switches the custom date-range inputs on and off, and
 * Dispose releases the form's component container.
 */
using FastReport;
using System;
using System.Data;
using System.Windows.Forms;
using ZENRARENCommonFunction;
using JaldaLio.FrmBase;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.frmReport
{
	/// <summary>
	/// 经营总报表
	/// </summary>
	public partial class ReportTotal : KeyShortcutForm
	{
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// The data is queried again on every click using striCondition, while the parameters
			// below come from label text. The rows and the figures match only if the labels were
			// filled from the same condition.
			DataSet dataSet = new ContextAndReport().GetTotalReportData(this.striCondition);
			Report report = new Report();
			// RegisterData registers tables under their TableName, so the first table is renamed
			// to "Table" before registration, presumably so it matches the data source name the
			// template expects.
			dataSet.Tables[0].TableName = "Table";
			// The template is loaded before data and parameters are supplied, so that they apply
			// to the loaded report definition.
			report.Load(ClsGlobal.ReportTotalPath);
			report.RegisterData(dataSet);
			// Each parameter name must match one defined in the template. Values are passed as the
			// labels' strings, so the report shows whatever formatting the labels show.
			report.SetParameterValue("Time", this.lblTime.Text);
			report.SetParameterValue("master", this.lblMaster.Text);
			report.SetParameterValue("M_AddNumber", this.lblMem_Number.Text);
			report.SetParameterValue("Register_Card", this.lblRegister_Card.Text);
			report.SetParameterValue("Register_Cash", this.lblRegister_Cash.Text);
			report.SetParameterValue("Register_Bank", this.lblRegister_Bank.Text);
			report.SetParameterValue("Register_Wechat", this.lblRegister_WeChat.Text);
			report.SetParameterValue("Register_Alipay", this.lblRegister_Alipay.Text);
			report.SetParameterValue("Register_zenraren", this.labelRegisterZenraren.Text);
			report.SetParameterValue("Recharge_Card", this.lblRecharge_Card.Text);
			report.SetParameterValue("Recharge_Cash", this.lblRecharge_Cash.Text);
			report.SetParameterValue("Recharge_Bank", this.lblRecharge_Bank.Text);
			report.SetParameterValue("Recharge_Wechat", this.lblRecharge_WeChat.Text);
			report.SetParameterValue("Recharge_Alipay", this.lblRecharge_Alipay.Text);
			report.SetParameterValue("Recharge_zenraren", this.labelRechargeZenraren.Text);
			report.SetParameterValue("Count_Card", this.lblCount_Card.Text);
			report.SetParameterValue("Count_Cash", this.lblCount_Cash.Text);
			report.SetParameterValue("Count_Bank", this.lblCount_Bank.Text);
			report.SetParameterValue("Count_Wechat", this.lblCount_WeChat.Text);
			report.SetParameterValue("Count_Alipay", this.lblCount_Alipay.Text);
			report.SetParameterValue("Count_zenraren", this.labelCountZenraren.Text);
			report.SetParameterValue("Debit_Card", this.lblDebit_Card.Text);
			report.SetParameterValue("Debit_Cash", this.lblDebit_Cash.Text);
			report.SetParameterValue("Debit_Bank", this.lblDebit_Bank.Text);
			report.SetParameterValue("Debit_Wechat", this.lblDebit_WeChat.Text);
			report.SetParameterValue("Debit_Alipay", this.lblDebit_Alipay.Text);
			report.SetParameterValue("Debit_zenraren", this.labelDebitZenraren.Text);
			report.SetParameterValue("Point_Card", this.lblPoint_Card.Text);
			report.SetParameterValue("Point_Cash", this.lblPoint_Cash.Text);
			report.SetParameterValue("Point_Bank", this.lblPoint_Bank.Text);
			report.SetParameterValue("Point_Wechat", this.lblPoint_WeChat.Text);
			report.SetParameterValue("Point_Alipay", this.lblPoint_Alipay.Text);
			report.SetParameterValue("Point_zenraren", this.labelPointZenraren.Text);
			report.SetParameterValue("Goods_Card", this.lblGoods_Card.Text);
			report.SetParameterValue("Goods_Cash", this.lblGoods_Cash.Text);
			report.SetParameterValue("Goods_Bank", this.lblGoods_Bank.Text);
			report.SetParameterValue("Goods_Wechat", this.lblGoods_WeChat.Text);
			report.SetParameterValue("Goods_Alipay", this.lblGoods_Alipay.Text);
			// Goods, Quick and Back each carry a Coupon value that the Register, Recharge, Count,
			// Debit and Point groups do not.
			report.SetParameterValue("Goods_Coupon", this.lblGoods_Coupon.Text);
			report.SetParameterValue("Goods_zenraren", this.labelGoodsZenraren.Text);
			// Pay_Lend and Pay_EmptyBill are single values with no per-payment-method breakdown.
			report.SetParameterValue("Pay_Lend", this.lblPay_Lend.Text);
			report.SetParameterValue("Pay_EmptyBill", this.lblPay_EmptyBill.Text);
			report.SetParameterValue("Quick_Card", this.lblQuick_Card.Text);
			report.SetParameterValue("Quick_Cash", this.lblQuick_Cash.Text);
			report.SetParameterValue("Quick_Bank", this.lblQuick_Bank.Text);
			report.SetParameterValue("Quick_Wechat", this.lblQuick_WeChat.Text);
			report.SetParameterValue("Quick_Alipay", this.lblQuick_Alipay.Text);
			report.SetParameterValue("Quick_Coupon", this.lblQuick_Coupon.Text);
			report.SetParameterValue("Quick_zenraren", this.labelQuickZenraren.Text);
			report.SetParameterValue("Sum_Count", this.lblSum_Count.Text);
			report.SetParameterValue("Back_Card", this.lblBack_Card.Text);
			report.SetParameterValue("Back_Cash", this.lblBack_Cash.Text);
			report.SetParameterValue("Back_Bank", this.lblBack_Bank.Text);
			report.SetParameterValue("Back_Wechat", this.lblBack_WeChat.Text);
			report.SetParameterValue("Back_Alipay", this.lblBack_Alipay.Text);
			report.SetParameterValue("Back_Coupon", this.lblBack_Coupon.Text);
			report.SetParameterValue("Back_zenraren", this.labelBackZenraren.Text);
			report.SetParameterValue("Total_Cash", this.lblTotal_Cash.Text);
			report.SetParameterValue("Total_Bank", this.lblTotal_Bank.Text);
			report.SetParameterValue("Total_Wechat", this.lblTotal_WeChat.Text);
			report.SetParameterValue("Total_Alipay", this.lblTotal_Alipay.Text);
			report.SetParameterValue("Total_Card", this.lblTotal_Card.Text);
			// Total_zenraren reads labelSumZenrarenMoney, while Sum_zenraren below reads a
			// different label, labelSumZenraren. The two must not be swapped.
			report.SetParameterValue("Total_zenraren", this.labelSumZenrarenMoney.Text);
			report.SetParameterValue("Sum_Card", this.lblSum_Card.Text);
			report.SetParameterValue("Sum_Cash", this.lblSum_Cash.Text);
			report.SetParameterValue("Sum_Bank", this.lblSum_Bank.Text);
			report.SetParameterValue("Sum_Wechat", this.lblSum_WeChat.Text);
			report.SetParameterValue("Sum_Alipay", this.lblSum_Alipay.Text);
			report.SetParameterValue("Sum_zenraren", this.labelSumZenraren.Text);
			report.SetParameterValue("SumPay_Card", this.lblSumPay_Card.Text);
			report.SetParameterValue("SumPay_Cash", this.lblSumPay_Cash.Text);
			report.SetParameterValue("SumPay_Bank", this.lblSumPay_Bank.Text);
			report.SetParameterValue("SumPay_Wechat", this.lblSumPay_WeChat.Text);
			report.SetParameterValue("SumPay_Alipay", this.lblSumPay_Alipay.Text);
			report.SetParameterValue("SumPay_zenraren", this.labelPaySumZenraren.Text);
			// The template key is SPay_Coupon even though the label follows the SumPay naming, so
			// the key given here is the one the template must define.
			report.SetParameterValue("SPay_Coupon", this.lblSumPay_Coupon.Text);
			// Prepare builds the report pages from the registered data and parameters, and
			// ShowPrepared then opens those prepared pages in a preview window.
			report.Prepare();
			report.ShowPrepared();
		}

		/// <summary>
		/// Only radioButton_Custom's state is checked, so the two date pickers and two masked boxes
		/// are always enabled or disabled together.
		/// </summary>
		private void OgohPuBcv_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton_Custom.Checked)
			{
				this.dateTimePicker_End.Enabled = true;
				this.dateTimePicker_Start.Enabled = true;
				this.maskedTextBox_Start.Enabled = true;
				this.maskedTextBox_End.Enabled = true;
			}
			else
			{
				this.dateTimePicker_End.Enabled = false;
				this.dateTimePicker_Start.Enabled = false;
				this.maskedTextBox_Start.Enabled = false;
				this.maskedTextBox_End.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components may be null when the form created no designer components, hence the check
			// before disposing it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The base class is disposed on both the disposing and finalizer paths, whatever the
			// outcome of the check above.
			base.Dispose(disposing);
		}
	}
}
