/*
 * A WinForms user control that takes a commission department from a drop-down list, a choice
 * between fixed amount and fixed proportion, and an amount in a text box. Read-only properties
 * hand the inner controls to the host form, which fills the list and reads the entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
	public class ZENRARENKickback : UserControl
	{
		private IContainer components;
		private ComboBox cboDep;
		private Label label1;
		private Label label2;
		private RadioButton rbtnMoney;
		private RadioButton rbtnProportion;
		private Label label3;
		private TextBox txtAmount;

		[Browsable(true)]
		[Description("部门下拉框")]
		[Category("TZX属性")]
		public ComboBox GetcboDep
		{
			get { return cboDep; }
		}

		[Browsable(true)]
		[Category("TZX属性")]
		[Description("按固定金额提成方式选择项")]
		public RadioButton GetrbtnMoney
		{
			get { return rbtnMoney; }
		}

		[Browsable(true)]
		[Description("按固定比例提成方式选择项")]
		[Category("TZX属性")]
		public RadioButton GetrbtnProportion
		{
			get { return rbtnProportion; }
		}

		[Description("提成额度文本框")]
		[Browsable(true)]
		[Category("TZX属性")]
		public TextBox GettxtAmount
		{
			get { return txtAmount; }
		}

		public ZENRARENKickback()
		{
			InitializeComponent();
		}

		private void ZENRARENKickback_Load(object sender, EventArgs e)
		{
			// Any data source the host binds must have items with properties of these names.
			cboDep.DisplayMember = "displayMember";
			cboDep.ValueMember = "valueMember";
		}

		private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Convert full-width digits to ASCII digits
			if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
			{
				// Subtracting 65248 maps 65296–65305 onto ASCII 48–57, so full-width 5 (65301)
				// becomes '5' (53); other keys pass unchanged.
				e.KeyChar = (char)(e.KeyChar - 65248);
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

		private void InitializeComponent()
		{
			cboDep = new ComboBox();
			label1 = new Label();
			label2 = new Label();
			rbtnMoney = new RadioButton();
			rbtnProportion = new RadioButton();
			label3 = new Label();
			txtAmount = new TextBox();
			SuspendLayout();
			cboDep.DropDownStyle = ComboBoxStyle.DropDownList;
			cboDep.FormattingEnabled = true;
			cboDep.Location = new Point(62, 4);
			cboDep.Name = "cboDep";
			cboDep.Size = new Size(100, 20);
			cboDep.TabIndex = 0;
			label1.AutoSize = true;
			label1.Location = new Point(3, 8);
			label1.Name = "label1";
			label1.Size = new Size(65, 12);
			label1.TabIndex = 1;
			label1.Text = "提成部门：";
			label2.AutoSize = true;
			label2.Location = new Point(3, 34);
			label2.Name = "label2";
			label2.Size = new Size(65, 12);
			label2.TabIndex = 2;
			label2.Text = "提成方式：";
			rbtnMoney.AutoSize = true;
			rbtnMoney.Checked = true;
			rbtnMoney.Location = new Point(61, 33);
			rbtnMoney.Name = "rbtnMoney";
			rbtnMoney.Size = new Size(71, 16);
			rbtnMoney.TabIndex = 3;
			rbtnMoney.TabStop = true;
			rbtnMoney.Text = "固定金额";
			rbtnMoney.UseVisualStyleBackColor = true;
			rbtnProportion.AutoSize = true;
			rbtnProportion.Location = new Point(132, 33);
			rbtnProportion.Name = "rbtnProportion";
			rbtnProportion.Size = new Size(71, 16);
			rbtnProportion.TabIndex = 4;
			rbtnProportion.TabStop = true;
			rbtnProportion.Text = "固定比例";
			rbtnProportion.UseVisualStyleBackColor = true;
			label3.AutoSize = true;
			label3.Location = new Point(3, 60);
			label3.Name = "label3";
			label3.Size = new Size(65, 12);
			label3.TabIndex = 5;
			label3.Text = "提成额度：";
			txtAmount.Location = new Point(62, 56);
			txtAmount.Name = "txtAmount";
			txtAmount.Size = new Size(100, 21);
			txtAmount.TabIndex = 6;
			txtAmount.KeyPress += new KeyPressEventHandler(txtAmount_KeyPress);
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			Controls.Add(cboDep);
			Controls.Add(txtAmount);
			Controls.Add(label3);
			Controls.Add(rbtnProportion);
			Controls.Add(rbtnMoney);
			Controls.Add(label2);
			Controls.Add(label1);
			Name = "ZENRARENKickback";
			Size = new Size(199, 84);
			Load += new EventHandler(ZENRARENKickback_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
