/*
 * Builds a form of six labelled text boxes and saves a new supplier from them. Save checks in
 * order: code and name not blank after trimming, then the code not already present via Exists,
 * then builds the model and saves it. Only a successful save writes an operation log entry and
 * closes with OK. A failed save shows a message and keeps the form open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;

namespace JaldaLio.FormsSystemSet
{
    /// <summary>
    /// 添加供应商: code and name are required, a code may be used once.
    /// </summary>
    public class SupplierAdd : KeyShortcutForm
    {
        private TextBox textBox_Code;
        private TextBox textBox_Name;
        private TextBox textBox_Phone;
        private TextBox textBox_Net;
        private TextBox textBox_Address;
        private TextBox textBox_Remark;
        private Button button_Save;
        private Button button_Cancel;

        public SupplierAdd()
        {
            this.InitializeComponent();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            string code = this.textBox_Code.Text.Trim(), name = this.textBox_Name.Text.Trim();
            if (code == "" || name == "")
            {
                MessageBox.Show("供应商编号和名称不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Supplier supplier = new Supplier();
            // The trimmed code is both the one checked here and the one stored.
            if (supplier.Exists(code))
            {
                MessageBox.Show("供应商编号已存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Both dates get the current time and the decimal starts at 0; phone, site, address
            // and remark are stored trimmed and may be empty.
            ModelSupplier model = new ModelSupplier(code, name, this.textBox_Phone.Text.Trim(), this.textBox_Net.Text.Trim(), this.textBox_Address.Text.Trim(), DateTime.Now, DateTime.Now, 0M, this.textBox_Remark.Text.Trim());
            if (supplier.Save(model))
            {
                SystemLogManager.writeOperationLog("供应商管理", ManagerType.ManagerInsert, "添加供应商：" + name);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("添加供应商失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Rows are 30 pixels apart and the label sits 3 pixels below its box; row 2 puts the label
        /// at y 75 and the box at y 72.
        /// </summary>
        private TextBox AddField(string label, string name, int row)
        {
            base.Controls.Add(new Label { AutoSize = true, Location = new Point(12, 15 + row * 30), Text = label });
            TextBox textBox = new TextBox { Location = new Point(90, 12 + row * 30), Name = name, Size = new Size(200, 21) };
            base.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.textBox_Code = this.AddField("编号:", "textBox_Code", 0);
            this.textBox_Name = this.AddField("名称:", "textBox_Name", 1);
            this.textBox_Phone = this.AddField("电话:", "textBox_Phone", 2);
            this.textBox_Net = this.AddField("网址:", "textBox_Net", 3);
            this.textBox_Address = this.AddField("地址:", "textBox_Address", 4);
            this.textBox_Remark = this.AddField("备注:", "textBox_Remark", 5);
            this.button_Save = new Button { Location = new Point(110, 195), Name = "button_Save", Size = new Size(75, 28), Text = "保存" };
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.button_Cancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(200, 195), Name = "button_Cancel", Size = new Size(75, 28), Text = "取消" };
            base.Controls.Add(this.button_Save);
            base.Controls.Add(this.button_Cancel);
            base.CancelButton = this.button_Cancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(310, 235);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SupplierAdd";
            base.Text = "添加供应商";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
