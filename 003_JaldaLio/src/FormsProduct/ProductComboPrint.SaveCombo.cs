/*
 * Builds, checks and saves a combo product together with its list of contained goods and, under
 * one staff-money setting, its commission rows. The add-product button opens a SearchGoods dialog,
 * whose selection event feeds OnGoodsSelected; that refuses combos and merges the pick into
 * productList through AddComboGoods. Save runs from the button or from hotkey 1005, which is
 * registered as F5 each time the form is activated. Saving checks the code, may rebuild
 * ProductKickbackList from the commission panel, builds a ModelGoods from the fields and calls
 * UpdateCombo or AddCombo. The result picks one of three outcomes: -1 for a duplicate code, 1 for
 * success, and an error dialog for anything else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsProduct
{
    public partial class ProductComboPrint : KeyShortcutForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidateInput()
        {
            // Any code shorter than three characters is refused, so "12" fails here as well as an
            // empty box.
            if (this.textBox_GoodsCode.Text.Length < 3)
            {
                MessageBoxEx.Show("套餐编号不能为空！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// CollectKickbacks clears this list in place rather than replacing it, so it must be
        /// non-null before a save that collects commissions.
        /// </summary>
        public List<ModelProductKickback> ProductKickbackList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.kickbackList;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.kickbackList = value;
            }
        }

        /// <summary>
        /// Rebuilds the commission list from each ZENRARENKickback control in panel1 and ignores
        /// any other child control. A row's Tag carries its stored record, so edited rows keep
        /// their ID and product code, while new rows keep the model defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CollectKickbacks()
        {
            this.ProductKickbackList.Clear();
            foreach (Control control in this.panel1.Controls)
            {
                ZENRARENKickback kickback = control as ZENRARENKickback;
                if (kickback != null)
                {
                    // Index 0 is treated as no department and -1 means nothing is picked, so both
                    // rows are left out of the list.
                    if (kickback.GetcboDep.SelectedIndex <= 0)
                    {
                        continue;
                    }
                    ModelProductKickback modelProductKickback = new ModelProductKickback();
                    if (kickback.Tag != null)
                    {
                        modelProductKickback.ID = ((ModelProductKickback)kickback.Tag).ID;
                        modelProductKickback.ProductCode = ((ModelProductKickback)kickback.Tag).ProductCode;
                    }
                    modelProductKickback.DepId = (int)((ComplexItemModel)kickback.GetcboDep.SelectedItem).ValueMember;
                    // The money radio gives type 1 and any other choice gives 2.
                    modelProductKickback.MoneyType = (kickback.GetrbtnMoney.Checked ? 1 : 2);
                    // An empty or non-numeric amount makes Convert.ToDecimal throw, which stops
                    // the save.
                    modelProductKickback.MoneyLimit = Convert.ToDecimal(kickback.GettxtAmount.Text.Trim());
                    this.ProductKickbackList.Add(modelProductKickback);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void button_Save_Click(object sender, EventArgs e)
        {
            if (this.ValidateInput())
            {
                // Commissions are gathered only under staff money type 3 with staff money allowed;
                // otherwise an update is given no list, so the stored commissions stay.
                if (ZENRARENConfig.StaffMoneyType == 3 && ZENRARENConfig.Order_AllowStaffMoney)
                {
                    this.CollectKickbacks();
                }
                Goods goods = new Goods();
                string text = "";
                int num = 0;
                // Each numeric field is parsed with Convert, so non-numeric text throws before any
                // database call; money fields have the money format marker stripped first, and the
                // point radio becomes 1 or 0.
                ModelGoods model = new ModelGoods(this.textBox_GoodsCode.Text, Convert.ToInt32(this.comboBox_Class.SelectedValue.ToString()), this.textBox_GoodsName.Text, this.textBox_NameCode.Text, "套", Convert.ToDecimal(this.textBox_Number.Text), 0M, Convert.ToDecimal(this.textBox_OriginalPrice.Text.Replace(StringConstant.moneyFormat1, "")), Convert.ToDecimal(this.textBox_Price.Text.Replace(StringConstant.moneyFormat1, "")), Convert.ToInt32(this.textBox_ValidDay.Text), 0M, 3, Convert.ToInt32(this.rdoIsPoint.Checked ? "1" : "0"), DateTime.Now, Convert.ToInt32(((DictionaryEntry)this.comboBox_Type.SelectedItem).Value.ToString()), Convert.ToDecimal(this.txtMoney.Text), Convert.ToDecimal(this.txt_MemPrice.Text.Replace(StringConstant.moneyFormat1, "")));
                // The mode is chosen by the button caption: "修改" means edit the record in update,
                // any other caption means add.
                if (this.button_Save.Text == "修改")
                {
                    model.ID = this.update.ID;
                    num = goods.UpdateCombo(model, this.productList, (ZENRARENConfig.StaffMoneyType == 3 && ZENRARENConfig.Order_AllowStaffMoney) ? this.ProductKickbackList : null);
                    text = "修改";
                }
                else
                {
                    // The add call always gets the current list, which is only rebuilt from the
                    // panel under the same setting checked above.
                    num = goods.AddCombo(model, this.productList, this.ProductKickbackList);
                    text = "添加";
                }
                // -1 means the code is already taken, so the form stays open with the code
                // selected for retyping.
                if (num == -1)
                {
                    MessageBoxEx.Show(string.Concat(new string[]
                    {
                        "编号为",
                        this.textBox_GoodsCode.Text,
                        "的产品或服务已经存在,请重新输入编号或增加其他的产品."
                    }));
                    this.textBox_GoodsCode.Focus();
                    this.textBox_GoodsCode.SelectAll();
                    return;
                }
                // 1 means success: the action is logged with code, name and quantity, then the
                // form closes.
                if (num == 1)
                {
                    SystemLogManager.writeOperationLog("商品" + text, ManagerType.ManagerOther, string.Format("商品" + text + "，编号：{0}，名称：{1}，数量：{2}", model.GoodsCode, this.textBox_GoodsName.Text, this.textBox_Number.Text));
                    MessageBoxEx.Show("商品" + text + "成功");
                    base.Close();
                    return;
                }
                // Any other result, such as 0, shows a generic failure and then the returned count
                // with the code and name.
                MessageBoxEx.Show("套餐" + text + "失败,请重试.");
                string s = string.Concat(new string[]
                {
                    "所影响的行数为:",
                    num.ToString(),
                    " 套餐编号:",
                    model.GoodsCode,
                    "套餐名称:",
                    this.textBox_GoodsName.Text
                });
                MessageBoxEx.Show(s, "套餐" + text + "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGoodsSelected(ModelGoods goods)
        {
            // Goods with GoodsType 3 are combos, and a combo cannot contain another combo.
            if (goods.GoodsType != 3)
            {
                this.AddComboGoods(goods);
                this.ShowComboGoods();
                return;
            }
            MessageBoxEx.Show("不能选择套餐商品！");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddComboGoods(ModelGoods goods)
        {
            // Picking goods already in the combo adds 1 to its quantity without a prompt.
            foreach (ModelComboGoods modelComboGoods in this.productList)
            {
                if (goods.GoodsCode == modelComboGoods.GoodsCode)
                {
                    modelComboGoods.Number++;
                    return;
                }
            }
            // New goods ask for a quantity, and cancelling the prompt adds nothing.
            InPutNumber inPutNumber = new InPutNumber();
            inPutNumber.ShowDialog();
            if (!inPutNumber.isInPut)
            {
                return;
            }
            // Fractions are allowed only for goods with GoodsType 2; for others, 2.5 % 1 = 0.5 is
            // nonzero, so 2.5 is refused.
            if (goods.GoodsType != 2 && inPutNumber.productNumber % 1M != 0M)
            {
                MessageBoxEx.Show("商品数量不能有小数 ！");
                return;
            }
            this.productList.Add(new ModelComboGoods("", goods.ID, goods.GoodsCode, goods.Name, inPutNumber.productNumber, goods.Price));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ButtonAddProduct_Click(object sender, EventArgs e)
        {
            SearchGoods searchGoods = new SearchGoods();
            // Places the search dialog just below the add button and centred on it, by adding the
            // button, group box and form offsets. For example, a button 80 wide and a dialog 300
            // wide give (80 - 300) / 2 = -110, so the dialog starts 110 pixels left of the button.
            searchGoods.Location = new Point(this.ButtonAddProduct.Location.X + this.groupBox1.Location.X + base.Location.X + (this.ButtonAddProduct.Width - searchGoods.Width) / 2, this.ButtonAddProduct.Location.Y + this.groupBox1.Location.Y + base.Location.Y + this.ButtonAddProduct.Height);
            searchGoods.AllowQueryDB = true;
            searchGoods.SearchGoodsSelected += new SearchGoodsSelectedHandler(this.OnGoodsSelected);
            searchGoods.ShowDialog();
            // Focus moves to the quantity box once the search dialog closes.
            this.textBox_Number.SelectAll();
            this.textBox_Number.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GenerateGoodsCode()
        {
            // Random.Next(99999999) returns 0 to 99999998 because the bound is exclusive, so the
            // code has at most eight digits and no leading zeros.
            Random random = new Random();
            int value = random.Next(99999999);
            // Each try checks the database, and a taken code triggers another draw, repeating
            // until a free one is found.
            if (new Goods().Exists(value.ToString()))
            {
                return this.GenerateGoodsCode();
            }
            return value.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkBox_AutoCode_CheckedChanged(object sender, EventArgs e)
        {
            // While auto-code is checked, the code box is locked to the generated value;
            // unchecking it clears the code for manual entry.
            this.textBox_GoodsCode.Enabled = !this.checkBox_AutoCode.Checked;
            if (this.checkBox_AutoCode.Checked)
            {
                this.textBox_GoodsCode.Text = this.GenerateGoodsCode();
                this.textBox_GoodsName.Focus();
                this.textBox_GoodsName.Select();
            }
            else
            {
                this.textBox_GoodsCode.Text = "";
                this.textBox_GoodsCode.Focus();
                this.textBox_GoodsCode.Select();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClassFormClosed(string className)
        {
            // Rebinding after the class form closes lets classes added there appear in the class
            // combo.
            this.BindGoodsClass();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lbtn_class_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProductClassifySet classifySet = new ProductClassifySet();
            classifySet.isCombo = 1;
            classifySet.ClassFormClosed += new ClassFormClosedHandler(this.OnClassFormClosed);
            classifySet.OpenForm(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hiding the panel does not remove its rows, so CollectKickbacks still reads them on
            // save.
            this.panel1.Visible = !this.panel1.Visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            // Hotkey "1005" is the F5 key registered on activation and runs the same save path as
            // the button.
            if (hotKeyID != null && hotKeyID == "1005")
            {
                this.button_Save_Click(null, null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductComboPrint_Activated(object sender, EventArgs e)
        {
            // Registration runs on every activation, and ProcessHotkey matches the same id as a
            // string.
            base.AddHotKey(this.Handle, 1005, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases the form's component container before the base form disposes its own
            // resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
