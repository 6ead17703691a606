/*
 * Lists the classes under one parent and rebinds from the database after load, after each add and
 * after each delete, so the list always shows the stored state. Add stores the trimmed name under
 * ParentID. Delete first asks CheckHasGoods about the selected ID against the whole class table.
 * On close the event hands the opener whatever text is still in the name box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 商品类别设置: adds and deletes goods classes below a parent class (isCombo 1: the combo
    /// class 3, otherwise the top level). A class that holds goods, itself or below, is not
    /// deleted (CheckHasGoods). Closing tells the opener through ClassFormClosed.
    /// </summary>
    public class ProductClassifySet : KeyShortcutForm
    {
        public int isCombo;
        private ListBox listBox_Class;
        private TextBox textBox_ClassName;
        private Button button_Add;
        private Button button_Delete;

        public event ClassFormClosedHandler ClassFormClosed;

        public ProductClassifySet()
        {
            this.InitializeComponent();
        }

        public void OpenForm(Form owner)
        {
            this.ShowDialog(owner);
        }

        private int ParentID
        {
            // Combo mode puts classes under parent 3; any other isCombo value, including the
            // default 0, uses the top level 0.
            get { return this.isCombo == 1 ? 3 : 0; }
        }

        private void BindClasses()
        {
            // ParentID is an int, so the filter is built only from a number, e.g. "ParentID=3".
            this.listBox_Class.DataSource = new GoodsClass().GetList("ParentID=" + this.ParentID).Tables[0];
        }

        private void ProductClassifySet_Load(object sender, EventArgs e)
        {
            this.BindClasses();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // Names that are empty or only spaces are refused; duplicate names are not checked
            // here.
            if (this.textBox_ClassName.Text.Trim() == "")
            {
                MessageBoxEx.Show("类别名称不能为空！");
                return;
            }
            ModelGoodsClass model = new ModelGoodsClass();
            model.ClassName = this.textBox_ClassName.Text.Trim();
            model.ParentID = this.ParentID;
            new GoodsClass().Add(model);
            this.BindClasses();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (this.listBox_Class.SelectedValue == null)
            {
                return;
            }
            string id = this.listBox_Class.SelectedValue.ToString();
            // Exist gets every class row plus the selected ID; any count above zero stops the
            // delete.
            if (new CheckHasGoods().Exist(new GoodsClass().GetList("").Tables[0], id) > 0)
            {
                MessageBoxEx.Show("该类别下有商品，不能删除！");
                return;
            }
            new GoodsClass().Delete(int.Parse(id));
            this.BindClasses();
        }

        private void ProductClassifySet_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ClassFormClosed != null)
            {
                // Sends the name box text, not the selected class, so it may be empty or the last
                // name typed.
                this.ClassFormClosed(this.textBox_ClassName.Text);
            }
        }

        private void InitializeComponent()
        {
            this.listBox_Class = new ListBox { Name = "listBox_Class", DisplayMember = "ClassName", ValueMember = "ID", Location = new Point(12, 12), Size = new Size(200, 200) };
            this.textBox_ClassName = new TextBox { Name = "textBox_ClassName", Location = new Point(224, 12), Size = new Size(150, 23) };
            this.button_Add = new Button { Name = "button_Add", Text = "添加", Location = new Point(224, 45), Size = new Size(75, 28) };
            this.button_Delete = new Button { Name = "button_Delete", Text = "删除", Location = new Point(224, 80), Size = new Size(75, 28) };
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            base.Controls.AddRange(new Control[] { this.listBox_Class, this.textBox_ClassName, this.button_Add, this.button_Delete });
            base.ClientSize = new Size(390, 225);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Name = "ProductClassifySet";
            this.Text = "类别设置";
            base.Load += new EventHandler(this.ProductClassifySet_Load);
            base.FormClosed += new FormClosedEventHandler(this.ProductClassifySet_FormClosed);
        }
    }
}
