using System;
using System.Text;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.HotKey;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using TZXControlLibrary.TextBoxEx;
using System.Text.RegularExpressions;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        /// <summary>
        /// 金额输入框格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxMoney_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            decimal money;
            // Zero and text that is not a number both end as "0.00" without the currency sign,
            // while other amounts get the sign and two decimals, e.g. 12.5 becomes "￥12.50".
            if (decimal.TryParse(textBox.Text.Replace("￥", ""), out money) && money != 0M)
            {
                textBox.Text = "￥" + money.ToString(".00");
            }
            else
            {
                textBox.Text = "0.00";
            }
        }

        #region  推荐人部分
        private void txtRefCardID_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(txtRefCardID.Text) == "")
            {
                label_RefererID.Text = "";
                label_RefererName.Text = "";
                return;
            }
            //验证推荐人卡号
            String regex = @"^[A-Za-z0-9]{3,30}$";
            // The pattern allows letters, while the F2 card issue below accepts digits only, so a
            // referrer card can pass here that could not be issued there.
            if (!Regex.IsMatch(txtRefCardID.Text.Trim(), regex))
            {
                label_RefererID.Text = "";
                label_RefererName.Text = "卡号输入错误啦";
                txtRefCardID.SelectAll();
            }
            else
            {
                // This runs on every text change, so each keystroke of a valid-looking number
                // queries the card table.
                ModelMemCard modelMemCard = new CysaLix.BLL.MemCard().GetModel(txtRefCardID.Text.Trim());
                if (modelMemCard != null)
                {
                    label_RefererID.Text = modelMemCard.ID.ToString();
                    label_RefererName.Text = modelMemCard.Name;
                }
                else
                {
                    label_RefererName.Text = "未找到卡号为 " + Convert.ToString(txtRefCardID.Text) + " 的会员,是否输入错误?";
                    label_RefererID.Text = "";
                    txtRefCardID.SelectAll();
                }
            }
            #region 检查是否为推荐人相同
            // This check runs even after a failed lookup, and it compares the raw text without
            // trimming, so a trailing space skips the warning.
            if (m_currentMemberID != 0 && textBoxCardNo.Text == txtRefCardID.Text)
            {
                MessageBox.Show("卡号不能和推荐人相同!", "提示",
                     System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
        }

        private void txtRefCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 65296 to 65305 are the full-width digits; subtracting 65248 maps each to its ASCII
            // digit, e.g. full-width 5 (65301) becomes '5' (53).
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)//全角数字0到9直接转换为半角数字
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        #endregion

        /// <summary>
        /// IC卡读卡后写入卡号
        /// </summary>
        /// <param name="cardID"></param>
        private void OnICCardRead(string cardID)
        {
            textBoxCardNo.Text = cardID;
            textBoxCardNo.Enabled = false;
        }

        /// <summary>
        /// 重新加载会员信息
        /// </summary>
        /// <param name="value"></param>
        private void ReloadMemberInfo(string value)
        {
            BindCardLevelInfo();
            initControlOfMemberInfo();
        }

        private void linkLabel_setCustom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// 处理热键操作
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID != null)
            {
                if (hotKeyID.Equals("10"))
                {
                    // 保存会员
                    btnSave_Click(null, null);
                }
                else if (hotKeyID.Equals("11"))
                {
                    String regex = @"^[0-9]{3,30}$";
                    // The pattern allows 3 to 30 digits, which is narrower than the 3-50 stated in
                    // the message below.
                    if (Regex.IsMatch(textBoxCardNo.Text, regex))
                    {
                        ICCardMgr cmd = new ICCardMgr();
                        cmd.CardID = textBoxCardNo.Text.Replace(" ", "").Trim();
                        cmd.m_eICCardOperationType = ICCardOperationType.PublishCard;
                        // The read callback fills the card number and locks the box, so the issued
                        // card number cannot be edited afterwards.
                        cmd.ICCardReaded += new ICCardReadDelegateFunction(OnICCardRead);
                        cmd.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show("卡号必须为纯数字组成，长度3-50位！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        textBoxCardNo.Focus();
                        textBoxCardNo.SelectAll();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 页面载入，录入热键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemRegister_Activated(object sender, EventArgs e)
        {
            this.AddHotKey(this.Handle, 10, Common.HotKey.KeyModifiers.None, Keys.F5);//保存会员
            // F2 issuing is registered only for a new member, when m_currentMemberID is 0, and
            // only when IC cards are turned on; F5 save is always registered.
            if (m_currentMemberID == 0)
            {
                if ((int)ZENRARENConfig.Sys_UseICCard != 0)
                {
                    AddHotKey(this.Handle, 11, Common.HotKey.KeyModifiers.None, Keys.F2);//启用 F2 发卡
                }
            }
        }


        /// <summary>
        /// 过期提醒修改处理
        /// </summary>
        /// <param name="remindType"></param>
        /// <returns></returns>
        private TempRemind FindRemind(string guid)
        {
            // Returns the reminder whose Guid matches, or null when none does, which opens the
            // editor with no current item.
            for (int i = 0; i < m_remindList.Count; i++)
            {
                TempRemind TempRemind = m_remindList[i];
                if (TempRemind.Guid == guid)
                {
                    return TempRemind;
                }
            }
            return null;
        }


        /// <summary>
        /// 修改过期提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (dgvOverList.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选择要修改的行.", "提示",
                     System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The first cell of the selected row holds the reminder's Guid; a null cell throws here.
            string guid = dgvOverList.SelectedRows[0].Cells[0].Value.ToString();
            OverRemindAdd OverRemindAdd = new OverRemindAdd();
            OverRemindAdd.CurrentCardID = textBoxCardNo.Text;
            OverRemindAdd.over += new OverHandler(SaveRemind);
            OverRemindAdd.CurrentItem = FindRemind(guid);
            OverRemindAdd.ShowDialog(this);
        }

        /// <summary>
        /// 删除过期提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvOverList.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选择要删除的行.", "提示",
                     System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!MessageBoxFunction.showDeleteMessageBox("确定删除该提醒吗？"))
                return;
            TempRemind remind = FindRemind(dgvOverList.SelectedRows[0].Cells[0].Value.ToString());
            // A saved reminder is deleted with its log at once; a new one only leaves the list.
            if (remind.RemindruleInfo.ID != 0)
                new RemindRule().DeleteRule(remind.RemindruleInfo.ID);
            m_remindList.Remove(remind);
            this.BindRemindList();
        }

        /// <summary>
        /// 新增过期时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemindAdd_Click(object sender, EventArgs e)
        {
            // A new reminder needs a valid card number first, because the card number is handed to
            // the editor.
            if (!CheckInputFormatIsValid())
                return;
            OverRemindAdd OverRemindAdd = new OverRemindAdd();
            OverRemindAdd.CurrentCardID = textBoxCardNo.Text;
            OverRemindAdd.over += new OverHandler(SaveRemind);
            OverRemindAdd.ShowDialog();
        }

        /// <summary>
        /// 添加或更新过期提醒
        /// </summary>
        /// <param name="remind"></param>
        private void SaveRemind(TempRemind remind)
        {
            bool flag = true;
            // Reminders are kept unique by Guid: a match takes the edited rule in place, and only
            // an unseen reminder is appended.
            for (int i = 0; i < this.m_remindList.Count; i++)
            {
                TempRemind TempRemind = m_remindList[i];
                if (TempRemind.Guid == remind.Guid)
                {
                    flag = false;
                    TempRemind.RemindruleInfo = remind.RemindruleInfo;
                }
            }
            if (flag)
            {
                this.m_remindList.Add(remind);
            }
            // The list is rebound after every save, whether it was an update or an add.
            this.BindRemindList();
        }

        /// <summary>
        /// 按充值规则计算赠送金额及合计金额
        /// </summary>
        /// <param name="keyCode"></param>
        private void CalculateGiveMoney(int keyCode)
        {
            // Key code 13 (Enter) also rewrites the recharge box as a plain two-decimal number; an
            // empty box becomes 0.00, and text that is not a number is left as it is.
            if (keyCode == 13)
            {
                if (this.textBox_RMoney.Text.Replace("￥", "") == "")
                {
                    this.textBox_RMoney.Text = "0.00";
                }
                else
                {
                    decimal enteredMoney;
                    if (decimal.TryParse(this.textBox_RMoney.Text.Replace("￥", ""), out enteredMoney))
                    {
                        this.textBox_RMoney.Text = enteredMoney.ToString("0.00");
                    }
                }
            }
            decimal rechargeMoney = 0M;
            decimal bonus = 0M;
            // A failed parse leaves rechargeMoney at zero, so text that is not a number yields a
            // zero bonus and a total equal to the bonus only.
            decimal.TryParse(this.textBox_RMoney.Text.Replace("￥", ""), out rechargeMoney);
            // Reach must be above zero, which keeps the IsDouble 1 division from dividing by zero;
            // a rule with zero or negative Reach adds nothing.
            if (selectedActivityRule != null && selectedActivityRule.Reach > 0M)
            {
                if (this.selectedActivityRule.IsDouble == 1)
                {
                    // IsDouble 1 scales per full step: the quotient is cut to an int before
                    // multiplying, so a recharge of 250 with Reach 100 and Gave 20
                    // gives 2 × 20 = 40. Any other IsDouble pays the flat Gave once the
                    // recharge reaches Reach.
                    bonus = decimal.Multiply(decimal.ToInt32(decimal.Divide(rechargeMoney, this.selectedActivityRule.Reach)), this.selectedActivityRule.Gave);
                }
                else if (rechargeMoney >= selectedActivityRule.Reach)
                {
                    bonus = selectedActivityRule.Gave;
                }
            }
            // The second rule is added on top of the first rather than replacing it, so both rules
            // can pay out on the same recharge.
            if (modelActivityRule_1 != null && modelActivityRule_1.Reach > 0M)
            {
                if (this.modelActivityRule_1.IsDouble == 1)
                {
                    bonus = decimal.Add(bonus, decimal.Multiply(decimal.ToInt32(decimal.Divide(rechargeMoney, this.modelActivityRule_1.Reach)), this.modelActivityRule_1.Gave));
                }
                else if (rechargeMoney >= modelActivityRule_1.Reach)
                {
                    bonus = decimal.Add(bonus, this.modelActivityRule_1.Gave);
                }
            }
            this.textBox_RGiveMoney.Text = "￥" + bonus.ToString("0.00");
            this.textBox_RGiveMoney.Enabled = true;
            decimal giveMoney = 0M;
            // The bonus box is read back after being written, so the total is built from the
            // rounded text: recharge 250 plus bonus 40 shows 290.00.
            if (this.textBox_RGiveMoney.Text != "" && this.textBox_RGiveMoney.Text.Replace("￥", "") != "")
            {
                giveMoney = Convert.ToDecimal(this.textBox_RGiveMoney.Text.Replace("￥", ""));
            }
            this.label_RTotalMoney.Text = decimal.Add(rechargeMoney, giveMoney).ToString("0.00");
        }

        private void ShowActivityRules()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (this.selectedActivityRule != null)
            {
                stringBuilder.Append(this.selectedActivityRule.Title + " ");
                stringBuilder.Append("充值 " + selectedActivityRule.Reach + " ");
                stringBuilder.Append("赠送 " + this.selectedActivityRule.Gave + " ");
                // Only the first rule seeds the default recharge and bonus boxes; the second rule
                // is only listed in the message.
                this.textBox_RMoney.Text = this.selectedActivityRule.Reach.ToString("0.00");
                this.textBox_RGiveMoney.Text = this.selectedActivityRule.Gave.ToString("0.00");
            }
            if (this.modelActivityRule_1 != null)
            {
                stringBuilder.Append(this.modelActivityRule_1.Title + " ");
                stringBuilder.Append("充值 " + this.modelActivityRule_1.Reach + " ");
                stringBuilder.Append("赠送 " + this.modelActivityRule_1.Gave + " ");
            }
            this.lbl_msg.Text = stringBuilder.ToString();
            // Passing 13 runs the Enter path, so the default recharge set above is normalised and
            // its bonus worked out at once.
            this.CalculateGiveMoney(13);
        }
    }
}
