using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENCommonForm.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// The members the other pieces call but none of them holds: the card ID of the member being
    /// edited, the edit-mode start, and saving.
    /// </summary>
    public partial class MemRegister : KeyShortcutForm
    {
        /// <summary>
        /// Card ID of the member being edited; the count cards and reminders are stored under it.
        /// </summary>
        private string m_strMemID;

        private string FormatCardNo(string cardNo)
        {
            return cardNo.Trim();
        }

        /// <summary>
        /// Edit mode: a caller that passed only the member ID gets the member loaded here, then the
        /// member's count cards and reminders are read off the UI thread.
        /// </summary>
        private void InitUpdateMemberInfo()
        {
            if (currentMemberInfo == null)
            {
                currentMemberInfo = new MemCard().GetModel(m_currentMemberID);
                if (currentMemberInfo == null)
                {
                    return;
                }
                initControlOfMemberInfo();
            }
            m_currentMemberID = currentMemberInfo.ID;
            StartRemindThread();
        }

        /// <summary>
        /// A record of money taken at registration, paid in cash (MoneyInfo: card|cash|bank|WeChat|
        /// Alipay|change|credit): the opening balance as 登记初始化 (type 5), the card fee as 卡片付费
        /// (type 0), the types the recharge and total reports read. MemCard.Add sets the member and time.
        /// </summary>
        private static ModelRechargeLog RegisterRecharge(RechargeType type, decimal money, int masterID)
        {
            return new ModelRechargeLog { Type = type, Money = money, MoneyInfo = "0|" + money + "|0|0|0|0|0", CountInfo = "",
                MasterID = masterID, MasterName = LoginManager.Instance.getLoginerEmployeeName(), Remark = "会员登记" };
        }

        /// <summary>
        /// 会员充值 tab: the recharge taken with a new member, booked once the member exists as the
        /// recharge window books one: its type by the way of paying, the amount in that way's place
        /// of MoneyInfo (联合 has no split here and counts as cash), the bonus, and the staff
        /// commission where it is on.
        /// </summary>
        private void BookRegisterRecharge(ModelMemCard saved)
        {
            decimal money = DataConvert.CDecimal(textBox_RMoney.Text.Replace("￥", ""));
            decimal giveMoney = DataConvert.CDecimal(textBox_RGiveMoney.Text.Replace("￥", ""));
            if (money + giveMoney == 0M)
            {
                return;
            }
            RechargeType type = radioButton_Bank.Checked ? RechargeType.RechargeBank : radioButton_WeChat.Checked ? RechargeType.RechangeWchat
                : radioButton_Alipay.Checked ? RechargeType.RechargeAlipay : radioButton_Union.Checked ? RechargeType.RechargeUnion : RechargeType.RechargeCash;
            decimal[] pay = new decimal[7];
            pay[radioButton_Bank.Checked ? 2 : radioButton_WeChat.Checked ? 3 : radioButton_Alipay.Checked ? 4 : 1] = money;
            string rCode = "CZ" + DateTime.Now.ToString("yyMMddHHmmssff");
            ModelRechargeLog rec = new ModelRechargeLog { MemID = saved.ID, CardID = saved.CardID, MemName = saved.Name, Type = type, Money = money,
                MoneyInfo = string.Join("|", pay), CountInfo = "", MasterID = LoginManager.Instance.getLoginerEmployeePK(),
                MasterName = LoginManager.Instance.getLoginerEmployeeName(), CreateTime = DateTime.Now, ReCode = rCode, GiveMoney = giveMoney,
                Remark = String.Format("充值金额:{0} 赠送金额:{1}", money.ToString("0.00"), giveMoney.ToString("0.00")) + "  " + textBox_RRemark.Text };
            if (!new Recharge().Add(rec))
            {
                return;
            }
            if (ZENRARENConfig.Order_AllowStaffMoney && cbx_ReStaffList.SelectedIndex > 0)
            {
                cyvanor staff = new EmployeeManager().getYGModel(((DictionaryEntry)cbx_ReStaffList.SelectedItem).Value.ToString());
                if (staff != null)
                {
                    ModelStaffClass staffClass = new StaffClass().GetModel(staff.i_class_id);
                    new StaffMoney().Add(new ModelStaffMoney { StaffID = staff.pk, StaffName = staff.v_name, ClassID = staff.i_class_id,
                        ClassName = staffClass.ClassName, MoneyLimit = staffClass.MoneyLimit, Money = DataConvert.CDecimal(txt_ReStaffMoney.Text.Replace("￥", "")),
                        OrderCode = rCode, ChangeType = 3, Remark = "会员[" + saved.Name + "],充值[" + money.ToString("0.00") + "]获得提成", CreateTime = DateTime.Now });
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckInputFormatIsValid())
            {
                return;
            }
            bool isNew = currentMemberInfo == null;
            ModelMemCard model = isNew ? new ModelMemCard() : new MemCard().GetModel(currentMemberInfo.ID);
            model.CardID = textBoxCardNo.Text.Trim();
            model.Password = txtPwd.Text;
            model.Name = txtName.Text.Trim();
            model.Mobile = txtPhoneNumber.Text.Trim();
            model.Email = txtEmail.Text.Trim();
            model.IDCard = txt_ShenFZ.Text.Trim();
            model.Remark = txtRemark.Text;
            // labPhoto holds the designer text "label_photo" until a photo is chosen.
            model.Photo = labPhoto.Text == "label_photo" ? "" : labPhoto.Text;
            model.CardmianID = ZENRARENConfig.Member_IsCardmianID ? model.CardID : textBoxCardSurfaceNo.Text.Trim();
            // With no card levels set up the member keeps the level it has (0 for a new one).
            model.LevelID = cmbLevel.SelectedItem == null ? model.LevelID : (int)((ComplexItemModel)cmbLevel.SelectedItem).ValueMember;
            model.State = (CardState)cboState.SelectedIndex;
            model.Sex = cmbGender.SelectedIndex;
            model.IsPointAuto = checkBoxIsPointAuto.Checked ? 1 : 0;
            model.IsPast = checkBoxIsOverTime.Checked ? 1 : 0;
            model.PastTime = dtpPastTime.Value;
            model.PastDay = textBoxExPastDay.Text.Trim() == "" ? 0 : int.Parse(textBoxExPastDay.Text.Trim());
            model.CreateTime = dtpCreateTime.Value;
            // EnableBirthday 0 means the birthday is set, as initControlOfMemberInfo reads it back.
            model.EnableBirthday = dateTimePickerMemberBirthday.Checked ? 0 : 1;
            model.Birthday = dateTimePickerMemberBirthday.Value;
            model.Birthday_Month = model.Birthday.Month;
            model.Birthday_Day = model.Birthday.Day;
            model.Money = decimal.Parse(txtBalance.Text.Replace("￥", ""));
            model.Point = int.Parse(txtPoint.Text);
            model.RefererCard = label_RefererID.Text == "" ? "" : txtRefCardID.Text.Trim();
            model.RefererID = label_RefererID.Text == "" ? 0 : int.Parse(label_RefererID.Text);
            model.RefererName = label_RefererID.Text == "" ? "" : label_RefererName.Text;
            model.v_zhiwen1 = fingerprintFirstData;
            model.v_zhiwen2 = fingerprintSecondData;
            model.v_zhiwen3 = fingerprintThirdData;
            List<ModelRemindRule> remindRules = new List<ModelRemindRule>();
            foreach (TempRemind remind in m_remindList)
            {
                remindRules.Add(remind.RemindruleInfo);
            }
            int result;
            if (isNew)
            {
                model.PayMoney = decimal.Parse(txtCardPay.Text.Replace("￥", ""));
                model.TotalMoney = model.Money;
                model.MasterID = LoginManager.Instance.getLoginerEmployeePK();
                List<ModelPointLog> pointList = new List<ModelPointLog>();
                if (model.Point > 0)
                {
                    pointList.Add(new ModelPointLog(model.CardID, model.Name, model.Point, PointLogType.InitRegisterPoint, "会员注册赠送起始积分", DateTime.Now, model.MasterID, LoginManager.Instance.getLoginerEmployeeName()));
                }
                List<ModelRechargeLog> recList = new List<ModelRechargeLog>();
                if (model.Money > 0)
                {
                    recList.Add(RegisterRecharge(RechargeType.CardInitMoney, model.Money, model.MasterID));
                }
                if (model.PayMoney > 0)
                {
                    recList.Add(RegisterRecharge(RechargeType.CardInit, model.PayMoney, model.MasterID));
                }
                result = new MemCard().Add(model, CreateHashtable(), new List<ModelCardByCount>(), recList, pointList, remindRules);
            }
            else
            {
                result = new MemCard().Update(model, CreateHashtable(), remindRules);
            }
            switch (result)
            {
                case 1:
                    break;
                case -1:
                    CCMessageBox.Show(isNew ? "该会员卡号已经存在,请更换卡号." : "该手机号码已被其他会员使用.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    (isNew ? textBoxCardNo : txtPhoneNumber).Focus();
                    return;
                case -2:
                    CCMessageBox.Show("该手机号码已被其他会员使用.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPhoneNumber.Focus();
                    return;
                case -3:
                    CCMessageBox.Show("该卡面号已经存在,请更换卡面号.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxCardSurfaceNo.Focus();
                    return;
                default:
                    CCMessageBox.Show("保存会员信息失败.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
            }
            if (isNew)
            {
                // The count cards bought at registration are booked once the member exists.
                foreach (TempCountInfo countInfo in m_countInfoList)
                {
                    countInfo.CountInfo.CardID = model.CardID;
                    countInfo.RecInfo.CardID = model.CardID;
                    countInfo.RecInfo.MemName = model.Name;
                    new Recharge().Add(countInfo.RecInfo, countInfo.CountInfo, countInfo.StaffMoneyInfo);
                }
                ModelMemCard saved = new MemCard().GetModel(model.CardID);
                m_currentMemberID = saved.ID;
                BookRegisterRecharge(saved);
                // 发送短信: the card-issue notice that 短信提醒 sets
                if (checkSendSMS.Checked && ZENRARENConfig.isSendSMS)
                {
                    JaldaLio.SMS.SMSFunctionManager.SendSMSNofityForSendCard(new List<ModelMemCard> { saved });
                }
            }
            SystemLogManager.writeOperationLog("会员管理", isNew ? ManagerType.ManagerInsert : ManagerType.ManagerEdit, (isNew ? "登记会员:" : "修改会员:") + model.CardID + " " + model.Name);
            if (m_refreshHandler != null)
            {
                m_refreshHandler();
            }
            if (isNew)
            {
                IsSaveContinueAddNewMember();
            }
            else
            {
                Close();
            }
        }
    }
}
