/*
 * Validates and saves one promotional activity, and switches the form's panels as the user picks
 * options. Radio-button handlers set the shared fields timeType and activityType and show the
 * matching panels. Check and button_Save_Click then read those fields, so the saved period and
 * rule follow the last radio choice. Saving builds a date text and a one-element rule string,
 * sends the model to ActivityRule Add or Update, writes a log entry, raises activityAddedOrEdited
 * and closes the form. The goods and class pickers write the chosen id and name into labels.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.Common;
using System.Drawing;
using JaldaLio.FormsProduct;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
namespace JaldaLio.SystemManager
{
    public partial class PromotionsAppend : KeyShortcutForm
    {
        private bool Check()
        {
            // Trim makes a title of only spaces count as empty, so it is rejected the same way as
            // a blank one.
            if (textBox_Title.Text.Trim() == "")
            {
                MessageBoxFunction.showInfoMessageBox("请输入标题.");
                textBox_Title.Focus();
                textBox_Title.SelectAll();
                return false;
            }
            // timeType holds the period kind: 0 one-off range, 1 weekly, 2 monthly, 3 birthday.
            // Birthday needs no date check.
            if (timeType == 0)
            {
                // Only a start strictly later than the end fails, so a range whose start equals
                // its end is accepted.
                if (dtpStart.Value > dtpEnd.Value)
                {
                    MessageBoxFunction.showInfoMessageBox("开始时间必须小于结束时间.");
                    return false;
                }
            }
            else if (timeType == 1 || timeType == 2)
            {
                // Only emptiness is tested here. The day list is not parsed, so any non-empty text
                // passes.
                if (txtDateEnun.Text == "")
                {
                    MessageBoxFunction.showInfoMessageBox("当优惠期限为按周或按月时,必须填写具体的日期\n例如:要设置每周一、三、七开展活动,则填写1,3,0即可(系统默认星期天为0).");
                    txtDateEnun.Focus();
                    return false;
                }
            }
            // The integer check runs only for spending activities with the second order type.
            // Elsewhere the Gave text is saved as typed.
            if (activityType == 1 && comboBox_Order_Type.SelectedIndex == 1)
            {
                int a;
                if (!int.TryParse(textBox_Order_Gave.Text, out a))
                {
                    MessageBoxFunction.showInfoMessageBox("请在赠送的积分栏填写整数!");
                    textBox_Order_Gave.Focus();
                    return false;
                }
            }
            return true;
        }
        private void button_Save_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless every check passes.
            if (!Check()) return;
            string dateText;
            if (timeType == 0)
            {
                // The quoted hyphens are literal text, so each date is year-month-day and the two
                // are joined by "|".
                dateText = dtpStart.Value.ToString("yyyy'-'MM'-'dd") + "|" + dtpEnd.Value.ToString("yyyy'-'MM'-'dd");
            }
            else
            {
                // The day list is wrapped in commas, so "1,3,0" is stored as ",1,3,0,", with a
                // comma on both sides of every entry.
                dateText = "," + txtDateEnun.Text + ",";
            }
            // With Reach "100", Gave "10" and the double box checked, this yields <rule
            // RuleType="0" Reach="100" Gave="10" IsDouble="1"/>.
            string moneyRule = string.Format("<rule RuleType=\"0\" Reach=\"{0}\" Gave=\"{1}\" IsDouble=\"{2}\"/>",
                textBox_Money_Reach.Text, textBox_Money_Gave.Text, checkBox_Money_Double.Checked ? "1" : "0");
            // RuleType comes from the code of the chosen order type (0, 1 or 2), which also sets
            // what Gave means: cash back, points, or an amount taken off.
            string orderRule = string.Format("<rule RuleType=\"{0}\" Reach=\"{1}\" Gave=\"{2}\" IsDouble=\"{3}\"/>",
                ((ComplexItemModel)comboBox_Order_Type.SelectedItem).ValueMember.ToString(), textBox_Order_Reach.Text, textBox_Order_Gave.Text, checkBox_Order_Double.Checked ? "1" : "0");
            // Only the rule for the active type is saved. activityType is 0 for top-up and 1 or 2 for
            // spending or product, and both of those use the order panel.
            string ruleContent = activityType == 0 ? moneyRule : orderRule;
            JaldaLio.CysaLix.Model.ModelActivityRule model = new CysaLix.Model.ModelActivityRule
            {
                Title = textBox_Title.Text, Target = 0, DeadlineType = timeType, Deadline = dateText,
                Type = activityType, Rule = ruleContent, Remark = textBox_Remark.Text, CreateTime = DateTime.Now
            };
            // A nonzero CurrentActivityID means an existing record is being edited. It is copied
            // into the model so Update targets that row, while zero leads to Add.
            if (CurrentActivityID != 0)
            {
                model.ID = CurrentActivityID;
                new ActivityRule().Update(model);
                SystemLogManager.writeOperationLog("优惠活动设置", ManagerType.ManagerInsert, "编辑标题：" + textBox_Title.Text);
            }
            else
            {
                new ActivityRule().Add(model);
                SystemLogManager.writeOperationLog("优惠活动设置", ManagerType.ManagerInsert, "新增标题：" + textBox_Title.Text);
            }

            // The null test skips the notification when no listener is attached. Listeners run
            // before the form closes.
            if (activityAddedOrEdited != null)
            {
                activityAddedOrEdited("");
            }
            this.Close();
        }

        private void radioButton_Time_Only_CheckedChanged(object sender, EventArgs e)
        {
            // The as-cast returns early for any sender that is not a RadioButton. The choice is
            // then read from Tag, not from Name.
            RadioButton rb = sender as RadioButton;
            if (rb == null) return;
            string name = rb.Tag.ToString();
            if (name == "Only")
            {
                timeType = 0;
                panel_Date.Visible = true;
                panel_Date2.Visible = false;
            }
            else if (name == "Week")
            {
                panel_Date.Visible = false;
                panel_Date2.Visible = true;
                // The week or month entry panel is moved into the slot of the hidden range panel,
                // so it appears in the same spot.
                panel_Date2.Location = panel_Date.Location;
                timeType = 1;
                // Clearing the day list stops weekly numbers from carrying over into a monthly
                // setting, and the reverse.
                txtDateEnun.Text = "";
            }
            else if (name == "Month")
            {
                panel_Date.Visible = false;
                panel_Date2.Visible = true;
                panel_Date2.Location = panel_Date.Location;
                timeType = 2;
                txtDateEnun.Text = "";
            }
            else if (name == "Birthday")
            {
                panel_Date.Visible = false;
                panel_Date2.Visible = false;
                txtDateEnun.Text = "";
                timeType = 3;
            }
        }
        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the combo binds with the
        /// class name as text and ID as value.
        /// </summary>
        private void BindGoodsClass()
        {
            DataTable dtClass = new GoodsClass().GetListByCache().Tables[0];
            comboBox_Order_Class.DisplayMember = "ClassName";
            comboBox_Order_Class.ValueMember = "ID";
            comboBox_Order_Class.DataSource = dtClass;
        }
        private void radioButton_Order_Goods_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other radio handlers, this one branches on the control's Name rather than
            // its Tag.
            string name = ((RadioButton)sender).Name;
            if (name == null)
            {
                return;
            }
            if (name == "radioButton_Order_Goods")
            {
                comboBox_Order_Class.Enabled = false;
                linkLabel_ChooseGoods.Enabled = true;
                label_GoodsInfo.Text = "";
                return;
            }
            else if (name == "radioButton_Order_Class")
            {
                // The class list is bound lazily, only the first time class mode is chosen while
                // the combo is still empty.
                if (comboBox_Order_Class.Items.Count == 0)
                {
                    BindGoodsClass();
                }
            }
            else
            {
                return;
            }
            // Only class mode reaches these lines: the class combo is enabled, goods picking is
            // disabled and the old info text is cleared.
            comboBox_Order_Class.Enabled = true;
            linkLabel_ChooseGoods.Enabled = false;
            label_GoodsInfo.Text = "";
        }
        /// <summary>
        /// Called back by the SearchGoods dialog. It stores the chosen goods' id and name in the
        /// labels used for the class choice, so whichever pick came last wins.
        /// </summary>
        private void OnGoodsSelected(JaldaLio.CysaLix.Model.ModelGoods goods)
        {
            label_GoodsOrClass_ID.Text = goods.ID.ToString();
            label_GoodsInfo.Text = "产品名称:" + goods.Name;
            label_Goods_Hidden.Text = goods.Name;
        }
        private void linkLabel_ChooseGoods_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SearchGoods goodsSearch = new SearchGoods();
            // The handler is attached before the modal ShowDialog, so a selection made in the
            // dialog reaches OnGoodsSelected before this method returns.
            goodsSearch.SearchGoodsSelected += new SearchGoodsSelectedHandler(this.OnGoodsSelected);
            goodsSearch.ShowDialog();
        }
        /// <summary>
        /// Normalises whatever box raised the event: "007" becomes "7", while "abc" or an empty box
        /// becomes "0".
        /// </summary>
        private void textBox_Money_Reach_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            int num;
            if (!int.TryParse(tb.Text, out num))
            {
                tb.Text = "0";
            }
            else
            {
                tb.Text = num.ToString();
            }
        }
        /// <summary>
        /// Clears a lone "0" on entry so the user types over an empty box. Paired with the Leave
        /// handler, this restores "0" if the box is left blank.
        /// </summary>
        private void textBox_Money_Reach_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text == "0")
            {
                tb.Text = "";
            }
        }
        private void comboBox_Order_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected, so the unit labels keep their previous text.
            ComplexItemModel temp = (sender as ComboBox).SelectedItem as ComplexItemModel;
            if (temp == null) return;
            string str = temp.ValueMember.ToString();
            if (str == "0")
            {
                label_Order_Sign.Text = "元 赠送";
                label_Order_Unit.Text = "元";
            }
            else if (str == "1")
            {
                label_Order_Sign.Text = "元 赠送";
                label_Order_Unit.Text = "积分";
            }
            else if (str == "2")
            {
                label_Order_Sign.Text = "元 减掉";
                label_Order_Unit.Text = "元";
            }
        }
        private void comboBox_Order_Class_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "ClassName" column supplies the shown title and the "ID" column supplies the id
            // stored in the label.
            string key = ((DataRowView)comboBox_Order_Class.SelectedItem)["ClassName"].ToString();
            string value = ((DataRowView)comboBox_Order_Class.SelectedItem)["ID"].ToString();
            // This label is shared with the goods pick, so choosing a class replaces any goods id
            // stored there earlier.
            label_GoodsOrClass_ID.Text = value;
            label_Goods_Hidden.Text = key;
        }

        private void radioButton_Type_Money_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                string name = rb.Tag.ToString();
                if (name == "Recharge")
                {
                    panel_Money.Visible = true;
                    panel_Order.Visible = false;
                    panel_Goods.Visible = false;
                    activityType = 0;
                }
                else if (name == "Consume")
                {
                    panel_Money.Visible = false;
                    panel_Order.Visible = true;
                    panel_Goods.Visible = false;
                    panel_Order.Location = panel_Money.Location;
                    activityType = 1;
                }
                else if (name == "Goods")
                {
                    panel_Money.Visible = false;
                    panel_Order.Visible = true;
                    panel_Goods.Visible = true;
                    panel_Goods.Location = panel_Money.Location;
                    // The order panel sits directly under the goods panel. For example, goods at Y
                    // 40 with height 60 puts the order panel at Y 100.
                    panel_Order.Location = new Point(panel_Order.Location.X, panel_Goods.Location.Y + panel_Goods.Height);
                    activityType = 2;
                }
            }
        }
    }
}
