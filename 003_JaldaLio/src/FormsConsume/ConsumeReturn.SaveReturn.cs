/*
 * Handles the return screen's save and print paths and how it picks a member. Button_Save_Click
 * checks the pending return lines and the chosen member. It builds a return order log with its
 * detail rows, saves them through OrderLog.AddCancel, prints, and then resets the form. A member
 * can come from the search control or from a fingerprint match. Both routes go through
 * showMemberInfo, which stores the card in m_modelMemberCardInfo unless the card has expired. The
 * fingerprint callbacks arrive through Invoke onto the UI thread before they touch controls.
 * OrderPrint_Three fills a FastReport template from one order's joined log and detail rows and
 * prints it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using NickLee.Common;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
        public void OrderPrint_Three(JaldaLio.CysaLix.Model.ModelOrderLog orderlog, JaldaLio.CysaLix.Model.ModelMemCard memInfo)
        {
            try
            {
                Report report = new Report();
                // Single quotes in the order code are doubled before it goes into the SQL text. A
                // null code becomes an empty string. The WHERE clause filters on orderDetail, so
                // only orders that have detail rows return data.
                DataSet listCollect = new JaldaLio.CysaLix.BLL.OrderDetail().GetListCollect(string.Concat(new string[]
                {
                    "SELECT orderDetail.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,orderLog.Remark,orderLog.CreateTime,MasterName,OrderLog.OrderCode,OrderLog.TotalMoney,OrderLog.DiscountMoney,OrderLog.GavePoint,OrderLog.CardID,OrderLog.MemName from orderLog ",
                    " left join orderDetail on orderLog.orderCode=orderDetail.orderCode where ",
                    " orderDetail.orderCode='",
                    (orderlog.OrderCode ?? "").Replace("'", "''"),
                    "' "
                }));
                // The table is renamed so its name matches the data source the report template
                // binds to once RegisterData is called.
                listCollect.Tables[0].TableName = "Table";
                report.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rdlc", "GoodsReturnConsume.frx"));
                report.RegisterData(listCollect);
                report.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title);
                report.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote);
                // This reads the first row, so an order with no detail rows throws here. The catch
                // block then shows its error box and nothing prints.
                int cardId = Convert.ToInt32(listCollect.Tables[0].Rows[0]["CardID"].ToString());
                // A CardID of 0 or 59 prints zero balances. 59 is also the value Button_Save_Click
                // passes, where a member's ID would go, when it builds a walk-in return.
                if (cardId == 0 || cardId == 59)
                {
                    report.SetParameterValue("MemMoney", "0");
                    report.SetParameterValue("MemPoint", "0");
                }
                else
                {
                    report.SetParameterValue("MemMoney", memInfo.Money);
                    report.SetParameterValue("MemPoint", memInfo.Point);
                }
                // An empty remark prints a fixed placeholder string. A null remark passes through
                // unchanged.
                report.SetParameterValue("Remark", orderlog.Remark == "" ? "无" : orderlog.Remark);
                // Only the fifth '|' field of PayInfo is used. With fewer than five fields,
                // FindZero prints as 0.00.
                string[] payInfoFields = orderlog.PayInfo.Split("|".ToCharArray());
                decimal findZero = default(decimal);
                if (payInfoFields.Length > 4)
                {
                    findZero = Convert.ToDecimal(payInfoFields[4]);
                }
                report.SetParameterValue("FindZero", findZero.ToString("0.00"));
                // The discount money is printed negated, so a return with DiscountMoney 30 shows
                // -30.
                report.SetParameterValue("MemPayMoney", decimal.Multiply(orderlog.DiscountMoney, decimal.MinusOne));
                report.Prepare();
                report.PrintPrepared();
            }
            catch (Exception)
            {
                // Any failure in loading, binding or printing lands here, and the user sees only a
                // generic message.
                TZXControlLibrary.MessageBoxUnitd.TZXMessageBox.Show("错误信息", "方法意外出错", "三联小票打印");
            }
        }

        private void Button_Save_Click(object sender, EventArgs e)
        {
            string payInfo = "";
            decimal cardMoney = decimal.Zero;
            decimal cashMoney = default(decimal);
            payInfo = cardMoney + "|" + cashMoney + "|0|0|0|0|0";
            // With nothing queued for return, the click does nothing and shows no message.
            if (this.m_tempOrderList.Count <= 0)
            {
                return;
            }
            // With no member selected, a return can only go ahead when m_skipPoint is set.
            if (this.m_modelMemberCardInfo == null && !this.m_skipPoint)
            {
                return;
            }
            string oldOrderCode = this.label_OrderCode.Text.Trim();
            // The original order is looked up by the code shown on the form, with its quotes
            // doubled. If no row is found, the pay type check is skipped.
            DataTable dataTable = new JaldaLio.CysaLix.BLL.OrderLog().GetList(" hy_dd_t.OrderCode='" + oldOrderCode.Replace("'", "''") + "'").Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                int payType = Convert.ToInt32(dataTable.Rows[0]["PayType"].ToString());
                // Pay types 10 and 11 block the return, and the message calls such orders held. No
                // confirmation is asked for.
                if (payType == 10 || payType == 11)
                {
                    MessageBox.Show("当前订单属于挂单状态无法退货!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (MessageBox.Show("您确定要执行退货操作么?", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            DateTime now = DateTime.Now;
            // The order code comes from the clock in this field order: two-digit year, month, day,
            // 24-hour hour, seconds, minutes, then hundredths of a second.
            string orderCode = now.ToString("yyMMddHHssmmff");
            // The currency sign is removed before parsing. Text that still is not a number throws
            // here, before anything is saved.
            decimal money = Convert.ToDecimal(this.textBox_Money.Text.Replace("￥", ""));
            // The return amount goes into the second pay field for a cash refund and into the
            // first for a card refund. For example, 25 refunded as cash gives "0|25|0|0|0|0|0".
            if (this.checkBox_ReturnCash.Checked)
            {
                payInfo = cardMoney + "|" + money + "|0|0|0|0|0";
            }
            else
            {
                payInfo = money + "|" + cashMoney + "|0|0|0|0|0";
            }
            OrderPayType orderPayType = this.checkBox_ReturnCash.Checked ? OrderPayType.CashPay : OrderPayType.CardPay;
            // A walk-in return is recorded when points are skipped or no member is set. It uses
            // fixed member fields and puts the amount in the second pay field whatever the
            // checkbox says. orderPayType still follows the checkbox.
            if (this.m_skipPoint || this.m_modelMemberCardInfo == null)
            {
                // textBox_Point must hold an integer or Convert.ToInt32 throws. The same applies
                // in the member branch.
                this.m_modelOrderLog = new JaldaLio.CysaLix.Model.ModelOrderLog(orderCode, 2, 59, "0", "散客退货", this.m_returnNumber, this.m_returnMoney, money, "0|" + money + "|0|0|0|0|0", Convert.ToInt32(this.textBox_Point.Text), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderPayType, this.label_OrderCode.Text.Trim(), this.textBox_Remark.Text);
            }
            else
            {
                this.m_modelOrderLog = new JaldaLio.CysaLix.Model.ModelOrderLog(orderCode, 2, this.m_modelMemberCardInfo.ID, this.m_modelMemberCardInfo.CardID, this.m_modelMemberCardInfo.Name, this.m_returnNumber, this.m_returnMoney, money, payInfo, Convert.ToInt32(this.textBox_Point.Text), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderPayType, this.label_OrderCode.Text.Trim(), this.textBox_Remark.Text);
            }
            List<ModelOrderDetail> list = new List<JaldaLio.CysaLix.Model.ModelOrderDetail>();
            foreach (ConsumeProductTempOrde current in this.m_tempOrderList)
            {
                // Each queued line becomes a detail row under the new order code. The last
                // argument is true for any goods type other than 0. The staff money list is
                // carried over as the same reference.
                ModelOrderDetail item = new ModelOrderDetail(orderCode, current.GInfo.ID, (int)current.GInfo.GoodsType, current.GInfo.GoodsCode, current.GInfo.Name, current.GInfo.Price, current.DiscountPrice, current.Number, current.GInfo.GoodsType != 0)
                {
                    StaffMoneyList = current.StaffMoneyList
                };
                list.Add(item);
            }
            // If the save fails, the method returns with the queue, the member and the form left
            // as they were, so the user can try again.
            if (!new JaldaLio.CysaLix.BLL.OrderLog().AddCancel(this.m_modelOrderLog, list))
            {
                return;
            }
            this.PrintReceipt();
            MessageBox.Show("退货成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The queue gets a new list rather than being cleared. The member selection, search
            // box and labels are reset and the return list is reloaded.
            this.m_tempOrderList = new List<JaldaLio.FormsMember.ConsumeProductTempOrde>();
            this.m_modelMemberCardInfo = null;
            this.searchMemberControl.CardID = "";
            this.ClearFormLabel();
            this.BindReturnList();
        }

        private void showMemberInfo(JaldaLio.CysaLix.Model.ModelMemCard modelMemCard)
        {
            if (modelMemCard == null)
            {
                return;
            }
            this.m_modelMemberCardInfo = modelMemCard;
            // A card with IsPast set to 1 whose PastTime has gone by is rejected. It is written
            // back as state 1 only if it is still Normal, so a card already in another state is
            // not updated again.
            if (this.m_modelMemberCardInfo.IsPast == 1 && this.m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                if (this.m_modelMemberCardInfo.State == CardState.Normal)
                {
                    new JaldaLio.CysaLix.BLL.MemCard().UpdateState(this.m_modelMemberCardInfo.ID, 1);
                }
                // Clearing the member means the save click then refuses to go on unless
                // m_skipPoint is set.
                this.m_modelMemberCardInfo = null;
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行退货.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.searchMemberControl.CardID = "";
                return;
            }
            // The card is displayed and its history loaded only after it passes the expiry check.
            this.DisplayForm();
            this.GetConsumeRecordHistory();
        }

        private void searchMemberControl_EventMemberSelected(JaldaLio.CysaLix.Model.ModelMemCard selectedMemInfo)
        {
            this.showMemberInfo(selectedMemInfo);
        }

        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            // The button is disabled while a scan is pending. It is turned back on in the
            // completion handler or when the device fails to open.
            this.btnVerifyFingerCode.Enabled = false;
            List<string> memberBasicFingerData = MemberProfileManager.Instance.getFingerMemberFingerList();
            if (memberBasicFingerData == null || memberBasicFingerData.Count <= 0)
            {
                return;
            }
            // Verification runs against every stored member fingerprint. The two delegates are
            // called back when the device opens and when matching ends.
            FingerReaderManager.FingerprintVerification(memberBasicFingerData, new FingerReaderManager.FingerprintVerificationCompleteDelegate(this.SafeSendFingerprintVerificationCompleteToUI), new FingerReaderManager.FingerprintDeviceOpenDelegate(this.FingerprintStartInputDelegateMethod));
        }

        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // The callback may come from a thread other than the UI thread, so it is marshalled
            // with Invoke. It is dropped if the form has been disposed, since Invoke on a disposed
            // form would throw.
            if (!this.IsDisposed)
            {
                base.Invoke(new ConsumeReturn.SendFingerprintVerificationCompleteToUIDelegate(this.FingerprintVerificationCompleteDelegate), new object[]
                {
                    bVerificationSuccess,
                    strIdentifyFingerprintBase64,
                    nIdentifyScore
                });
            }
        }

        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            this.btnVerifyFingerCode.Enabled = true;
            // The log entry includes the matched fingerprint data and its score.
            string logText = string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64 = {1}, nIdentifyScore = {2})", bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore);
            LogManager.GetLogger(typeof(ConsumeReturn)).Debug(logText);
            if (!bVerificationSuccess)
            {
                MessageBox.Show("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
                return;
            }
            // A successful result without fingerprint data ends silently, with no member chosen.
            if (strIdentifyFingerprintBase64 == null || strIdentifyFingerprintBase64.Length <= 0)
            {
                return;
            }
            // The matched profile is cast to a member card and then goes through the same expiry
            // check as a search pick.
            JaldaLio.CysaLix.Model.ModelMemCard modelMemCard = (JaldaLio.CysaLix.Model.ModelMemCard)MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
            this.showMemberInfo(modelMemCard);
        }

        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            if (!this.IsDisposed)
            {
                base.Invoke(new ConsumeReturn.OpenFingerprintDeviceCompleteDelegate(this.OpenFingerprintDeviceCompleteDelegateMethod), new object[]
                {
                    openCode
                });
            }
        }

        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // On a successful open, the button stays disabled until verification completes.
            if (openCode == FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                return;
            }
            this.btnVerifyFingerCode.Enabled = true;
            TZXControlLibrary.MessageBoxUnitd.TZXMessageBox.Show("指纹设备打开失败，请检查指纹设备");
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
