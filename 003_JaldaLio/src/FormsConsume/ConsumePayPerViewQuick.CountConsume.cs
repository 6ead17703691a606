/*
 * Runs a quick per-use card sale screen. A card number comes from the card box or the card reader,
 * and the sale is then checked: a repeated swipe needs confirmation, and a card with no uses left
 * is stopped. Add_Goods saves the sale through one OrderLog().Add call. After that it redraws the
 * remaining-uses grid, may start printing on a background thread and may send an SMS. Only when
 * the save succeeded does showMemberInfo add an entry to m_consumePayPerViewQuickList, which is
 * then redrawn newest first. The sale reads the m_modelMemberCardInfo, m_modelGoodsObject and
 * m_modelCardByCount fields; Add_Goods stores m_modelOrderLog, which execPrint reads later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using JaldaLio.FormsProduct;
using JaldaLio.FormsMember;   
using JaldaLio.Common;
using JaldaLio.FormsConsume;
 



namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewQuick : KeyShortcutForm
    {   
        /// <summary>
        /// Add_Goods sets this to false on entry and to true only after the save succeeds.
        /// showMemberInfo reads it right after that call to decide whether to queue the entry.
        /// </summary>
        private bool m_addGoodsSucceeded;
        /// <summary>
        /// 检索会员
        /// </summary>
        private void showMemberInfo()
        {
            //检查会员是否已经在次卡消费集合中存在
            if (isMemberCardInfoExist())
            {
                // The repeat check matches on CardID only. Answering anything but Yes stops before
                // any sale is written.
                if (DialogResult.Yes != MessageBoxEx.Show("会员已经刷过卡，是否继续！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return;
                }
            }

            //判断次卡剩余次数
            if (m_modelCardByCount.OverCount == 0)
            {
                // Only an exact zero on the per-use record is stopped here.
                MessageBoxEx.Show("您已经消费完此项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Add_Goods writes the sale before the entry is queued below; if its transaction fails
            // it returns early and the entry is not queued.
            Add_Goods(m_modelMemberCardInfo, m_modelGoodsObject, m_modelCardByCount);
            if (!m_addGoodsSucceeded)
            {
                return;
            }

            //添加到会员消费集合
            createPayPerViewQuickModelAdd();

            //刷新待消费列表
            showPayPerViewQuickInfo();
        }

        /// <summary>
        /// 按键操作
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler runs first, then the IDs registered in
            // ConsumePayPerViewQuick_Activated are matched: 1002 is F10, 1001 is Enter and 1020 is
            // F2.
            base.ProcessHotkey(hotKeyID);

            if (hotKeyID == "1002")
            {
                ClearMemberCardInfo();
            }
            else if (hotKeyID == "1001")
            {
                //检索商品
                if (txtGoodsCode.Focused)
                {
                    // Enter in the goods code box runs the goods search and then still falls
                    // through to the card check. With an empty card box the prompt below is shown
                    // as well.
                    SearchGoodsInfo(txtGoodsCode.Text);
                }

                if (txtCardId.Text.Trim() == "")
                {
                    MessageBoxEx.Show("请输入卡号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // showMemberInfo runs only when SearchMemberCardInfo returns true.
                    if (SearchMemberCardInfo(this.txtCardId.Text.Trim()))
                    {
                        this.showMemberInfo();
                    }
                }
            }
            else if (hotKeyID == "1020")
            {
                // The card reader is only started when a card reader is set (Sys_UseICCard not 0); the read
                // result arrives through ic_ICCardReaded.
                if (ZENRARENConfig.Sys_UseICCard != 0)
                {
                    //读卡
                    ICCardMgr ic = new ICCardMgr();
                    ic.ICCardReaded += new ICCardReadDelegateFunction(ic_ICCardReaded);
                    ic.Show();
                }
            }
        }

        /// <summary>
        /// 新增服务
        /// </summary>
        /// <param name="modelMemCard"></param>
        /// <param name="modelGoods"></param>
        /// <param name="modelCardByCount"></param>
        private void Add_Goods(ModelMemCard modelMemCard, ModelGoods modelGoods, ModelCardByCount modelCardByCount)
        {
            // Cleared first, so any early return leaves the flag false.
            m_addGoodsSucceeded = false;

            // 清空DataGridView
            dataGridView_List.Rows.Clear();

            //获取单号
            string memberOrderCode = "";

            //产生消费单号
            memberOrderCode = GetMemberOrderID();

            //创建orderdetails对象
            ModelOrderDetail orderDetail = new ModelOrderDetail(
                memberOrderCode,
                modelGoods.ID,
                modelGoods.GoodsType,
                modelGoods.GoodsCode,
                modelGoods.Name,
                modelGoods.Price,
                0m,
                1m,
                modelGoods.GoodsType != 0);

            // 创建次卡操作日志文件
            m_modelOrderLog = new ModelOrderLog(memberOrderCode, 1, modelMemCard.ID, modelMemCard.CardID, modelMemCard.Name, 1, 0, 0, "", modelGoods.Point, DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), OrderPayType.CountPay, "", "");

            // 事务
            if (!new JaldaLio.CysaLix.BLL.OrderLog().Add(m_modelOrderLog, orderDetail, modelCardByCount))
            {
                // By this point the grid has already been cleared, so a failed save leaves it
                // empty.
                MessageBoxEx.Show("快速计次消费失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Set before the grid refresh, printing and SMS, so none of those can stop the entry
            // from being queued.
            m_addGoodsSucceeded = true;

            //调取此用户"卡-商品"次卡信息DataTable
            DataTable countList = new JaldaLio.CysaLix.BLL.CardByCount().GetList(modelMemCard.CardID).Tables[0];

            // If the card has no per-use rows, ShowMemberCardInfo is not called and the labels
            // keep their earlier values.
            if (countList.Rows.Count > 0)
            {
                //将次卡信息添加到DataGridView中
                foreach (System.Data.DataRow drowNewPubDataAll in countList.Rows)
                {
                    // The goods row is looked up once per check; rows whose goods no longer exist
                    // are skipped before GoodsType is read, which would otherwise throw on null.
                    if (new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(drowNewPubDataAll["GoodsID"].ToString())) == null)
                    {
                        continue;
                    }
                    // Only goods with GoodsType 1 are listed in the remaining-uses grid; other
                    // kinds on the same card are left out.
                    if (new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(drowNewPubDataAll["GoodsID"].ToString())).GoodsType != 1)
                    {
                        continue;  
                    }
                    // GetModel is called three times for the same goods ID on each row. Each grid
                    // row holds the row's OverCount text and the goods name.
                    dataGridView_List.Rows.Add(new object[] { drowNewPubDataAll["OverCount"].ToString(), new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(drowNewPubDataAll["GoodsID"].ToString())).Name });
                }

                //更新当前会员信息
                ShowMemberCardInfo(modelMemCard);  
            }

            //打印预览小票
            if (ZENRARENConfig.Print_AutoPrint)
            {
                // Printing needs both the Print_AutoPrint setting and the checkbox. binPrint
                // checks the checkbox again.
                if (checkBox_Print.Checked)
                {
                    binPrint();
                }
            }
              
            // Lowers the in-memory OverCount on the member card after the save, for example 5
            // becomes 4. The SMS below receives the lowered value.
            this.m_modelMemberCardInfo.OverCount -= 1;

            //发送短信
            if (cbx_SmsQuickCountConsume.Checked && ZENRARENConfig.isSendSMS)
            {
                // The notice is sent for a one-item list holding the current member.
                JaldaLio.SMS.SMSFunctionManager.SendSMSNofityForXiaoFei(new List<ModelMemCard> { m_modelMemberCardInfo });
            }
        }


        /// <summary>
        /// 刷新待消费列表
        /// </summary>
        private void showPayPerViewQuickInfo()
        {
            // The grid is rebuilt in full from the list on every call.
            this.dgvOrderList.Rows.Clear();

            int i = 0;
            // The loop runs backwards so the newest entry shows first. The count column shows
            // OverCount - 1; a record holding 3 displays 2.
            for (i = this.m_consumePayPerViewQuickList.Count - 1; i >= 0; i--)
            {
                this.dgvOrderList.Rows.Add(new object[] { this.m_consumePayPerViewQuickList[i].Memcardinfo.CardID, this.m_consumePayPerViewQuickList[i].Memcardinfo.Name, this.m_consumePayPerViewQuickList[i].CardbyCountinfo.OverCount - 1, this.m_consumePayPerViewQuickList[i].Time });
            }

            // The label equals the number of queued entries, because every entry adds one row.
            this.label_Number.Text = this.dgvOrderList.Rows.Count.ToString();
        }

        /// <summary>
        /// 当前会员服务添加到当前会员计次消费集合中去
        /// </summary>
        private void createPayPerViewQuickModelAdd()
        {
            // Stores the current goods, per-use record and member together with the time they were
            // added.
            ConsumePayPerViewQuickModel consumePayPerViewQuickModel = new ConsumePayPerViewQuickModel(m_modelGoodsObject, m_modelCardByCount, m_modelMemberCardInfo, DateTime.Now);

            m_consumePayPerViewQuickList.Add(consumePayPerViewQuickModel);
        }

 
        /// <summary>
        /// 判断当前会员是否已经在计次消费集合中存在
        /// </summary>
        /// <returns></returns>
        private bool isMemberCardInfoExist()
        {
            // Returns true at the first matching CardID. An empty list gives false.
            foreach (ConsumePayPerViewQuickModel item in m_consumePayPerViewQuickList)
            {
                if (item.Memcardinfo.CardID == m_modelMemberCardInfo.CardID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 显示会员信息
        /// </summary>
        private void ShowMemberCardInfo(ModelMemCard modelMemCard)
        {
            //卡号
            this.label_CardID.Text = modelMemCard.CardID;
            //会员卡号
            this.label_CardmianID.Text = modelMemCard.CardmianID;
            //会员姓名
            this.label_Name.Text = modelMemCard.Name;
            //手机号码
            this.label_Mobil.Text = modelMemCard.Mobile;

            // 检索会员次数
            JaldaLio.CysaLix.BLL.CardByCount countBll = new JaldaLio.CysaLix.BLL.CardByCount();
            // The shown count is one less than GetCountNumber returns; 6 displays as 5.
            int countCardCountX = countBll.GetCountNumber(modelMemCard.CardID);

            this.label_Count.Text = (countCardCountX-1).ToString();

            //余额
            this.label_Money.Text = modelMemCard.Money.ToString();
            //积分
            this.label_Point.Text = modelMemCard.Point.ToString();

            //流水号
            this.txtCardId.Text = "";

            //会员状态
            // MemberInfo.cardstate=0:可用.cardstate=1:锁定.cardstate=2:挂失
            this.label_state.Text = modelMemCard.State == 0 ? "正常" :
                modelMemCard.State == CardState.Locked ? "锁定" : "挂失";

            //会员类型
            this.label_Sex.Text = modelMemCard.Sex == 0 ? "(男)" : modelMemCard.Sex == 1 ? "(女)" : "";

            //开卡时间
            this.label_CreateTime.Text = modelMemCard.CreateTime.ToShortDateString();

            //有效日期
            if (modelMemCard.IsPast == 0)
            {
                // When IsPast is 0 the label shows the unset text instead of PastTime.
                label_Time.Text = "未设置";
            }
            else
            {
                label_Time.Text = modelMemCard.PastTime.ToShortDateString();
            }
        }

        /// <summary>
        /// 生成会员卡订单号
        /// </summary>
        /// <returns></returns>
        private string GetMemberOrderID()
        {
            // The order number is built from the clock only, so two sales within the same
            // hundredth of a second get the same number.
            return DateTime.Now.ToString("yyMMddHHssmmff");
        }



        /// <summary>
        /// 消费打印
        /// </summary>
        private void execPrint()
        {
            // Any exception while printing is caught and logged. The print runs on a background
            // thread, where an unhandled exception would end the process.
            try
            {
                //订单模型
                ModelOrderLog modelBalance = m_modelOrderLog;

                //会员卡模型
                ModelMemCard modelMemCard = m_modelMemberCardInfo;

                PrintPOS printPOS = new PrintPOS();
                // Prints a single line of quantity 1 for m_modelGoodsObject against the order log
                // that Add_Goods stored.
                printPOS.OrderCountPrint(modelBalance, new List<ConsumeProductTempOrde>() { new ConsumeProductTempOrde (1m, m_modelGoodsObject) }, modelMemCard);
            }
            catch (Exception)
            {
                ErrorLog.Add("错误信息", "OrderPrint方法意外出错", "可视卡打印");
            }
        }

        /// <summary>
        /// 线程启动函数
        /// </summary>
        private void binPrint()
        {
            if (!checkBox_Print.Checked)
                return;
            // The print runs on its own thread so the form does not wait for the printer. Marking
            // it as a background thread lets the process exit without waiting for it.
            System.Threading.Thread execProcess = new System.Threading.Thread(new System.Threading.ThreadStart(execPrint));
            execProcess.IsBackground = true;
            execProcess.Start();
        }
        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsumePayPerViewQuick_Activated(object sender, EventArgs e)
        {
            // The hotkeys are registered against this window's handle each time the form is
            // activated.
            this.AddHotKey(this.Handle, 1002, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F10);
            this.AddHotKey(this.Handle, 1020, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
            this.AddHotKey(this.Handle, 1001, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.Enter);

        }

        #region 刷卡和按键

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The goods dialog is modal, so a selection reaches SearchGoodsInfo before focus
            // returns to the card box and the member display is reset.
            hanldSelectGoods();

            txtCardId.Focus();
            txtCardId.SelectAll();

            ResetMemberDisplay();
        }

        /// <summary>
        /// 查找商品名称
        /// </summary>
        private void hanldSelectGoods()
        {
            SearchGoods searchGoods = new SearchGoods();
            searchGoods.Location = new Point(this.Location.X + 300, this.Location.Y + 100);
            // A new dialog is created and subscribed on each call, so the handler is attached once
            // per dialog.
            searchGoods.SearchGoodsSelected += searchGoods_SelectedEvent;
            searchGoods.ShowDialog();
        }

        /// <summary>
        /// 选中商品
        /// </summary>
        /// <param name="modelGoods"></param>
        private void searchGoods_SelectedEvent(ModelGoods modelGoods)
        {
            this.SearchGoodsInfo(modelGoods.GoodsCode); 
        }
        /// <summary>
        /// 全角数字转换为半角数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width digits 65296 to 65305 are mapped to ASCII '0' to '9' by subtracting
            // 65248. For example, full-width 5 (65301) becomes 53, which is '5'. Characters above
            // 65305 are returned without change.
            if (e.KeyChar >= 65296)
            {
                if (e.KeyChar > 65305)
                {
                    return;
                }
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        private void txtCardId_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With Member_IsPlushCard on, any key in the card box starts timerMain.
            if (ZENRARENConfig.Member_IsPlushCard == true)
            {
                this.timerMain.Enabled = true;
            }
        }

        private void timer_0_Tick(object sender, EventArgs e)
        {
            // Once the card box holds any text, the tick turns timerMain off and empties the box.
            if (txtCardId.Text.Length > 0)
            {
                this.timerMain.Enabled = false;
                txtCardId.Text = "";
            }
        }

 

        #endregion


    }

 
}
