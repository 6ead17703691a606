using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common;
using TZXControlLibrary.ButtonEx;
using TZXControlLibrary.CheckBoxEx;
using TZXControlLibrary.TextBoxEx;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 系统设置: the window's layout (written anew: the given pieces name the controls but carry
    /// no layout), its constructor and the two helpers the Load and Save handlers call.
    /// </summary>
    public partial class SystemSetting : KeyShortcutForm
    {
        public SystemSetting()
        {
            InitializeComponent();
            m_iniFile = new INIFile();
        }

        /// <summary>
        /// The online (Xing) payment default has no order type of its own (Order_Type 0 to 6 are
        /// card money to Alipay), so its choice is not offered.
        /// </summary>
        private void fLinkWeChatBtn()
        {
            radioButtonXingPay.Visible = false;
        }

        /// <summary>
        /// After a save: tells the window that opened this one (Point2Cash) the points-to-cash
        /// rate now in force.
        /// </summary>
        private void GetControl(Control owner)
        {
            CashFormClosedHandler handler = m_cashFormClosedHandler;
            if (handler != null)
            {
                handler(TB_Point_Cash.Text);
            }
        }

        /// <summary>
        /// Places the children in rows, left to right; a null or a group/panel starts a new row.
        /// A group or panel is then sized to its children.
        /// </summary>
        private static void Lay(Control parent, params Control[] children)
        {
            int x = 8, y = parent is GroupBox ? 22 : 6, rowHeight = 0, right = 0;
            foreach (Control child in children)
            {
                if (child == null || (x > 8 && (child is GroupBox || child is Panel)))
                {
                    x = 8;
                    y += rowHeight + 6;
                    rowHeight = 0;
                    if (child == null)
                    {
                        continue;
                    }
                }
                if (child is Label || child is ButtonBase && !(child is Button))
                {
                    child.AutoSize = true;
                    child.Size = child.PreferredSize;
                }
                child.Location = new Point(x, y);
                parent.Controls.Add(child);
                x += child.Width + 6;
                right = Math.Max(right, x);
                rowHeight = Math.Max(rowHeight, child.Height);
            }
            if (!(parent is TabPage))
            {
                parent.Size = new Size(right + 8, y + rowHeight + 10);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tpSystemSetting = new TabPage();
            this.groupBox1 = new GroupBox();
            this.gbRemindSetting = new GroupBox();
            this.gbMemberSetting = new GroupBox();
            this.label7 = new Label();
            this.TB_Point_Number = new TzxTextBoxEx();
            this.label8 = new Label();
            this.label29 = new Label();
            this.TB_Point_Cash = new TzxTextBoxEx();
            this.label39 = new Label();
            this.label3 = new Label();
            this.TB_Point_RefererNumber = new TzxTextBoxEx();
            this.txtPointSetting = new TzxTextBoxEx();
            this.RB_Point_RefererType1 = new RadioButton();
            this.TB_Point_OrderPercent1 = new TzxTextBoxEx();
            this.RB_Point_RefererType2 = new RadioButton();
            this.TB_Point_OrderPercent2 = new TzxTextBoxEx();
            this.CB_Sys_RechargeTime = new CheckBox();
            this.CB_Sys_MemPriceType = new CheckBox();
            this.CB_Sys_PrintBalance = new CheckBox();
            this.CB_Sys_AutoUpdate = new CheckBox();
            this.CB_Sys_ShowZhiLuoMessage = new CheckBox();
            this.CB_Sys_AutoClearLog = new CheckBox();
            this.CB_Sys_ClearLogBeforeDays = new ComboBox();
            this.label2 = new Label();
            this.TB_Sys_DBBakPath = new TzxTextBoxEx();
            this.btnBlower = new TzxButtonEx();
            this.OpenDb = new TzxButtonEx();
            this.tzxButtonEx1 = new TzxButtonEx();
            this.label21 = new Label();
            this.txt_ReEmailName = new TzxTextBoxEx();
            this.chkDuanXin = new CheckBox();
            this.CB_Remind_LoginShow = new CheckBox();
            this.CB_Remind_ShowBirthday = new CheckBox();
            this.CB_Remind_ShowGoods = new CheckBox();
            this.TB_Remind_GoodsWarningNumber = new TzxDecimalTextBox();
            this.CB_Remind_SendPastSms = new CheckBox();
            this.txt_PastSmsSendDay = new TzxTextBoxEx();
            this.label5 = new Label();
            this.CB_Member_AllowEmptyPwd = new CheckBox();
            this.CB_Member_EnablePassword = new CheckBox();
            this.CB_Member_AutoLessenLevel = new CheckBox();
            this.CB_Member_AllowEditMoneyInfo = new CheckBox();
            this.CB_Member_NotAllowInitMoney = new CheckBox();
            this.CB_Member_NotAllowInitPoint = new CheckBox();
            this.CB_Member_IsPlushCard = new CheckBox();
            this.CB_Member_IsCardmianID = new CheckBox();
            this.CB_Batch_ClearMemPoint = new CheckBox();
            this.CB_Batch_ClearAllMemPoint = new CheckBox();
            this.label17 = new Label();
            this.TB_Member_RechargeLimit = new TzxMoneyTextBox();
            this.label18 = new Label();
            this.TB_Member_RechargeCountLimit = new TzxMoneyTextBox();
            this.cbx_MemQianDao = new CheckBox();
            this.txtMemQianGivePoint = new TzxTextBoxEx();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label4 = new Label();
            this.tbXF = new TabPage();
            this.panel4 = new Panel();
            this.groupBox3 = new GroupBox();
            this.gbSpecialOffer = new GroupBox();
            this.gbConsumeSetting = new GroupBox();
            this.labDefaultPayType = new Label();
            this.rdoCardMoney = new RadioButton();
            this.rdoCash = new RadioButton();
            this.rdoCredit = new RadioButton();
            this.rdoVoucher = new RadioButton();
            this.rdoUnion = new RadioButton();
            this.rdoWeChat = new RadioButton();
            this.rdoAlipay = new RadioButton();
            this.radioButtonXingPay = new RadioButton();
            this.cbx_IsMemDay = new CheckBox();
            this.label27 = new Label();
            this.labelMemDay = new Label();
            this.panel5 = new Panel();
            this.label24 = new Label();
            this.dtp_StartTime = new DateTimePicker();
            this.label23 = new Label();
            this.dtp_EndTime = new DateTimePicker();
            this.linkLabel2 = new LinkLabel();
            this.txtMemDayDiscount = new TzxTextBoxEx();
            this.rdo_MemDayDate = new RadioButton();
            this.rdo_MemDayMonth = new RadioButton();
            this.txtMemDay = new TzxTextBoxEx();
            this.linkLabel1 = new LinkLabel();
            this.CB_Activity_DiscountMoney = new CheckBox();
            this.label6 = new Label();
            this.RB_Activity_BirthdayAndCustom0 = new RadioButton();
            this.RB_Activity_BirthdayAndCustom1 = new RadioButton();
            this.RB_Activity_BirthdayAndCustom2 = new RadioButton();
            this.CB_Order_ComplededClearMem = new CheckBox();
            this.CB_Order_AllowTravelerMem = new CheckBox();
            this.CB_Order_AllowEmptyBills = new CheckBox();
            this.CB_Order_AllowNoMoney = new CheckBox();
            this.CB_Order_AllowCountOrderPoint = new CheckBox();
            this.CB_Order_AllowNoMoneyPoint = new CheckBox();
            this.CB_Order_AllowChangeMoney = new CheckBox();
            this.CB_Order_ChangeMoneyRePoint = new CheckBox();
            this.checkBoxOrderOption = new CheckBox();
            this.CB_Order_AllowStaffMoney = new CheckBox();
            this.groupBox8 = new GroupBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.rdo_StaffMoney = new RadioButton();
            this.rdo_GoodsMoney = new RadioButton();
            this.labelDecimalType = new Label();
            this.RB_Order_DecimalType0 = new RadioButton();
            this.RB_Order_DecimalType1 = new RadioButton();
            this.RB_Order_DecimalType2 = new RadioButton();
            this.label38 = new Label();
            this.labelHourMoney = new Label();
            this.textBox_HourMoney = new TzxTextBoxEx();
            this.label50 = new Label();
            this.textBox_ThanTime = new TzxTextBoxEx();
            this.label53 = new Label();
            this.tpPeripheralSetting = new TabPage();
            this.groupBox6 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.CB_G_PortBuad = new CheckBox();
            this.label44 = new Label();
            this.label45 = new Label();
            this.CB_G_Port = new ComboBox();
            this.label46 = new Label();
            this.CB_G_Buad = new ComboBox();
            this.label47 = new Label();
            this.txtTest = new TzxTextBoxEx();
            this.btGuXian = new TzxButtonEx();
            this.cbPhonePopBox = new CheckBox();
            this.cbRecordAudio = new CheckBox();
            this.label42 = new Label();
            this.comboBox1 = new ComboBox();
            this.label43 = new Label();
            this.textBox1_Sys_RecPath = new TzxTextBoxEx();
            this.tzxButtonEx2 = new TzxButtonEx();
            this.label48 = new Label();
            this.tpCardTypeSetting = new TabPage();
            this.groupBox7 = new GroupBox();
            this.groupBox9 = new GroupBox();
            this.zenrarenCheckBoxEnableManualInputNum = new TzxCheckBox();
            this.labelX1 = new LabelX();
            this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard = new TzxCheckBox();
            this.labelX4 = new LabelX();
            this.label1 = new Label();
            this.tzxTextBoxExTestMagcardNo = new TzxTextBoxEx();
            this.zenrarenCheckBoxEnableICCard = new TzxCheckBox();
            this.labelX2 = new LabelX();
            this.label34 = new Label();
            this.comboBoxICCardDeviceList = new ComboBox();
            this.label33 = new Label();
            this.comboBoxICCardInterface = new ComboBox();
            this.label32 = new Label();
            this.comboBoxICCardTypes = new ComboBox();
            this.label30 = new Label();
            this.zenrarenTextBoxExICCardBaudRate = new TzxTextBoxEx();
            this.label25 = new Label();
            this.zenrarenTextBoxExICCardPassword = new TzxTextBoxEx();
            this.zenrarenButtonExTestICCardDevice = new TzxRoundedButton();
            this.tzxRoundedButtonResetICCard = new TzxRoundedButton();
            this.labelX5 = new LabelX();
            this.label22 = new Label();
            this.tabFingerprintCollectorSetting = new TabPage();
            this.groupBox10 = new GroupBox();
            this.zenrarenCheckBoxEnableFingerprintCard = new TzxCheckBox();
            this.labelX7 = new LabelX();
            this.label36 = new Label();
            this.comboBoxFingerprintDeviceList = new ComboBox();
            this.label35 = new Label();
            this.comboBoxFingerprintDeviceInterface = new ComboBox();
            this.zenrarenRoundedButtonTestFingerprintDevice = new TzxRoundedButton();
            this.label26 = new Label();
            this.pictureBoxFingerprintReaderImage = new PictureBox();
            this.tabPagePrintSetting = new TabPage();
            this.groupBox2 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.CB_Print_Auto = new CheckBox();
            this.label13 = new Label();
            this.TB_Print_Number = new NumericUpDown();
            this.label9 = new Label();
            this.CB_Print_Printer = new ComboBox();
            this.label10 = new Label();
            this.CB_Print_Width = new ComboBox();
            this.label14 = new Label();
            this.radioButton_Type1 = new RadioButton();
            this.radioButton_Type58 = new RadioButton();
            this.radioButton_Type80 = new RadioButton();
            this.radioButton_Type3lian = new RadioButton();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label28 = new Label();
            this.label31 = new Label();
            this.label11 = new Label();
            this.TB_Print_Title = new TzxTextBoxEx();
            this.label37 = new Label();
            this.TB_Print_Tel = new TzxTextBoxEx();
            this.label40 = new Label();
            this.TB_Print_Add = new TzxTextBoxEx();
            this.label12 = new Label();
            this.TB_Print_Foot = new TzxTextBoxEx();
            this.cbx_IsFinger = new TzxCheckBox();
            this.cbx_IsFingerPwd = new TzxCheckBox();
            this.panelEx11 = new PanelEx();
            this.btnClose = new TzxButtonEx();
            this.btnSaveConfig = new TzxButtonEx();
            this.tabCtrlSetting = new TabControl();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.openFileDialogExtra = new OpenFileDialog();
            this.openFileDialogPrimary = new OpenFileDialog();
            this.openFileDialogSecondary = new OpenFileDialog();
            this.toolTipMain = new ToolTip(this.components);
            this.toolTipHint = new ToolTip(this.components);
            this.toolTipInfo = new ToolTip(this.components);
            this.SuspendLayout();
            this.CB_G_Buad.Width = 110;
            this.CB_G_Buad.Items.AddRange(new object[] { "2400", "4800", "9600" });
            this.CB_G_Port.Width = 110;
            this.CB_G_Port.Items.AddRange(new object[] { "COM1", "COM2", "COM3", "COM4" });
            this.CB_Print_Printer.Width = 110;
            this.CB_Print_Width.Width = 110;
            this.CB_Print_Width.Items.AddRange(new object[] { "8", "10", "12" });
            this.CB_Sys_ClearLogBeforeDays.Width = 110;
            this.CB_Sys_ClearLogBeforeDays.Items.AddRange(new object[] { "10", "30", "60", "90" });
            this.OpenDb.Width = 80;
            this.TB_Member_RechargeCountLimit.Width = 90;
            this.TB_Member_RechargeLimit.Width = 90;
            this.TB_Point_Cash.Width = 110;
            this.TB_Point_Number.Width = 110;
            this.TB_Point_OrderPercent1.Width = 110;
            this.TB_Point_OrderPercent2.Width = 110;
            this.TB_Point_RefererNumber.Width = 110;
            this.TB_Print_Add.Width = 110;
            this.TB_Print_Foot.Width = 110;
            this.TB_Print_Number.Width = 50;
            this.TB_Print_Tel.Width = 110;
            this.TB_Print_Title.Width = 110;
            this.TB_Remind_GoodsWarningNumber.Width = 70;
            this.TB_Sys_DBBakPath.Width = 110;
            this.btGuXian.Width = 80;
            this.btnBlower.Width = 80;
            this.comboBox1.Width = 110;
            this.comboBoxFingerprintDeviceInterface.Width = 110;
            this.comboBoxFingerprintDeviceList.Width = 110;
            this.comboBoxICCardDeviceList.Width = 110;
            this.comboBoxICCardInterface.Width = 110;
            this.comboBoxICCardTypes.Width = 110;
            this.dtp_EndTime.Width = 120;
            this.dtp_StartTime.Width = 120;
            this.pictureBoxFingerprintReaderImage.Width = 120;
            this.textBox1_Sys_RecPath.Width = 110;
            this.textBox_HourMoney.Width = 110;
            this.textBox_ThanTime.Width = 110;
            this.txtMemDay.Width = 110;
            this.txtMemDayDiscount.Width = 110;
            this.txtMemQianGivePoint.Width = 110;
            this.txtPointSetting.Width = 110;
            this.txtTest.Width = 110;
            this.txt_PastSmsSendDay.Width = 110;
            this.txt_ReEmailName.Width = 110;
            this.tzxButtonEx1.Width = 80;
            this.tzxButtonEx2.Width = 80;
            this.tzxRoundedButtonResetICCard.Width = 130;
            this.tzxTextBoxExTestMagcardNo.Width = 110;
            this.zenrarenButtonExTestICCardDevice.Width = 130;
            this.zenrarenRoundedButtonTestFingerprintDevice.Width = 130;
            this.zenrarenTextBoxExICCardBaudRate.Width = 110;
            this.zenrarenTextBoxExICCardPassword.Width = 110;
            // groupBox5
            this.groupBox5.Text = "指纹验证";
            this.cbx_IsFinger.Text = "启用指纹";
            this.cbx_IsFingerPwd.Text = "指纹代替密码";
            Lay(this.groupBox5, this.cbx_IsFinger, this.cbx_IsFingerPwd);
            // groupBox2
            this.groupBox2.Text = "小票打印";
            this.CB_Print_Auto.Text = "自动打印";
            this.label13.Text = "份数";
            this.label9.Text = "打印机";
            this.label10.Text = "纸宽";
            this.label14.Text = "格式";
            this.radioButton_Type1.Text = "标准";
            this.radioButton_Type58.Text = "58mm";
            this.radioButton_Type80.Text = "80mm";
            this.radioButton_Type3lian.Text = "三联";
            this.label15.Text = "";
            this.label16.Text = "";
            this.label28.Text = "";
            this.label31.Text = "";
            this.label11.Text = "标题";
            this.label37.Text = "电话";
            this.label40.Text = "地址";
            this.label12.Text = "页脚";
            Lay(this.groupBox2, this.CB_Print_Auto, this.label13, this.TB_Print_Number, null, this.label9, this.CB_Print_Printer, this.label10, this.CB_Print_Width, null, this.label14, this.radioButton_Type1, this.radioButton_Type58, this.radioButton_Type80, this.radioButton_Type3lian, this.label15, this.label16, this.label28, this.label31, null, this.label11, this.TB_Print_Title, null, this.label37, this.TB_Print_Tel, this.label40, this.TB_Print_Add, null, this.label12, this.TB_Print_Foot);
            // tabPagePrintSetting
            this.tabPagePrintSetting.Text = "打印设置";
            this.tabPagePrintSetting.AutoScroll = true;
            Lay(this.tabPagePrintSetting, this.groupBox2, this.groupBox5);
            // groupBox10
            this.groupBox10.Text = "指纹仪";
            this.zenrarenCheckBoxEnableFingerprintCard.Text = "启用指纹仪";
            this.labelX7.Text = "";
            this.label36.Text = "指纹仪";
            this.label35.Text = "接口";
            this.zenrarenRoundedButtonTestFingerprintDevice.Text = "测试指纹仪";
            this.label26.Text = "";
            Lay(this.groupBox10, this.zenrarenCheckBoxEnableFingerprintCard, this.labelX7, null, this.label36, this.comboBoxFingerprintDeviceList, this.label35, this.comboBoxFingerprintDeviceInterface, null, this.zenrarenRoundedButtonTestFingerprintDevice, this.label26, null, this.pictureBoxFingerprintReaderImage);
            // tabFingerprintCollectorSetting
            this.tabFingerprintCollectorSetting.Text = "指纹设置";
            this.tabFingerprintCollectorSetting.AutoScroll = true;
            Lay(this.tabFingerprintCollectorSetting, this.groupBox10);
            // groupBox9
            this.groupBox9.Text = "IC卡";
            this.zenrarenCheckBoxEnableICCard.Text = "启用IC卡";
            this.labelX2.Text = "";
            this.label34.Text = "读卡器";
            this.label33.Text = "接口";
            this.label32.Text = "卡类型";
            this.label30.Text = "波特率";
            this.label25.Text = "读写密码";
            this.zenrarenButtonExTestICCardDevice.Text = "测试读卡器";
            this.tzxRoundedButtonResetICCard.Text = "重新初始化IC卡";
            this.labelX5.Text = "";
            this.label22.Text = "";
            Lay(this.groupBox9, this.zenrarenCheckBoxEnableICCard, this.labelX2, null, this.label34, this.comboBoxICCardDeviceList, this.label33, this.comboBoxICCardInterface, null, this.label32, this.comboBoxICCardTypes, this.label30, this.zenrarenTextBoxExICCardBaudRate, null, this.label25, this.zenrarenTextBoxExICCardPassword, null, this.zenrarenButtonExTestICCardDevice, this.tzxRoundedButtonResetICCard, this.labelX5, this.label22);
            // groupBox7
            this.groupBox7.Text = "磁条卡";
            this.zenrarenCheckBoxEnableManualInputNum.Text = "允许手工输入卡号";
            this.labelX1.Text = "";
            this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard.Text = "开卡自动发卡";
            this.labelX4.Text = "";
            this.label1.Text = "测试卡号";
            Lay(this.groupBox7, this.zenrarenCheckBoxEnableManualInputNum, this.labelX1, null, this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard, this.labelX4, null, this.label1, this.tzxTextBoxExTestMagcardNo);
            // tpCardTypeSetting
            this.tpCardTypeSetting.Text = "卡类型设置";
            this.tpCardTypeSetting.AutoScroll = true;
            Lay(this.tpCardTypeSetting, this.groupBox7, this.groupBox9);
            // groupBox4
            this.groupBox4.Text = "来电弹屏";
            this.cbPhonePopBox.Text = "来电弹出会员";
            this.cbRecordAudio.Text = "来电录音";
            this.label42.Text = "录音格式";
            this.label43.Text = "录音位置";
            this.tzxButtonEx2.Text = "浏览";
            this.label48.Text = "";
            Lay(this.groupBox4, this.cbPhonePopBox, this.cbRecordAudio, null, this.label42, this.comboBox1, null, this.label43, this.textBox1_Sys_RecPath, this.tzxButtonEx2, this.label48);
            // groupBox6
            this.groupBox6.Text = "客显";
            this.CB_G_PortBuad.Text = "启用客显";
            this.label44.Text = "";
            this.label45.Text = "端口";
            this.label46.Text = "波特率";
            this.label47.Text = "测试";
            this.btGuXian.Text = "测试";
            Lay(this.groupBox6, this.CB_G_PortBuad, this.label44, null, this.label45, this.CB_G_Port, this.label46, this.CB_G_Buad, null, this.label47, this.txtTest, this.btGuXian);
            // tpPeripheralSetting
            this.tpPeripheralSetting.Text = "外设设置";
            this.tpPeripheralSetting.AutoScroll = true;
            Lay(this.tpPeripheralSetting, this.groupBox6, this.groupBox4);
            // panel3
            this.labelHourMoney.Text = "计时每小时";
            this.label50.Text = "元,超过";
            this.label53.Text = "分钟计一小时";
            Lay(this.panel3, this.labelHourMoney, this.textBox_HourMoney, this.label50, this.textBox_ThanTime, this.label53);
            // panel2
            this.labelDecimalType.Text = "金额小数";
            this.RB_Order_DecimalType0.Text = "保留两位";
            this.RB_Order_DecimalType1.Text = "去掉小数";
            this.RB_Order_DecimalType2.Text = "四舍五入";
            this.label38.Text = "";
            Lay(this.panel2, this.labelDecimalType, this.RB_Order_DecimalType0, this.RB_Order_DecimalType1, this.RB_Order_DecimalType2, this.label38);
            // groupBox8
            this.groupBox8.Text = "提成方式";
            this.rdo_StaffMoney.Text = "按员工";
            this.rdo_GoodsMoney.Text = "按商品";
            Lay(this.groupBox8, this.rdo_StaffMoney, this.rdo_GoodsMoney);
            // gbConsumeSetting
            this.gbConsumeSetting.Text = "消费设置";
            this.CB_Order_ComplededClearMem.Text = "结账后清空会员";
            this.CB_Order_AllowTravelerMem.Text = "允许散客消费";
            this.CB_Order_AllowEmptyBills.Text = "允许空单";
            this.CB_Order_AllowNoMoney.Text = "允许余额不足";
            this.CB_Order_AllowCountOrderPoint.Text = "计次消费积分";
            this.CB_Order_AllowNoMoneyPoint.Text = "非储值消费积分";
            this.CB_Order_AllowChangeMoney.Text = "允许改价";
            this.CB_Order_ChangeMoneyRePoint.Text = "改价后重算积分";
            this.checkBoxOrderOption.Text = "其他";
            this.CB_Order_AllowStaffMoney.Text = "员工提成";
            Lay(this.gbConsumeSetting, this.CB_Order_ComplededClearMem, this.CB_Order_AllowTravelerMem, this.CB_Order_AllowEmptyBills, null, this.CB_Order_AllowNoMoney, this.CB_Order_AllowCountOrderPoint, this.CB_Order_AllowNoMoneyPoint, null, this.CB_Order_AllowChangeMoney, this.CB_Order_ChangeMoneyRePoint, this.checkBoxOrderOption, null, this.CB_Order_AllowStaffMoney, this.groupBox8, null, this.panel2, null, this.panel3);
            // gbSpecialOffer
            this.gbSpecialOffer.Text = "活动优惠";
            this.CB_Activity_DiscountMoney.Text = "活动优惠金额";
            this.label6.Text = "生日与自定义活动:";
            this.RB_Activity_BirthdayAndCustom0.Text = "只享受生日";
            this.RB_Activity_BirthdayAndCustom1.Text = "只享受自定义";
            this.RB_Activity_BirthdayAndCustom2.Text = "同时享受";
            Lay(this.gbSpecialOffer, this.CB_Activity_DiscountMoney, this.label6, null, this.RB_Activity_BirthdayAndCustom0, this.RB_Activity_BirthdayAndCustom1, this.RB_Activity_BirthdayAndCustom2);
            // panel5
            this.rdo_MemDayDate.Text = "固定时间段";
            this.rdo_MemDayMonth.Text = "每月";
            this.linkLabel1.Text = "说明";
            Lay(this.panel5, this.rdo_MemDayDate, this.rdo_MemDayMonth, this.txtMemDay, this.linkLabel1);
            // groupBox3
            this.groupBox3.Text = "会员日";
            this.cbx_IsMemDay.Text = "启用会员日";
            this.label27.Text = "";
            this.labelMemDay.Text = "";
            this.label24.Text = "开始";
            this.label23.Text = "结束";
            this.linkLabel2.Text = "折扣";
            Lay(this.groupBox3, this.cbx_IsMemDay, this.label27, this.labelMemDay, null, this.panel5, null, this.label24, this.dtp_StartTime, this.label23, this.dtp_EndTime, null, this.linkLabel2, this.txtMemDayDiscount);
            // panel4
            this.labDefaultPayType.Text = "默认支付方式";
            this.rdoCardMoney.Text = "储值卡";
            this.rdoCash.Text = "现金";
            this.rdoCredit.Text = "信用卡";
            this.rdoVoucher.Text = "代金券";
            this.rdoUnion.Text = "银联";
            this.rdoWeChat.Text = "微信";
            this.rdoAlipay.Text = "支付宝";
            this.radioButtonXingPay.Text = "星支付";
            Lay(this.panel4, this.labDefaultPayType, this.rdoCardMoney, this.rdoCash, this.rdoCredit, this.rdoVoucher, this.rdoUnion, this.rdoWeChat, this.rdoAlipay, this.radioButtonXingPay);
            // tbXF
            this.tbXF.Text = "消费设置";
            this.tbXF.AutoScroll = true;
            Lay(this.tbXF, this.panel4, this.groupBox3, this.gbSpecialOffer, this.gbConsumeSetting);
            // gbMemberSetting
            this.gbMemberSetting.Text = "会员设置";
            this.CB_Member_AllowEmptyPwd.Text = "允许空密码";
            this.CB_Member_EnablePassword.Text = "启用会员密码";
            this.CB_Member_AutoLessenLevel.Text = "自动降级";
            this.CB_Member_AllowEditMoneyInfo.Text = "允许修改余额";
            this.CB_Member_NotAllowInitMoney.Text = "允许开卡储值";
            this.CB_Member_NotAllowInitPoint.Text = "不允许开卡积分";
            this.CB_Member_IsPlushCard.Text = "升卡";
            this.CB_Member_IsCardmianID.Text = "卡面号";
            this.CB_Batch_ClearMemPoint.Text = "批量清零积分";
            this.CB_Batch_ClearAllMemPoint.Text = "清零所有积分";
            this.label17.Text = "单次充值上限";
            this.label18.Text = "充次上限";
            this.cbx_MemQianDao.Text = "会员签到赠送积分";
            this.label19.Text = "分";
            this.label20.Text = "";
            this.label4.Text = "";
            Lay(this.gbMemberSetting, this.CB_Member_AllowEmptyPwd, this.CB_Member_EnablePassword, this.CB_Member_AutoLessenLevel, null, this.CB_Member_AllowEditMoneyInfo, this.CB_Member_NotAllowInitMoney, this.CB_Member_NotAllowInitPoint, null, this.CB_Member_IsPlushCard, this.CB_Member_IsCardmianID, this.CB_Batch_ClearMemPoint, this.CB_Batch_ClearAllMemPoint, null, this.label17, this.TB_Member_RechargeLimit, this.label18, this.TB_Member_RechargeCountLimit, null, this.cbx_MemQianDao, this.txtMemQianGivePoint, this.label19, this.label20, this.label4);
            // gbRemindSetting
            this.gbRemindSetting.Text = "提醒设置";
            this.CB_Remind_LoginShow.Text = "登录时显示提醒";
            this.CB_Remind_ShowBirthday.Text = "提醒会员生日";
            this.CB_Remind_ShowGoods.Text = "库存预警,低于";
            this.CB_Remind_SendPastSms.Text = "到期前发送短信,提前";
            this.label5.Text = "天";
            Lay(this.gbRemindSetting, this.CB_Remind_LoginShow, this.CB_Remind_ShowBirthday, null, this.CB_Remind_ShowGoods, this.TB_Remind_GoodsWarningNumber, null, this.CB_Remind_SendPastSms, this.txt_PastSmsSendDay, this.label5);
            // groupBox1
            this.groupBox1.Text = "积分与系统";
            this.label7.Text = "每";
            this.label8.Text = "积分抵";
            this.label39.Text = "元";
            this.label3.Text = "推荐人注册赠送积分";
            this.RB_Point_RefererType1.Text = "推荐人按消费次数返点";
            this.RB_Point_RefererType2.Text = "推荐人按消费比例返点(%)";
            this.CB_Sys_RechargeTime.Text = "启用定时充值";
            this.CB_Sys_MemPriceType.Text = "启用会员价";
            this.CB_Sys_PrintBalance.Text = "小票打印余额";
            this.CB_Sys_AutoUpdate.Text = "自动更新";
            this.CB_Sys_ShowZhiLuoMessage.Text = "显示消息";
            this.CB_Sys_AutoClearLog.Text = "自动清理日志";
            this.label2.Text = "数据备份位置";
            this.btnBlower.Text = "浏览";
            this.OpenDb.Text = "打开";
            this.tzxButtonEx1.Text = "数据目录";
            this.label21.Text = "接收邮箱";
            this.chkDuanXin.Text = "发送短信";
            Lay(this.groupBox1, this.label7, this.TB_Point_Number, this.label8, this.TB_Point_Cash, this.label39, null, this.label3, this.TB_Point_RefererNumber, this.txtPointSetting, null, this.RB_Point_RefererType1, this.TB_Point_OrderPercent1, this.RB_Point_RefererType2, this.TB_Point_OrderPercent2, null, this.CB_Sys_RechargeTime, this.CB_Sys_MemPriceType, this.CB_Sys_PrintBalance, null, this.CB_Sys_AutoUpdate, this.CB_Sys_ShowZhiLuoMessage, this.CB_Sys_AutoClearLog, this.CB_Sys_ClearLogBeforeDays, null, this.label2, this.TB_Sys_DBBakPath, this.btnBlower, this.OpenDb, this.tzxButtonEx1, null, this.label21, this.txt_ReEmailName, this.chkDuanXin);
            // tpSystemSetting
            this.tpSystemSetting.Text = "系统设置";
            this.tpSystemSetting.AutoScroll = true;
            Lay(this.tpSystemSetting, this.groupBox1, this.gbRemindSetting, this.gbMemberSetting);
            // tabCtrlSetting
            this.tabCtrlSetting.Dock = DockStyle.Fill;
            this.tabCtrlSetting.Controls.Add(this.tpSystemSetting);
            this.tabCtrlSetting.Controls.Add(this.tbXF);
            this.tabCtrlSetting.Controls.Add(this.tpPeripheralSetting);
            this.tabCtrlSetting.Controls.Add(this.tpCardTypeSetting);
            this.tabCtrlSetting.Controls.Add(this.tabFingerprintCollectorSetting);
            this.tabCtrlSetting.Controls.Add(this.tabPagePrintSetting);
            // panelEx11
            this.btnSaveConfig.Text = "保存";
            this.btnSaveConfig.Size = new Size(90, 30);
            this.btnClose.Text = "关闭";
            this.btnClose.Size = new Size(90, 30);
            this.panelEx11.Dock = DockStyle.Bottom;
            this.panelEx11.Height = 44;
            Lay(this.panelEx11, this.btnSaveConfig, this.btnClose);
            this.panelEx11.Dock = DockStyle.Bottom;
            this.panelEx11.Height = 44;
            // events
            this.Load += new EventHandler(this.SystemSetting_Load);
            this.KeyDown += new KeyEventHandler(this.SystemSetting_KeyDown);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSaveConfig.Click += new EventHandler(this.btnSaveConfig_Click);
            this.CB_Member_AutoLessenLevel.CheckedChanged += new EventHandler(this.CB_Member_AutoLessenLevel_CheckedChanged);
            this.CB_Member_AutoLessenLevel.Click += new EventHandler(this.CB_Member_AutoLessenLevel_Click);
            this.CB_Member_AllowEditMoneyInfo.Click += new EventHandler(this.CB_Member_AllowEditMoneyInfo_Click);
            this.TB_Member_RechargeLimit.KeyPress += new KeyPressEventHandler(this.TB_Member_RechargeLimit_KeyPress);
            this.cbx_MemQianDao.CheckedChanged += new EventHandler(this.cbx_MemQianDao_CheckedChanged);
            this.CB_Remind_SendPastSms.CheckedChanged += new EventHandler(this.CB_Remind_SendPastSms_CheckedChanged);
            this.btnBlower.Click += new EventHandler(this.btnBlower_Click);
            this.OpenDb.Click += new EventHandler(this.OpenDb_Click);
            this.tzxButtonEx1.Click += new EventHandler(this.zenrarenButtonEx1_Click);
            this.CB_Order_AllowStaffMoney.CheckedChanged += new EventHandler(this.CB_Order_AllowStaffMoney_CheckedChanged);
            this.cbx_IsMemDay.CheckedChanged += new EventHandler(this.cbx_IsMemDay_CheckedChanged);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.cbPhonePopBox.CheckedChanged += new EventHandler(this.cbPhonePopBox_CheckedChanged);
            this.tzxButtonEx2.Click += new EventHandler(this.zenrarenButtonEx2_Click);
            this.btGuXian.Click += new EventHandler(this.btGuXian_Click);
            this.tzxRoundedButtonResetICCard.Click += new EventHandler(this.zenrarenRoundedButtonResetICCard_Click);
            this.zenrarenButtonExTestICCardDevice.Click += new EventHandler(this.zenrarenButtonExTestICCardDevice_Click);
            this.comboBoxICCardDeviceList.SelectedIndexChanged += new EventHandler(this.comboBoxICCardDeviceList_SelectedIndexChanged);
            this.zenrarenRoundedButtonTestFingerprintDevice.Click += new EventHandler(this.zenrarenRoundedButtonTestFingerprintDevice_Click);
            // SystemSetting
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.tabCtrlSetting);
            this.Controls.Add(this.panelEx11);
            this.KeyPreview = true;
            this.Name = "SystemSetting";
            this.Text = "系统设置";
            this.ResumeLayout(false);
        }
    }
}
