/*
 * Backs a settings form: it fills printer drop-downs with the installed printers, copies
 * customer-display and per-document printer settings from the shared static config into the
 * controls, and writes them back. It also probes serial ports to find a chip-card reader, connects
 * card, fingerprint, keypad and scanner devices, and routes their callbacks to the UI thread.
 * LoadSystemSettingInfo and BindPanelSettingToVariableConfig are mirror images over the same
 * fields, so a field added to one must be added to the other. If InitPrinterList ran after
 * loading, its default-printer preselection would replace three of the loaded printer names. The
 * two serial ports, serialPortSendCmd and serialPortReadICData, are shared by every probing,
 * reading and writing method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections;
using System.Data;
using System.Reflection;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JaldaLio.Modules;
using JaldaLio.Common;
using ZENRARENCommonFunction.Device;
using JaldaLio.DBModule;
using System.IO.Ports;
using ZENRARENCommonFunction.Log;
using System.Diagnostics;

namespace JaldaLio.SystemManager
{
    //系统配置界面
    public partial class SystemSetting : KeyShortcutForm
    {
        #region 隐藏事件
        /// <summary>
        /// Static, so one handler is shared by every instance of the form. It starts null, and the
        /// invoker below calls it directly, so a handler must be assigned before that invoker runs.
        /// </summary>
        public static SystemConfigSettingChangedHandler SystemConfigSettingChanged = null;
        private static void InvokeSystemConfigSettingChanged()
        {
            SystemConfigSettingChanged();
        }
        #endregion
        //初始化打印机列表
        private void InitPrinterList()
        {
            // All lists are cleared first so that a repeated call does not append every printer
            // name a second time.
            mcbPriceCardPrinters.Items.Clear();
            mcbPriceMultiCardPrinter.Items.Clear();
            mcbPriceStatementPrinters.Items.Clear();
            mcbPriceOrderPrinters.Items.Clear();
            mcbPriceMultiCardPrinter.Items.Clear();

            mcbMemberPrinters.Items.Clear();
            mcbMemberCardPrinters.Items.Clear();
            mcbMemberStatementPrinters.Items.Clear();
            mcbMemberOrderPrinters.Items.Clear();


            // A new PrintDocument's PrinterSettings.PrinterName holds the system default printer.
            // It is used only to preselect an entry in the loop below.
            PrintDocument doc = new PrintDocument();
            string strName = doc.PrinterSettings.PrinterName;

            // Every installed printer name is added to all eight lists in the same order, so a
            // given index names the same printer in each list.
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                mcbPriceCardPrinters.Items.Add(sPrint);
                mcbPriceMultiCardPrinter.Items.Add(sPrint);
                mcbPriceStatementPrinters.Items.Add(sPrint);
                mcbPriceOrderPrinters.Items.Add(sPrint);

                mcbMemberPrinters.Items.Add(sPrint);
                mcbMemberCardPrinters.Items.Add(sPrint);
                mcbMemberStatementPrinters.Items.Add(sPrint);
                mcbMemberOrderPrinters.Items.Add(sPrint);

                // Only the price card, order and statement boxes get the default printer as their
                // text here. The multi-card and member boxes are left for the saved settings to
                // fill.
                if (sPrint == strName)
                {
                    mcbPriceCardPrinters.Text = strName;
                    mcbPriceOrderPrinters.Text = strName;
                    mcbPriceStatementPrinters.Text = strName;
                }
            }
        }

        #region 初始化面板配置变量
        /// <summary>
        /// 加载系统配置信息,并初始化系统到配置面板界面
        /// </summary>
        private void LoadSystemSettingInfo()
        {
            #region 收银双屏显示相关参数
            //加载显示器
            ServiceDualScreenSetting ServiceDualScreenSettingObj = new ServiceDualScreenSetting();
            // The leading entry at index 0 is the "none" choice, so real screen names begin at
            // index 1 in both screen lists.
            mcbServiceShops.Items.Clear();
            mcbServiceShops.Items.Add("无");
            mcbServiceShops.Items.AddRange(ServiceDualScreenSettingObj.GetScreenNames());
            // The shop box is loaded from ZENRARENConfig.ShopName, but the save path writes it to
            // ServiceDualScreenSetting.ShopName instead.
            mcbServiceShops.Text = ZENRARENConfig.ShopName;

            mcbSecondDisplayScreens.Items.Clear();
            mcbSecondDisplayScreens.Items.Add("无");
            mcbSecondDisplayScreens.Items.AddRange(ServiceDualScreenSettingObj.GetScreenNames());
            mcbSecondDisplayScreens.Text = ServiceDualScreenSettingObj.SecondDisplayScreenName;

            //自动执行轮播
            mckbAutoCarouselEnabled.Checked = ServiceDualScreenSettingObj.AutoCarouselEnabled;

            //轮播时间
            mtxtCarouselDelayValue.Text = ServiceDualScreenSettingObj.CarouselDelayValue.ToString();

            //轮播内容
            ArrayList list = ServiceDualScreenSettingObj.CarouselContents;
            // At most five carousel entries are shown, one per text box. A list shorter than five
            // leaves the remaining boxes unchanged, and entries past the fifth are ignored.
            if (list.Count > 0)
            {
                mtxtCarouselContent0.Text = list[0].ToString();
            }
            if (list.Count > 1)
            {
                mtxtCarouselContent1.Text = list[1].ToString();
            }
            if (list.Count > 2)
            {
                mtxtCarouselContent2.Text = list[2].ToString();
            }
            if (list.Count > 3)
            {
                mtxtCarouselContent3.Text = list[3].ToString();
            }
            if (list.Count > 4)
            {
                mtxtCarouselContent4.Text = list[4].ToString();
            }
            #endregion

            #region 价格管理部分模块
            #region 大卡打印机

            // Each printer block copies five values: port name, print-enabled flag, preview flag,
            // row number (converted to text) and printer name. BindPanelSettingToVariableConfig
            // reverses exactly this mapping.
            mtxtPriceCardPort.Text = ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PortName;
            mchkPriceCardPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PrintEnabled;
            mchkPriceCardPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PreviewEnabled;
            mtxtPriceCardPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PrinterRowNumber.ToString();
            // Set after InitPrinterList, so the saved printer name replaces the default printer
            // that was preselected there.
            mcbPriceCardPrinters.Text = ZENRARENConfig.MemberManagerSetting.PriceCardSetting.Printers;
            #endregion

            #region 多卡打印机
            mtxtPriceMultiCardPort.Text = ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PortName;
            mchkPriceMultiCardPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PrintEnabled;
            mchkPriceMultiCardPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PreviewEnabled;
            mtxtPriceMultiCardPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PrinterRowNumber.ToString();
            mcbPriceMultiCardPrinter.Text = ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.Printers;
            #endregion

            #region 价目表打印机

            mtxtPriceStatementPort.Text = ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PortName;
            mchkPriceStatementPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PrintEnabled;
            mchkPriceStatementPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PreviewEnabled;
            mtxtPriceStatementPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PrinterRowNumber.ToString();
            mcbPriceStatementPrinters.Text = ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.Printers;
            #endregion

            #region 销售单打印机
            mtxtPriceOrderPort.Text = ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PortName;
            mchkPriceOrderPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PrintEnabled;
            mchkPriceOrderPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PreviewEnabled;
            mtxtPriceOrderPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PrinterRowNumber.ToString();
            mcbPriceOrderPrinters.Text = ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.Printers;
            #endregion
            #endregion

            #region 会员管理部分模块
            #region 大卡打印机

            mtxtMemberCardPort.Text = ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PortName;
            mchkMemberCardPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PrintEnabled;
            mchkMemberCardPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PreviewEnabled;
            mtxtMemberCardPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PrinterRowNumber.ToString();
            mcbMemberCardPrinters.Text = ZENRARENConfig.MemberManagerSetting.MemberCardSetting.Printers;
            #endregion

            #region 价目表打印机

            mtxtMemberStatementPort.Text = ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PortName;
            mchkMemberStatementPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PrintEnabled;
            mchkMemberStatementPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PreviewEnabled;
            mtxtMemberStatementPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PrinterRowNumber.ToString();
            mcbMemberStatementPrinters.Text = ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.Printers;
            #endregion

            #region 销售单打印机
            mtxtMemberOrderPort.Text = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PortName;
            mchkMemberOrderPrintEnabled.Checked = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PrintEnabled;
            mchkMemberOrderPrintPreview.Checked = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PreviewEnabled;
            mtxtMemberOrderPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PrinterRowNumber.ToString();
            mcbMemberOrderPrinters.Text = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.Printers;
            // The member order block is the only one with a sixth value, the row number used for
            // return printing. It is saved back on its own line as well.
            mtxtMemberOrderReturnPrinterRowNumber.Text = ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.ReturnPrintRowNumber.ToString();
            #endregion

            #region 会员充值密码
            // This check box mirrors a single boolean in the member settings, with no port or
            // printer attached.
            mpEnableRechargePassword.Checked = ZENRARENConfig.MemberManagerSetting.EnableRechargePassword;
            #endregion
            #endregion

        }
        #endregion


        #region 读取配置参数（主要使用载入后读取）
        private MemberManagerParamenter LoadMemberManagerParameterInfo()
        {
            // Returns whatever the static getter returns on each call; nothing is cached on the
            // form.
            return MemberManagerParameterSetting.GetMemberManagerSettings();
        }
        #endregion

        #region 保存界面参数到配置变量
        /// <summary>
        /// Saves the customer-display settings first, then copies every printer control into the
        /// shared static config and returns true. int.Parse throws FormatException on empty or
        /// non-numeric row-number text. In that case the method stops partway, and the display
        /// settings and every field assigned before the bad one stay changed.
        /// </summary>
        private bool BindPanelSettingToVariableConfig()
        {
            //收银客显示器配置
            SaveServiceDualScreenConfig();

            #region 价目打印设置
            ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PortName = mtxtPriceCardPort.Text;
            ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PrintEnabled = mchkPriceCardPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PreviewEnabled = mchkPriceCardPrintPreview.Checked;
            // For example, a row-number box holding "12" stores 12, while "12a" or an empty box
            // throws at this point.
            ZENRARENConfig.MemberManagerSetting.PriceCardSetting.PrinterRowNumber = int.Parse(mtxtPriceCardPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.PriceCardSetting.Printers = mcbPriceCardPrinters.Text;


            ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PortName = mtxtPriceMultiCardPort.Text;
            ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PrintEnabled = mchkPriceMultiCardPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PreviewEnabled = mchkPriceMultiCardPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.PrinterRowNumber = int.Parse(mtxtPriceMultiCardPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.PriceMultiCardSetting.Printers = mcbPriceMultiCardPrinter.Text;

            // The trial card setting has no controls of its own. It receives the same five values
            // as the multi-card block just above, so editing the multi-card fields changes both
            // settings.
            ZENRARENConfig.MemberManagerSetting.TrialCardSetting.PortName = mtxtPriceMultiCardPort.Text;
            ZENRARENConfig.MemberManagerSetting.TrialCardSetting.PrintEnabled = mchkPriceMultiCardPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.TrialCardSetting.PreviewEnabled = mchkPriceMultiCardPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.TrialCardSetting.PrinterRowNumber = int.Parse(mtxtPriceMultiCardPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.TrialCardSetting.Printers = mcbPriceMultiCardPrinter.Text;

            ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PortName = mtxtPriceStatementPort.Text;
            ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PrintEnabled = mchkPriceStatementPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PreviewEnabled = mchkPriceStatementPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.PrinterRowNumber = int.Parse(mtxtPriceStatementPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.PriceStatementSetting.Printers = mcbPriceStatementPrinters.Text;

            ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PortName = mtxtPriceOrderPort.Text;
            ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PrintEnabled = mchkPriceOrderPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PreviewEnabled = mchkPriceOrderPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.PrinterRowNumber = int.Parse(mtxtPriceOrderPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.PriceOrderSetting.Printers = mcbPriceOrderPrinters.Text;
            #endregion

            #region 会员打印设置
            ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PortName = mtxtMemberCardPort.Text;
            ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PrintEnabled = mchkMemberCardPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PreviewEnabled = mchkMemberCardPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberCardSetting.PrinterRowNumber = int.Parse(mtxtMemberCardPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.MemberCardSetting.Printers = mcbMemberCardPrinters.Text;

            ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PortName = mtxtMemberStatementPort.Text;
            ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PrintEnabled = mchkMemberStatementPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PreviewEnabled = mchkMemberStatementPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.PrinterRowNumber = int.Parse(mtxtMemberStatementPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.MemberStatementSetting.Printers = mcbMemberStatementPrinters.Text;

            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PortName = mtxtMemberOrderPort.Text;
            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PrintEnabled = mchkMemberOrderPrintEnabled.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PreviewEnabled = mchkMemberOrderPrintPreview.Checked;
            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.PrinterRowNumber = int.Parse(mtxtMemberOrderPrinterRowNumber.Text);
            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.Printers = mcbMemberOrderPrinters.Text;
            // The return row number is parsed last, so a bad value here fails only after every
            // other member field has already been written.
            ZENRARENConfig.MemberManagerSetting.MemberOrderSetting.ReturnPrintRowNumber = int.Parse(mtxtMemberOrderReturnPrinterRowNumber.Text);
            #endregion

            #region 会员充值密码
            ZENRARENConfig.MemberManagerSetting.EnableRechargePassword = mpEnableRechargePassword.Checked;                  
            #endregion

            // The method returns true whenever it finishes; failures show up only as exceptions.
            return true;
        }
        #endregion

        #region 保存收银屏幕设置
        /// <summary>
        /// Fills a new ServiceDualScreenSetting from the controls and then calls the static save.
        /// Convert.ToInt32 throws FormatException on non-numeric delay text, which happens before
        /// the contents list is rebuilt or anything is saved.
        /// </summary>
        private bool SaveServiceDualScreenConfig()
        {
            ServiceDualScreenSetting ServiceDualScreenSettingObj = new ServiceDualScreenSetting();
            ServiceDualScreenSettingObj.ShopName = mcbServiceShops.Text;
            ServiceDualScreenSettingObj.SecondDisplayScreenName = mcbSecondDisplayScreens.Text;
            ServiceDualScreenSettingObj.AutoCarouselEnabled = mckbAutoCarouselEnabled.Checked;
            ServiceDualScreenSettingObj.CarouselDelayValue = Convert.ToInt32(mtxtCarouselDelayValue.Text);
            // The list is cleared and then always given exactly five entries, empty boxes
            // included. On the next load, all five carousel boxes are therefore assigned, some
            // possibly with empty text.
            ServiceDualScreenSettingObj.CarouselContents.Clear();
            ServiceDualScreenSettingObj.CarouselContents.Add(mtxtCarouselContent0.Text);
            ServiceDualScreenSettingObj.CarouselContents.Add(mtxtCarouselContent1.Text);
            ServiceDualScreenSettingObj.CarouselContents.Add(mtxtCarouselContent2.Text);
            ServiceDualScreenSettingObj.CarouselContents.Add(mtxtCarouselContent3.Text);
            ServiceDualScreenSettingObj.CarouselContents.Add(mtxtCarouselContent4.Text);

            // The static save is called with no argument, after the instance's properties have
            // been set.
            ServiceDualScreenSetting.SaveServiceDualScreenConfig();

            return true;
        }
        #endregion


        private void mghLocalRenew_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {

        }

        #region 串口状态处理
        /// <summary>
        /// Looks at the selected index of the four price printer boxes and writes that box's port
        /// text into a PortUsedState slot chosen by the index. For example, multi-card index 2
        /// stores the multi-card port under MemberIntroducerCardPrinter. Index 0 and any index
        /// without a case leave the array untouched.
        /// </summary>
        private void GetPortUseState()
        {
            #region 获得端口使用状态
            switch (mcbPriceCardPrinters.SelectedIndex)
            {
                case 1:
                    PortUsedState[(int)Enums.PrintType.PriceCardPrinter] = mtxtPriceCardPort.Text;
                    break;
                case 2:
                    PortUsedState[(int)Enums.PrintType.MemberCardPrinter] = mtxtPriceCardPort.Text;
                    break;
            }

            switch (mcbPriceMultiCardPrinter.SelectedIndex)
            {
                case 1:
                    PortUsedState[(int)Enums.PrintType.PriceMulticardPrinter] = mtxtPriceMultiCardPort.Text;
                    break;
                case 2:
                    PortUsedState[(int)Enums.PrintType.MemberIntroducerCardPrinter] = mtxtPriceMultiCardPort.Text;
                    break;
                case 3:
                    PortUsedState[(int)Enums.PrintType.MemberMultiCardPrinter] = mtxtPriceMultiCardPort.Text;
                    break;
            }

            switch (mcbPriceStatementPrinters.SelectedIndex)
            {
                case 1:
                    PortUsedState[(int)Enums.PrintType.PriceStatemenPrinter] = mtxtPriceStatementPort.Text;
                    break;
                case 2:
                    PortUsedState[(int)Enums.PrintType.MemberStatementPrinter] = mtxtPriceStatementPort.Text;
                    break;
            }

            switch (mcbPriceOrderPrinters.SelectedIndex)
            {
                case 1:
                    PortUsedState[(int)Enums.PrintType.PriceOrderPrinter] = mtxtPriceOrderPort.Text;
                    break;
                case 2:
                    PortUsedState[(int)Enums.PrintType.MemberOrderPrinter] = mtxtPriceOrderPort.Text;
                    break;
            }
            #endregion

        }

        /// <summary>
        /// Each chained assignment runs right to left: it computes whether the slot is in use and
        /// puts the same bool into both the check box's Checked and the port box's Enabled. A null
        /// slot compares unequal to string.Empty and so counts as in use.
        /// </summary>
        private void PortEnabled()
        {
            #region 设置各个端口启用状态
            //价格管理
            mtxtPriceCardPort.Enabled = mchkPriceCardPrintEnabled.Checked = PortUsedState[(int)Enums.PrintType.PriceCardPrinter] != string.Empty;
            mtxtPriceMultiCardPort.Enabled = mchkPriceMultiCardPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.PriceMulticardPrinter] != string.Empty;
            mtxtPriceStatementPort.Enabled = mchkPriceStatementPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.PriceStatemenPrinter] != string.Empty;
            mtxtPriceOrderPort.Enabled = mchkPriceOrderPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.PriceOrderPrinter] != string.Empty;

            //会员管理
            mtxtMemberCardPort.Enabled = mchkMemberCardPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.MemberCardPrinter] != string.Empty;

            mtxtMemberStatementPort.Enabled = mchkMemberStatementPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.MemberStatementPrinter] != string.Empty;

            mtxtMemberOrderPort.Enabled = mchkMemberOrderPrintEnabled.Checked =
                PortUsedState[(int)Enums.PrintType.MemberOrderPrinter] != string.Empty;

            #endregion

        }

        /// <summary>
        /// 配置过串口后重新启动应用程序
        /// </summary>
        private void ReStartApplication()
        {
            // The modal message box blocks until it is dismissed, so the new process starts only
            // after the user acknowledges the notice.
            MessageBoxFunction.showInfoMessageBox("端口配置已经变更,需要重启应用程序以使配置生效！");

            // The executable path is built from the startup folder of the running application.
            string sAppPath = Application.StartupPath + "\\Octopus.exe";

            // Three arguments are passed, separated by spaces: server name, user name and the
            // DES-encrypted password. A value that itself contains a space would reach the new
            // process as extra arguments.
            String arg = string.Format("{0} {1} {2}",
                                        ZENRARENConfig.DB_ServerName,
                                        ZENRARENConfig.DB_UserName,
                                        DEncrypt.DESEncrypt.Encrypt(ZENRARENConfig.DB_UserPassword));

            // The new process is launched before this one exits, and the flag is set just before
            // Application.Exit starts shutdown.
            Process.Start(sAppPath, arg);
            ZENRARENConfig.IsUserExitApp = true;
            Application.Exit();
        }
        #endregion

        /*****************注册设备相关代码如下:****************************/

        #region 注册身份证读卡器 和 密码键盘 以及扫描仪以及ICCard连接

        private void ConnectDevice()
        {
            // Devices are connected in a fixed order. Each of the first four methods catches its
            // own exceptions and shows a message, so one failing device does not stop the next
            // from being tried.
            connectIdCardReader();
            connectFingerprint();
            KeyboardInit();
            connectScanner();
            connectICCardReader();
        }


        #region 连接身份证读卡器以及指纹设备  

        #region 1 初始化 身份证读卡器 以及指纹设备
        private void connectIdCardReader()
        {
            //服务器端读取配置文件否则返回null,或者空

            try
            {
                // InitComm(-1) must return exactly 1. Any other value shows an error and returns
                // before SAM authentication is attempted.
                if (InitComm(-1) != 1)//服务器
                {
                    MessageBoxFunction.showErrorMessageBox("初始化服务端端口失败!");
                    return;
                }

                // The success branch is empty: nothing is shown when authentication passes, and a
                // message appears only on failure.
                bool result = Authenticate();//验证SAM卡合法性
                if (result)
                {
                }
                else
                {
                    MessageBoxFunction.showErrorMessageBox("请确保放入身份证阅读器中的卡是正式配发的卡!");                    
                }
            }
            catch (Exception ex)
            {
                MessageBoxFunction.showWarningMessageBox("身份证阅读器连接异常!" + ex.Message);
            }
        }
        #endregion
        #region 2 初始化指纹阅读器以及指纹识别
        private void connectFingerprint()
        {
            try
            {
                // Init receives the configured fingerprint port and the form's window handle. Only
                // a FINGERREADER_ERR_SUCCESS result starts the callback pool, which then calls
                // CpinFingerReceiveFingerprintCallBackFunc for each capture.
                if (FingerReaderManager.Init(
                        ZENRARENConfig.MemberManagerSetting.FingerprintSetting.PortName, this.Handle)
                     == FingerReaderConst.FINGERREADER_ERR_SUCCESS)
                {                    
                    //开启自定义指纹识别线程池
                    FingerReaderManager.StartPool(new FingerReaderManager.CpinFingerReceiveFingerprintCallBack(this.CpinFingerReceiveFingerprintCallBackFunc));
                }
                else
                {
                    MessageBoxFunction.showWarningMessageBox("初始化指纹阅读器失败!");
                }
            }
            catch (Exception ex)
            {
                MessageBoxFunction.showErrorMessageBox("初始化指纹阅读器异常！" + ex.Message);
            }
        }
        #endregion

        #endregion

        #region 连接键盘

        private void KeyboardInit()
        {
            try
            {
                // The success message appears whenever XmDataCollectionD(0) returns without
                // throwing; its outcome is judged only by whether it throws.
                XmDataCollectionD(0);
                MessageBoxFunction.showInfoMessageBox("密码键盘连接成功！");
            }
            catch (Exception ex)
            {
                MessageBoxFunction.showErrorMessageBox("密码键盘连接异常！" + ex.Message);
            }
        }

        #endregion

        #region 连接扫描仪
        private void connectScanner()
        {
            try
            {
                // With no ports found, an error is shown and the method returns before the scanner
                // list or the scan handler is touched.
                string[] TerminalPorts = ScannerReaderManager.getSerialPorts();
                if (TerminalPorts.Length == 0)
                {
                    MessageBoxFunction.showErrorMessageBox("未找到扫描仪串口!");
                    return;
                }
                else
                {
                    foreach (String item in TerminalPorts)
                    {
                        mcbPortScanner.Items.Add(item);
                    }
                    // Ports are appended to the existing items and the first item is selected.
                    mcbPortScanner.SelectedIndex = 0;
                }

                // Only the first reported port is tried automatically. If it works,
                // ReadScannerData becomes the scan-finished handler. If it fails, only a warning
                // is shown and the user must pick another port from the list.
                if (ScannerReaderManager.InitialScannerEquement(TerminalPorts[0]))
                {
                    ScannerReaderManager.ScanFinished = new ScannerReaderManager.ScannerScanFinishedHandler(ReadScannerData);

                    mcbPortScanner.SelectedItem = TerminalPorts[0];
                }
                else
                {
                    MessageBoxFunction.showWarningMessageBox("初始化扫描仪:" + TerminalPorts[0] + "失败,\n请自行切换扫描仪!");
                }

            }
            catch (Exception MyException)
            {
                MessageBoxFunction.showErrorMessageBox("初始化扫描仪异常!" + MyException.Message);
            }

        }
        #endregion

        #region 连接ICKYCard芯片读卡器

        /// <summary>
        /// Raised by InvokeICCardGetCard, which calls the event directly, so a subscriber must be
        /// attached before data arrives.
        /// </summary>
        public event ICCardReceiveEventHandler ICCardGetCard;
        //读卡器接收数据事件
        private void InvokeICCardGetCard(string str)
        {
            // Passes along the text already decrypted in the DataReceived handler.
            ICCardGetCard(str);
        }

        int _BytesToRead = 0;

        /// <summary>
        /// Sends the command with WriteLine, so the port's NewLine is appended after it. When the
        /// send port is closed, the call returns silently. A write that throws is reported through
        /// ShowSerialPortException instead of reaching the caller.
        /// </summary>
        void ButtonSendClick(string command)
        {
            if (!serialPortSendCmd.IsOpen)
            {
                return;
            }
            try
            {
                serialPortSendCmd.WriteLine(command);
            }
            catch
            {
                ShowSerialPortException();
            }

        }
        #region 读取芯片的串口通讯设置
        private void mbtnReadICSerialPortSetting_Click(object sender, EventArgs e)
        {
            // The reply payload is expected as "port;baud", and an empty string means no port
            // answered.
            string desString = ReadICCardSerialPortSetting();
            if (string.Empty == desString)
            {
                MessageBoxFunction.showWarningMessageBox("读取芯片卡读卡器串口配置参数不成功，系统将使用默认参数！\n详细信息请查看系统日志！");
            }
            else
            {
                // Relies on the payload having at least two parts separated by ';'. The first part
                // fills the port box and the second fills the baud box.
                string[] array = desString.Split(';');
                mtxtICSerialPortNumber.Text = array[0];
                mtxtICSerialPortBardRate.Text = array[1];
            }
        }

        private string ReadICCardSerialPortSetting()
        {
            string desString = string.Empty;
            // The encrypted read request is built once, before the scan, and the same package is
            // sent to every port tried.
            string readICSerialPortDataPackage = DEncrypt.DESEncrypt.Encrypt(TripleDESServerDataArrayFactory.ReadIdCardParameterSetting());
            string returnCommand;
            try
            {
                // Probes COM1 through COM32 in order and returns on the first port whose decrypted
                // reply starts with "CES:RS". A port that cannot be opened, such as one that does
                // not exist, is skipped; any other exception ends the whole scan in the catch.
                for (int i = 0; i < 32; i++)
                {
                    // With i running from 0 to 31, the names produced are COM1 through COM32.
                    string text = "COM" + (i + 1);
                    if (serialPortSendCmd.IsOpen)
                    {
                        // Any port left open from the previous iteration or an earlier call is
                        // closed before PortName is changed.
                        serialPortSendCmd.Close();
                    }

                    serialPortSendCmd.PortName = text.ToUpper();
                    try
                    {
                        serialPortSendCmd.Open();
                    }
                    catch (Exception openEx)
                    {
                        LogHelper.WriteDebugLog(MethodInfo.GetCurrentMethod().ReflectedType, openEx.Message);
                        continue;
                    }
                    if (serialPortSendCmd.IsOpen)
                    {
                        ButtonSendClick(readICSerialPortDataPackage);
                        returnCommand = TripleDESCommandResolver.Decrypt(serialPortReadICData.ReadLine());
                       
                        // Only a reply starting with "CES:RS" counts as a hit; any other decrypted
                        // reply moves the scan on to the next port.
                        if (returnCommand.StartsWith("CES:RS"))//true说明成功读取串口设备参数
                        {
                            // The third ':' field is returned. For a reply such as
                            // "CES:RS:3;19200", Split(':')[2] gives "3;19200", which the click
                            // handler then splits at ';'.
                            return returnCommand.Split(':')[2];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(MethodInfo.GetCurrentMethod().ReflectedType, ex.Message + ex.StackTrace);
            }
            finally
            {
                // The finally block closes the send port on every exit path, including the early
                // return from inside the loop.
                serialPortSendCmd.Close();
            }
            // Reached only when no port replied with the expected prefix or the scan ended in an
            // exception; the empty string is the failure signal.
            return desString;
        }

        #endregion
        #region 设置芯片的串口通讯
        private void mbtnSetICSerialPortSetting_Click(object sender, EventArgs e)
        {
            try
            {
                
                // The payload uses the same "port;baud" layout that the read path splits. The port
                // name is "COM" plus the number box, so "5" targets COM5.
                string desString = mtxtICSerialPortNumber.Text + ";"+ mtxtICSerialPortBardRate.Text;
                string writeICSerialPortDataPackage = DEncrypt.DESEncrypt.Encrypt(TripleDESServerDataArrayFactory.WriteIdCardParameterSetting(desString));
                string returnCommand;

                string text = "COM" + mtxtICSerialPortNumber.Text;
                if (serialPortSendCmd.IsOpen)
                {
                    serialPortSendCmd.Close();
                }

                serialPortSendCmd.PortName = text.ToUpper();
                // Open has no guard of its own, so a missing or busy port goes straight to the
                // catch, where it is only logged and no message box appears.
                serialPortSendCmd.Open();
                if (serialPortSendCmd.IsOpen)
                {
                    ButtonSendClick(writeICSerialPortDataPackage);
                    returnCommand = TripleDESCommandResolver.Decrypt(serialPortReadICData.ReadLine());
                    
                    // Only a decrypted reply starting with "CES:WS" is reported as success; any
                    // other reply shows the warning naming the port.
                    if (returnCommand.StartsWith("CES:WS"))
                    {
                        MessageBoxFunction.showHintMessageBox("芯片卡读卡器串口配置参数修改成功！");
                    }
                    else
                    {
                        MessageBoxFunction.showWarningMessageBox("修改" + mtxtICSerialPortNumber.Text + "端口的芯片卡读卡器串口配置参数不成功！");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(MethodInfo.GetCurrentMethod().ReflectedType, ex.Message + ex.StackTrace);
            }
            finally
            {
                serialPortSendCmd.Close();
            }
        }
        #endregion
        #region 连接芯片卡读卡器
        /// <summary>
        /// Lists every system serial port in the port box, then probes the ports one by one. Each
        /// probe sends the CheckICCard request and waits for one line. The first port whose
        /// decrypted reply starts with "CES:OR" is selected in the box, and probing stops there.
        /// </summary>
        private void connectICCardReader()
        {
            string[] terminalPorts = System.IO.Ports.SerialPort.GetPortNames();
            foreach (String item in terminalPorts)
            {
                mcbICSerialPortNumber.Items.Add(item);
            }
            if (mcbICSerialPortNumber.Items.Count > 0)
            {
                mcbICSerialPortNumber.SelectedIndex = 0;
            }
            foreach (String item in terminalPorts)
            {
                // Both ports are closed before reconfiguring, so the PortName and BaudRate changes
                // below apply to closed ports.
                if (serialPortSendCmd.IsOpen)
                {
                    serialPortSendCmd.Close();
                }
                if (serialPortReadICData.IsOpen)
                {
                    serialPortReadICData.Close();
                }
                serialPortSendCmd.PortName = item;
                // With both timeouts at 3000 ms, a port that never answers costs up to three
                // seconds in ReadLine. The resulting TimeoutException is swallowed by the catch,
                // and the loop goes on to the next port.
                serialPortSendCmd.WriteTimeout = 3000;
                serialPortSendCmd.BaudRate = 19200;
                serialPortReadICData.BaudRate = 19200;
                serialPortReadICData.ReadTimeout = 3000;

                // These two Open calls sit inside the try, so a port that is busy or missing
                // is closed below and probing moves on to the remaining ports.
                try
                {
                    serialPortSendCmd.Open();
                    serialPortReadICData.Open();
                    ButtonSendClick( TripleDESServerDataArrayFactory.CheckICCard());

                    string str = TripleDESCommandResolver.Decrypt(serialPortReadICData.ReadLine());
                    // On a match, break skips the two Close calls below, leaving both ports open
                    // so the DataReceived handler can keep receiving card data.
                    if (str.StartsWith("CES:OR"))
                    {
                        mcbICSerialPortNumber.SelectedItem = item;
                        break;
                    }
                }
                catch 
                {
                    ;
                }
                // Reached after a failed probe or a non-matching reply; closing both ports frees
                // them before the next port name is tried.
                serialPortSendCmd.Close();
                serialPortReadICData.Close();
            }
        }
        #endregion
        #region 连接身份证读取芯片中的身份证信息
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. Each call reads one line, decrypts it
        /// and raises ICCardGetCard; any read or decrypt exception is only logged.
        /// </summary>
        private void serialPortReadIcCardData_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!serialPortReadICData.IsOpen)
            {
                return;
            }
            try
            {
                string str = TripleDESCommandResolver.Decrypt(serialPortReadICData.ReadLine());
                InvokeICCardGetCard(str);
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(MethodInfo.GetCurrentMethod().ReflectedType, ex.Message);
            }
        }
        #endregion
        #region 初始化芯片卡读卡器
        private bool InitializeICCardReader(int port)
        {
            // A positive IcDev value triggers a beep; the method returns true whatever the value.
            int nResult = mwrfCard.IcDev;
            if (nResult > 0)
                mwrfCard.Beep();
            return true;
        }
        #endregion
        #region 断开连接IC卡读卡器
        private void disconnectIdCardReader()
        {
            // Delegates the disconnect entirely to mwrfCard.ExitIC.
            mwrfCard.ExitIC();
        }
        #endregion
        #endregion
        #endregion

        #region 事件相关处理库
        #region 身份证读卡器函数委托处理
        private void IdCardReaderCallBack(IDCardData idCardData)
        {
            object[] args = { idCardData };
            // BeginInvoke followed at once by EndInvoke makes the calling thread wait until
            // CpinReceiveIdCardFunc has finished on the UI thread. The net effect is a synchronous
            // marshalled call.
            IAsyncResult asyncResult = BeginInvoke( new IdCardReceiveIdCardDelegate(CpinReceiveIdCardFunc), args);
            object result = EndInvoke(asyncResult);
        }
        #endregion

        #region 指纹接收线程函数委托
        /// <summary>
        /// Invoked from the fingerprint pool thread. result == 1 means a successful capture. The
        /// step code sent to FingerOperatorCallBackProc depends on which registration flag is set,
        /// checked in the order data, collection, confirmation, so if several flags are set the
        /// first one wins.
        /// </summary>
        private void CpinFingerReceiveFingerprintCallBackFunc(int result, int index, int rate)
        {
            try
            {
                if (result != 1)//指纹质量或者验证错误
                {
                    // The image is refreshed on the failure path too, so the rejected capture
                    // stays visible.
                    pFingerPrintImageData.Image = FingerReaderManager.GetCurrentFingerprintsImage();
                    if (IsProduceMemberFingerData)
                    {
                        BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), -3);//提取指纹失败,请重新采集指纹
                    }
                    else if (IsProduceMemberFingerColletion)
                    {
                        BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), -5);//指纹识别验证失败，请重试!
                    }
                    else if (IsConfirmProduceMemberFingerCollection)
                    {
                        BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), -9);//指纹识别二次验证失败,请重试!
                    }
                    // This prompt is shown after any failure, even when none of the three flags
                    // selected a step code.
                    ShowRegisterNewMemberMessage("请重新采集开户指纹!");
                }
                else
                {
                    // Checked before anything else on success. When set, it sends code 2 and
                    // returns early, without refreshing the image.
                    if (IsProduceMemberFingerPreSuccess)
                    {
                        BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 2);//获得指纹识别验证成功,请继续采集指纹
                        ShowRegisterNewMemberMessage("指纹识别验证成功,请继续采集指纹!");
                        return;
                    }

                    //获取指纹合成的图像
                    pFingerPrintImageData.Image = FingerReaderManager.GetCurrentFingerprintsImage();

                    if (IsProduceMemberFingerData)//第一次录入指纹
                    {
                        
                        // Any index below 3, including 0 or a negative value, sends code 1, and
                        // exactly 3 sends code 0. An index above 3 sends no code, but the image
                        // has already been refreshed.
                        if (index < 3)//录入1,2指纹如果正常执行本函数
                        {
                            BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 1);//指纹录入成功,请根据提示继续录入!
                            ShowRegisterNewMemberMessage("指纹识别成功,请按照提示录入!");
                        }
                        else if (index == 3)
                        {
                            BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 0);
                            ShowRegisterNewMemberMessage("指纹识别成功,请按照提示录入!");
                        }
                    }
                    else if (IsProduceMemberFingerColletion)//通过指纹验证的第一次
                    {
                        //（预采集标记：IsProduceMemberFingerPreSuccess）提示验证通过进行二次指纹录入
                        BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 3);//指纹识别验证成功,请继续采集指纹
                        ShowRegisterNewMemberMessage("指纹识别验证成功,请继续采集指纹!");
                    }
                    else if (IsConfirmProduceMemberFingerCollection)//验证指纹采集
                    {
                        //开始进行指纹二次验证

                        if (index != -1)
                        {
                            //检索是否存在 
                            RetrievalFinger(FingerReaderManager.FingerPrint_Bytes);
                            // Resultnum is read after RetrievalFinger has run on the captured
                            // bytes. Both branches send code 5 with the same prompt; only a
                            // positive value adds the database check and stores the matched IDs.
                            if (Resultnum > 0)
                            {
                                CheckMemberManager cmm = new CheckMemberManager(this);
                                //在数据库中检索
                                DataSet dsmemberinfo = cmm.CheckFinger(Resultnum_staffid);

                                // Any row returned for the matched staff ID clears
                                // isRegisterMemberFinger, shows a notice and returns without
                                // sending a step code, so the registration step does not advance.
                                if (dsmemberinfo.Tables[0].Rows.Count > 0)
                                {
                                    isRegisterMemberFinger = false;
                                    MessageBoxFunction.showInfoMessageBox("该手指已经录入,不能修改!");
                                    return;
                                }

                                // The matched staff and record IDs are kept in fields for later
                                // steps, and m_FingerStations is cleared.
                                m_FingerStations = false;
                                m_staffid = Resultnum_staffid;//保存或匹配到的员工ID
                                m_poid = Resultnum_poid;



                                BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 5);
                                ShowRegisterNewMemberMessage("指纹二次识别验证成功,请继续采集指纹!");
                            }
                            else
                            {
                                BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), 5);
                                ShowRegisterNewMemberMessage("指纹二次识别验证成功,请继续采集指纹!");
                            }
                        }
                        else
                        {

                            // An index of -1 on the confirmation step is treated like a failed
                            // capture and sends code -3 instead of 5.
                            BeginInvoke(new FingerOperatorCallBack(FingerOperatorCallBackProc), -3);
                            ShowRegisterNewMemberMessage("请采集有效二次开户指纹!");
                            return;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failure inside this callback leaves the UI
                // without a step code for that capture.
                LogHelper.WriteDebugLog(MethodInfo.GetCurrentMethod().ReflectedType, ex);
            }
        }

        #endregion
        #region 芯片卡读卡器数据处理线程回调函数
        #region 芯片卡读卡器回调委托结构
        //芯片卡读卡器数据处理委托
        private delegate void ICCardGetCardHandler(string str);

       /// <summary>
       /// When called off the UI thread, it re-posts itself with the same string through
       /// BeginInvoke and returns, so everything below runs only on the UI thread.
       /// </summary>
       void ICCardGetCardProc(string str)
        {     
           
            //通过判断实际的执行线程的区域，
            //如果在同一区域，直接调用方法；如果不在同一区域，则使用回调
            if (InvokeRequired)
            {
                //使用传递过来的方法就行业务处理
                BeginInvoke(new ICCardGetCardHandler(ICCardGetCardProc), str);
                return;
            }
           
            //放置获取IC卡信息的方法
            String desString = TripleDESCommandResolver.Decrypt(str);
            // Replies starting with "CES:OR" are probe acknowledgements and are dropped without
            // any message.
            if (desString.StartsWith("CES:OR"))
                return;
            if (desString.StartsWith("CES:IC"))
            {
                string[] array = desString.Split(';');
                // The payload must split at ';' into exactly four parts, otherwise nothing
                // happens. The third ':' field of each of the first three parts fills a text box,
                // and the fourth part is not used. For example, "CES:IC:A;x:y:B;x:y:C;D" gives A,
                // B and C.
                if (array.Length == 4)
                {
                    mtxtICSN.Text = array[0].Split(':')[2];
                    mtxtICUID.Text = array[1].Split(':')[2];
                    mtxtICCardTypeCode.Text = array[2].Split(':')[2];
                }
            }
            else
            {
                // Any decrypted text that is neither an acknowledgement nor card data shows this
                // warning asking for the chip to be repositioned.
                MessageBoxFunction.showWarningMessageBox("不能识别芯片，请将芯片正确的放置在芯片卡读卡器上！");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
