/*
 * Runs a pay-per-view consumption form. On load it clears the member display; if a card ID is
 * already set, it loads that member and the goods count list, and otherwise it locks goods entry
 * until a member is searched. Configuration flags decide whether the fingerprint, auto-print, SMS
 * and salesperson controls appear. Each activation registers function-key hotkeys, and
 * ProcessHotkey dispatches their numeric IDs, including IC card reads that feed the card number
 * back into the member search. StartPrint prints the current order log on a background STA thread,
 * using either a POS receipt or a three-part FastReport ticket.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JaldaLio.FormsConsume;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.Properties;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using TZXControlLibrary.MessageBoxUnitd;
using HotKey = JaldaLio.Common.HotKey;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        #region "封装字段"

        /// <summary>
        /// 当前管理的会员
        /// </summary>
        public ModelMemCard MemInfo
        {
            // Reads and writes the same member field that loading and both print paths use, so
            // assigning it changes which member's balance and points get printed.
            get { return m_modelMemberCardInfo; }
            set { m_modelMemberCardInfo = value; }
        }
        #endregion

        #region "加载消费界面"

        private void ConsumePayPerViewService_Load(object sender, EventArgs e)
        {
            #region"初始化会员信息"
            // Clears member fields first so both branches below start from an empty display.
            this.ClearCurrentMemberInfo();
            #endregion
            btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";

            // Only the exact empty string takes the else branch; a null CurrentCardID would pass
            // this test and be looked up.
            if (CurrentCardID != "")
            {
                this.m_modelMemberCardInfo = new MemCard().GetMemCardInfo(CurrentCardID);
                this.InitCurrentMemberInfo();
                this.BindGoodsCountList();
                textBox_GoodsCode.Select();
            }
            else
            {
                searchMemberControl.Select();
                // Goods code entry and goods query stay disabled until a member is chosen in the
                // search control.
                textBox_GoodsCode.Enabled = false;
                button_query_goods.Enabled = false;
            }

            #region"自动打印"
            this.checkBox_Print.Visible = (ZENRARENConfig.Print_AutoPrint == true) ? true : false;
            #endregion

            #region "员工可以收钱"
            if (ZENRARENConfig.Order_AllowStaffMoney)
            {
                dataGridView_Goods.Width = dataGridView_Goods.Width - 40;
                dataTableStaff = Program.getDataTableOfAllStaff();
                dataTableStaffClass = new StaffClass().GetList("");
                // The staff lists are filled from dataTableStaff, which is only read here.
                LoadStaffList();
            }
            #endregion

            // Visibility and checked state follow the same flag, so when auto-print is off the box
            // is hidden and unchecked, and StartPrint does nothing.
            this.checkBox_Print.Checked = ZENRARENConfig.Print_AutoPrint;

            #region 获取短信通知配置
            cbx_SmsCountConsume.Checked = ZENRARENConfig.isSendSMS;
            cbx_SmsCountConsume.Visible = ZENRARENConfig.isSendSMS;
            #endregion
        }
        #endregion

        #region 快捷操作键
        
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            // These IDs match the ones registered in ConsumePayPerViewService_Activated: 30 is F5,
            // 1020 is F2 and 1030 is F3. IDs 1001 to 1003 map to F8 to F10 and are registered only
            // when staff may take money.
            switch (hotKeyID)
            {
                case "30":
                    // 会员消费
                    this.button_Expense_Click(null, null);
                    searchMemberControl.Focus();
                    searchMemberControl.Select();
                    break;
                case "1001":
                        //销售员一
                    cbxStaff1.DroppedDown = true;
                    break;
                case "1002":
                        //销售员二
                    cbxStaff2.DroppedDown = true;
                    break;
                case "1003":
                        //销售员三                        
                    cbxStaff3.DroppedDown = true;
                    break;
                case "1020":
                    // A nonzero IC card setting opens the reader dialog, and its ICCardReaded
                    // event routes the number into ReadICCardNumber. Otherwise focus moves to the
                    // card box so the number can be typed.
                    if ((int)ZENRARENConfig.Sys_UseICCard != 0)
                    {
                        ICCardMgr iccard = new ICCardMgr();
                        iccard.ICCardReaded += ReadICCardNumber;
                        iccard.ShowDialog();
                    }
                    else
                    {
                        searchMemberControl.txtCardNumber.Focus();
                        searchMemberControl.txtCardNumber.SelectAll();
                    }
                    break;
                case "1030":
                    //读取会员信息 
                    searchMemberControl.CardInputKeyDown();
                    break;
            }
        }

        /// <summary>
        /// Fills the card box and then runs the same lookup that the F3 hotkey (ID 1030) triggers.
        /// </summary>
        private void ReadICCardNumber(string cardNumber)
        {
            searchMemberControl.txtCardNumber.Text = cardNumber;
            this.searchMemberControl.CardInputKeyDown();
        }
        #endregion

        #region 快捷键初始化

        private void ConsumePayPerViewService_Activated(object sender, EventArgs e)
        {
            // Runs on every activation and passes this form's window handle.
            this.AddHotKey(this.Handle, 30, HotKey.KeyModifiers.None, Keys.F5);       //会员消费  
            this.AddHotKey(this.Handle, 1020, HotKey.KeyModifiers.None, Keys.F2);       //读卡
            this.AddHotKey(this.Handle, 1030, HotKey.KeyModifiers.None, Keys.F3);       //读取会员信息                
            if (ZENRARENConfig.Order_AllowStaffMoney)
            {
                this.AddHotKey(this.Handle, 1001, HotKey.KeyModifiers.None, Keys.F8);      //销售员一
                this.AddHotKey(this.Handle, 1002, HotKey.KeyModifiers.None, Keys.F9);             //销售员二
                this.AddHotKey(this.Handle, 1003, HotKey.KeyModifiers.None, Keys.F10);             //销售员三 
            }
        }
        #endregion

        /// <summary>
        /// 生成订单号
        /// </summary>
        private string CreateOrderCode()
        {
            // The format yyMMddHHmmssff gives 14 digits, so each code is 16 characters. Two calls
            // within the same hundredth of a second return the same code.
            return "JC" + DateTime.Now.ToString("yyMMddHHmmssff");
        }

        #region 开始打印

        /// <summary>
        /// 执行打印方法(收银打印)
        /// </summary>
        private void StartPrint()
        {
            if (checkBox_Print.Checked == true)
            {
                // SetApartmentState must be called before Start. IsBackground lets the application
                // exit without waiting for the print job. The Sleep that follows blocks the
                // calling thread for 100 ms.
                System.Threading.Thread thread = new System.Threading.Thread(PrintOrder);
                thread.IsBackground = true;
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
                System.Threading.Thread.Sleep(100);
            }
        }
       
        private void PrintOrder()
        {
            // Print type 3 selects the three-part ticket; any other value prints through PrintPOS,
            // which also receives listOrder.
            if (ZENRARENConfig.Print_Type != 3)
            {
                PrintPOS printPOS = new PrintPOS();
                printPOS.OrderCountPrint(this.m_modelOrderLog, listOrder, m_modelMemberCardInfo);
            }
            else
            {
                OrderPrint_Three(this.m_modelOrderLog, m_modelMemberCardInfo);
            }
        }

        /// <summary>
        /// 三联小票打印
        /// </summary>
        /// <param name="orderlog"></param>
        public void OrderPrint_Three(ModelOrderLog orderlog, ModelMemCard memInfo)
        {
            try
            {
                FastReport.Report report = new FastReport.Report();
                // Joins order header rows with their item rows on orderCode and filters by this
                // order's code. A null code is treated as empty, and single quotes are doubled
                // before being placed in the SQL text.
                DataSet ds = new OrderDetail().GetListCollect(@"SELECT hy_dd_sp_t.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,"
                                                             + "hy_dd_t.Remark,hy_dd_t.CreateTime,MasterName,hy_dd_t.OrderCode"
                                                             + ",hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint"
                                                             + ",hy_dd_t.CardID,hy_dd_t.MemName from hy_dd_t " +
                                    "  left join hy_dd_sp_t on hy_dd_t.orderCode=hy_dd_sp_t.orderCode " +
                                    " where  hy_dd_sp_t.orderCode='" + (orderlog.OrderCode ?? "").Replace("'", "''") + "' ");
                // The report looks up registered tables by name, so the first table is renamed
                // before registration.
                ds.Tables[0].TableName = "Table";
                report.Load(ZENRARENConfig.ThreeReportPath);
                report.RegisterData(ds);
                report.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title);
                report.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote);
                // A null memInfo throws here and ends up in the catch below.
                report.SetParameterValue("MemMoney", memInfo.Money);
                report.SetParameterValue("MemPoint", memInfo.Point);
                // An empty remark prints as 无; a null remark is passed through unchanged.
                report.SetParameterValue("Remark", orderlog.Remark == ("") ? "无" : orderlog.Remark);
                // Change due and member payment are always printed as fixed "0.00" text.
                report.SetParameterValue("FindZero", "0.00");
                report.SetParameterValue("MemPayMoney", "0.00");
                report.Prepare();
                report.Print();
            }
            catch (Exception)
            {
                // Any failure in loading, binding or printing is reported with the same generic
                // message box, and the exception details are dropped.
                TZXMessageBox.Show("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
            }
        }
        #endregion
    }
}
