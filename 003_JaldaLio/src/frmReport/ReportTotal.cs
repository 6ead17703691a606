/*
 * Summary report form that, on load, sets up its filters and then runs the query once, so the form
 * opens already showing totals. The default window is one month back to today, covering whole
 * days. The operator list holds an all-operators entry followed by each operator from
 * EmployeeManager. The caller's CurrentMaster choice decides which entry starts selected, and the
 * time and operator header labels are filled from the controls before the query button is clicked
 * programmatically.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZENRARENControlLibrary.ButtonEx;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmReport
{
	public partial class ReportTotal : KeyShortcutForm
	{
		/// <summary>
		/// Operator name to preselect, set by the caller before the form loads; an empty string
		/// selects the all-operators entry instead.
		/// </summary>
		public string CurrentMaster;

		private string striCondition = "";

		private DateTime m_dateTimeStart;

		private DateTime m_dateTimeEnd;

		private global::System.ComponentModel.IContainer components;

		private PanelEx panelEx1;

		private ZenrarenButtonEx buttonX1;

		private ZENRARENGroupBox myGroupBox1;

		private MaskedTextBox maskedTextBox_End;

		private MaskedTextBox maskedTextBox_Start;

		private DateTimePicker dateTimePicker_End;

		private ComboBox comboBox_Master;

		private Label label5;

		private DateTimePicker dateTimePicker_Start;

		private RadioButton radioButton_Custom;

		private RadioButton radioButton_Days;

		private RadioButton radioButton_Month;

		private RadioButton radioButton_Week;

		private RadioButton radioButton_Yesterday;

		private RadioButton radioButton_Today;

		private Label label6;

		private Label label2;

		private ZENRARENGroupBox myGroupBox2;

		private Label lbl_ml_money;

		private Label label11;

		private Label lblTotal_Card;

		private Label label9;

		private Label lblTotal_Alipay;

		private Label label44;

		private Label lblTotal_WeChat;

		private Label label53;

		private Label label20;

		private Label label46;

		private Label lblSum_Count;

		private Label lblSumPay_Coupon;

		private Label lblSumPay_Alipay;

		private Label lblSumPay_WeChat;

		private Label lblSumPay_Bank;

		private Label lblSumPay_Cash;

		private Label lblSumPay_Card;

		private Label label48;

		private Label lblBack_Coupon;

		private Label lblBack_Alipay;

		private Label lblBack_WeChat;

		private Label lblBack_Bank;

		private Label lblBack_Cash;

		private Label lblBack_Card;

		private Label label42;

		private Label lblQuick_Coupon;

		private Label lblQuick_Alipay;

		private Label lblQuick_WeChat;

		private Label lblQuick_Bank;

		private Label lblQuick_Cash;

		private Label lblQuick_Card;

		private Label label89;

		private Label lblGoods_Coupon;

		private Label lblGoods_Alipay;

		private Label lblGoods_WeChat;

		private Label label79;

		private Label label74;

		private Label label75;

		private Label label76;

		private Label label77;

		private Label label78;

		private Label lblSum_Alipay;

		private Label lblSum_WeChat;

		private Label lblSum_Bank;

		private Label lblSum_Cash;

		private Label lblPoint_Alipay;

		private Label lblPoint_WeChat;

		private Label lblPoint_Bank;

		private Label lblPoint_Cash;

		private Label lblDebit_Alipay;

		private Label lblDebit_WeChat;

		private Label lblDebit_Bank;

		private Label lblDebit_Cash;

		private Label lblCount_Alipay;

		private Label lblCount_WeChat;

		private Label lblCount_Bank;

		private Label lblCount_Cash;

		private Label lblSum_Card;

		private Label label73;

		private Label lblPoint_Card;

		private Label lblDebit_Card;

		private Label label49;

		private Label label39;

		private Label label36;

		private Label label35;

		private Label lblTotal_Bank;

		private Label label21;

		private Label lblRegister_WeChat;

		private Label label19;

		private Label lblRecharge_Alipay;

		private Label lblCount_Card;

		private Label lblRecharge_WeChat;

		private Label lblRecharge_Bank;

		private Label lblRegister_Alipay;

		private Label lblRecharge_Cash;

		private Label lblRemark;

		private Label lblTotal_Cash;

		private Label label52;

		private Label lblGoods_Bank;

		private Label lblGoods_Cash;

		private Label lblGoods_Card;

		private Label label24;

		private Label label26;

		private Label lblPay_Lend;

		private Label label28;

		private Label lblPay_EmptyBill;

		private Label label30;

		private Label label33;

		private Label lblRegister_Cash;

		private Label lblRecharge_Card;

		private Label lblRegister_Bank;

		private Label label7;

		private Label label18;

		private Label lblRegister_Card;

		private Label label16;

		private Label label14;

		private Label label13;

		private Label lblMem_Number;

		private Label label4;

		private Label label12;

		private Label lblMaster;

		private Label lblTime;

		private Label label3;

		private Label label1;

		private ZenrarenButtonEx button_Query;

		private ZenrarenButtonEx btnPrint;

		private Label labelSumZenraren;

		private Label labelPointZenraren;

		private Label labelDebitZenraren;

		private Label labelCountZenraren;

		private Label label22;

		private Label labelRechargeZenraren;

		private Label labelRegisterZenraren;

		private Label labelPaySumZenraren;

		private Label labelBackZenraren;

		private Label labelQuickZenraren;

		private Label labelGoodsZenraren;

		private Label label23;

		private Label labelSumZenrarenMoney;

		private Label label10;

		private void ReportTotal_Load(object sender, EventArgs e)
		{
			// The default range runs from one month back to today. The pickers are disabled until
			// a custom range is chosen (自定义 enables them), but their Text still feeds the time
			// label and the query.
			dateTimePicker_Start.Text = DateTime.Now.AddMonths(-1).ToShortDateString();
			// AddMonths clamps to the last valid day, so opening on the 31st gives a start date on
			// the last day of a shorter previous month rather than overflowing into the current
			// one.
			dateTimePicker_End.Text = DateTime.Now.ToShortDateString();
			dateTimePicker_Start.Enabled = false;
			dateTimePicker_End.Enabled = false;
			// The time boxes stay disabled along with the pickers, so by default the range is
			// fixed to the full days chosen.
			maskedTextBox_Start.Enabled = false;
			maskedTextBox_End.Enabled = false;
			// These times make the range inclusive of both whole days: from midnight of the start
			// date to the last second of the end date.
			maskedTextBox_Start.Text = "00:00:00";
			maskedTextBox_End.Text = "23:59:59";
			List<cyvanor> operators = new EmployeeManager().getAllOperatorModel();
			// Index 0 is the all-operators entry, with the int 0 as its value. Every later entry
			// carries the operator's pk as a string, so code reading an item's Value sees two
			// different types depending on the choice.
			comboBox_Master.Items.Add(new DictionaryEntry("所有操作员", 0));
			foreach (cyvanor item in operators)
			{
				comboBox_Master.Items.Add(new DictionaryEntry(item.v_name, item.pk.ToString()));
			}
			// Key (the operator name) is what the list shows, and Value (the id) is what a
			// selection carries.
			comboBox_Master.DisplayMember = "Key";
			comboBox_Master.ValueMember = "Value";
			// Only an exact empty string takes the first branch; a null CurrentMaster is not equal
			// to "" and goes to the else branch.
			if (CurrentMaster == "")
			{
				comboBox_Master.SelectedIndex = 0;
			}
			else
			{
				// This selects by displayed text, so CurrentMaster has to match an operator's
				// v_name, as added above, to pick that entry.
				comboBox_Master.Text = CurrentMaster;
			}
			// This builds the header from the same Text values the filters hold, for example the
			// start date, then 00:00:00, then 至, then the end date and 23:59:59.
			lblTime.Text = string.Concat(dateTimePicker_Start.Text, " ", maskedTextBox_Start.Text, " 至 ", dateTimePicker_End.Text, " ", maskedTextBox_End.Text);
			// This copies the combo text after the selection above, so the header shows whichever
			// operator ended up chosen.
			lblMaster.Text = comboBox_Master.Text;
			// This runs last so that the dates, times and operator are all set before the query's
			// click handler reads them.
			button_Query.PerformClick();
		}
	}
}
