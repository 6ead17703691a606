/*
 * Declares the SystemSetting settings window, a KeyShortcutForm, with its controls for system,
 * member, reminder, consumption, payment, peripheral, card reader, fingerprint reader and print
 * options. It also holds int and string fields for the IC card, magnetic card and fingerprint
 * device options, and an INIFile reference. The CashFormClosed event keeps its handler list in one
 * field that is changed only by lock-free compare-and-swap loops. A static
 * SystemConfigSettingChanged delegate is shared by every instance. LoadPrinters fills the printer
 * combo box with the default printer first, then the other installed printers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio;
using JaldaLio.Common;
using TZXControlLibrary;
using TZXControlLibrary.ButtonEx;
using TZXControlLibrary.CheckBoxEx;
using TZXControlLibrary.TextBoxEx;

namespace JaldaLio.SystemManager
{
	public partial class SystemSetting : KeyShortcutForm
	{
		/// <summary>
		/// Backing delegate for CashFormClosed; it is null while no handler is attached, and the
		/// accessors below replace it only through Interlocked.CompareExchange.
		/// </summary>
		private CashFormClosedHandler m_cashFormClosedHandler;

		private IContainer components;

		/// <summary>
		/// The control fields that follow are declared page by page: each tab page field comes
		/// before the group boxes, panels, labels and inputs listed after it.
		/// </summary>
		private PanelEx panelEx11;

		private FolderBrowserDialog folderBrowserDialog;

		private OpenFileDialog openFileDialogExtra;

		private ToolTip toolTipMain;

		private ToolTip toolTipHint;

		private ToolTip toolTipInfo;

		private OpenFileDialog openFileDialogPrimary;

		private OpenFileDialog openFileDialogSecondary;

		private TzxButtonEx btnClose;

		private TzxButtonEx btnSaveConfig;

		private TabControl tabCtrlSetting;

		private TabPage tpSystemSetting;

		private GroupBox groupBox1;

		private TzxButtonEx tzxButtonEx1;

		private TzxButtonEx OpenDb;

		private TzxButtonEx btnBlower;

		private Label label3;

		private TzxTextBoxEx txt_ReEmailName;

		private Label label2;

		private TzxTextBoxEx TB_Sys_DBBakPath;

		private TzxTextBoxEx TB_Point_Cash;

		private TzxTextBoxEx TB_Point_Number;

		private ComboBox CB_Sys_ClearLogBeforeDays;

		private TzxTextBoxEx txtPointSetting;

		private TzxTextBoxEx TB_Point_RefererNumber;

		private TzxTextBoxEx TB_Point_OrderPercent1;

		private TzxTextBoxEx TB_Point_OrderPercent2;

		private Label label39;

		private Label label7;

		private RadioButton RB_Point_RefererType2;

		private RadioButton RB_Point_RefererType1;

		private Label label29;

		private Label label8;

		private CheckBox CB_Sys_RechargeTime;

		private CheckBox CB_Sys_MemPriceType;

		private CheckBox CB_Sys_PrintBalance;

		private CheckBox CB_Sys_AutoUpdate;

		private CheckBox CB_Sys_ShowZhiLuoMessage;

		private CheckBox CB_Sys_AutoClearLog;

		private GroupBox gbRemindSetting;

		private TzxTextBoxEx txt_PastSmsSendDay;

		private TzxDecimalTextBox TB_Remind_GoodsWarningNumber;

		private Label label21;

		private CheckBox CB_Remind_SendPastSms;

		private Label label5;

		private CheckBox CB_Remind_ShowGoods;

		private CheckBox CB_Remind_ShowBirthday;

		private CheckBox CB_Remind_LoginShow;

		private GroupBox gbMemberSetting;

		private TzxMoneyTextBox TB_Member_RechargeCountLimit;

		private TzxMoneyTextBox TB_Member_RechargeLimit;

		private Label label4;

		private TzxTextBoxEx txtMemQianGivePoint;

		private CheckBox cbx_MemQianDao;

		private CheckBox CB_Batch_ClearAllMemPoint;

		private CheckBox CB_Batch_ClearMemPoint;

		private Label label20;

		private CheckBox CB_Member_IsCardmianID;

		private CheckBox CB_Member_IsPlushCard;

		private CheckBox CB_Member_NotAllowInitPoint;

		private Label label19;

		private Label label18;

		private Label label17;

		private CheckBox CB_Member_EnablePassword;

		private CheckBox CB_Member_AutoLessenLevel;

		private CheckBox CB_Member_NotAllowInitMoney;

		private CheckBox CB_Member_AllowEditMoneyInfo;

		private CheckBox CB_Member_AllowEmptyPwd;

		private TabPage tbXF;

		private Panel panel4;

		private RadioButton radioButtonXingPay;

		private RadioButton rdoAlipay;

		private RadioButton rdoWeChat;

		private Label labDefaultPayType;

		private RadioButton rdoUnion;

		private RadioButton rdoVoucher;

		private RadioButton rdoCredit;

		private RadioButton rdoCash;

		private RadioButton rdoCardMoney;

		private GroupBox groupBox3;

		private Label label27;

		private CheckBox cbx_IsMemDay;

		private Label labelMemDay;

		private Panel panel5;

		private LinkLabel linkLabel1;

		private RadioButton rdo_MemDayDate;

		private TzxTextBoxEx txtMemDay;

		private RadioButton rdo_MemDayMonth;

		private DateTimePicker dtp_StartTime;

		private DateTimePicker dtp_EndTime;

		private Label label24;

		private LinkLabel linkLabel2;

		private Label label23;

		private TzxTextBoxEx txtMemDayDiscount;

		private GroupBox gbSpecialOffer;

		private RadioButton RB_Activity_BirthdayAndCustom2;

		private RadioButton RB_Activity_BirthdayAndCustom1;

		private RadioButton RB_Activity_BirthdayAndCustom0;

		private Label label6;

		private CheckBox CB_Activity_DiscountMoney;

		private GroupBox gbConsumeSetting;

		private GroupBox groupBox8;

		private RadioButton rdo_StaffMoney;

		private RadioButton rdo_GoodsMoney;

		private Panel panel3;

		private Panel panel2;

		private Label label53;

		private TzxTextBoxEx textBox_ThanTime;

		private Label labelHourMoney;

		private TzxTextBoxEx textBox_HourMoney;

		private Label label50;

		private Label label38;

		private RadioButton RB_Order_DecimalType2;

		private RadioButton RB_Order_DecimalType1;

		private RadioButton RB_Order_DecimalType0;

		private Label labelDecimalType;

		private CheckBox checkBoxOrderOption;

		private CheckBox CB_Order_AllowChangeMoney;

		private CheckBox CB_Order_AllowStaffMoney;

		private CheckBox CB_Order_AllowCountOrderPoint;

		private CheckBox CB_Order_AllowEmptyBills;

		private CheckBox CB_Order_ComplededClearMem;

		private CheckBox CB_Order_AllowNoMoney;

		private CheckBox CB_Order_ChangeMoneyRePoint;

		private CheckBox CB_Order_AllowNoMoneyPoint;

		private CheckBox CB_Order_AllowTravelerMem;

		private TabPage tpPeripheralSetting;

		private GroupBox groupBox6;

		private TzxButtonEx btGuXian;

		private CheckBox CB_G_PortBuad;

		private TzxTextBoxEx txtTest;

		private Label label47;

		private ComboBox CB_G_Buad;

		private Label label46;

		private ComboBox CB_G_Port;

		private Label label45;

		private Label label44;

		private GroupBox groupBox4;

		private TzxButtonEx tzxButtonEx2;

		private CheckBox cbPhonePopBox;

		private Label label48;

		private Label label43;

		private Label label42;

		private TzxTextBoxEx textBox1_Sys_RecPath;

		private ComboBox comboBox1;

		private CheckBox cbRecordAudio;

		private TabPage tpCardTypeSetting;

		private GroupBox groupBox7;

		private LabelX labelX4;

		private Label label1;

		private TzxTextBoxEx tzxTextBoxExTestMagcardNo;

		private TzxCheckBox zenrarenCheckBoxEnableManualInputNum;

		private LabelX labelX1;

		private TzxCheckBox zenrarenCheckBoxEnableMagcardCreateAutoSendCard;

		private GroupBox groupBox9;

		private Label label22;

		private TzxRoundedButton tzxRoundedButtonResetICCard;

		private LabelX labelX5;

		private TzxRoundedButton zenrarenButtonExTestICCardDevice;

		private TzxCheckBox zenrarenCheckBoxEnableICCard;

		private LabelX labelX2;

		private TzxTextBoxEx zenrarenTextBoxExICCardPassword;

		private TzxTextBoxEx zenrarenTextBoxExICCardBaudRate;

		private Label label25;

		private Label label30;

		private ComboBox comboBoxICCardTypes;

		private Label label32;

		private ComboBox comboBoxICCardInterface;

		private Label label33;

		private ComboBox comboBoxICCardDeviceList;

		private Label label34;

		private TabPage tabFingerprintCollectorSetting;

		private GroupBox groupBox10;

		private Label label26;

		private PictureBox pictureBoxFingerprintReaderImage;

		private TzxRoundedButton zenrarenRoundedButtonTestFingerprintDevice;

		private TzxCheckBox zenrarenCheckBoxEnableFingerprintCard;

		private LabelX labelX7;

		private ComboBox comboBoxFingerprintDeviceInterface;

		private Label label35;

		private ComboBox comboBoxFingerprintDeviceList;

		private Label label36;

		private TabPage tabPagePrintSetting;

		private GroupBox groupBox2;

		private Label label31;

		private RadioButton radioButton_Type3lian;

		private RadioButton radioButton_Type80;

		private Label label28;

		private Label label16;

		private RadioButton radioButton_Type58;

		private RadioButton radioButton_Type1;

		private Label label15;

		private Label label14;

		private NumericUpDown TB_Print_Number;

		private Label label13;

		private CheckBox CB_Print_Auto;

		private TzxTextBoxEx TB_Print_Foot;

		private TzxTextBoxEx TB_Print_Title;

		private Label label12;

		private Label label11;

		private ComboBox CB_Print_Width;

		private Label label10;

		private ComboBox CB_Print_Printer;

		private Label label9;

		private GroupBox groupBox5;

		private TzxCheckBox cbx_IsFingerPwd;

		private TzxCheckBox cbx_IsFinger;

		private TzxTextBoxEx TB_Print_Add;

		private TzxTextBoxEx TB_Print_Tel;

		private Label label40;

		private Label label37;

		private CheckBox chkDuanXin;

		private INIFile m_iniFile;

		/// <summary>
		/// The IC card, magnetic card and fingerprint device options are kept as plain ints, so
		/// each one starts at zero until it is assigned.
		/// </summary>
		private int m_i_enable_ic_card;

		private int m_i_enable_ic_card_use_fingerprint_password;

		private int m_i_ic_card_device_name_index;

		private int m_i_ic_card_device_interface_index;

		private int m_i_ic_card_device_types_index;

		/// <summary>
		/// The IC card baud rate and read/write password start as empty strings rather than null,
		/// so they can be handled as text before any value is stored.
		/// </summary>
		private string m_s_ic_card_device_baud_rate = "";

		private string m_s_ic_card_device_read_write_password = "";

		private int m_i_enable_magcard;

		private int m_i_enable_magcard_use_fingerprint_password;

		private int m_i_enable_magcard_manual_input_num;

		private int m_i_enable_magcard_create_auto_send;

		private int m_i_enable_fingerprint_card;

		private int m_i_fingerprint_card_device_name_index;

		private int m_i_fingerprint_card_device_interface_index;

		/// <summary>
		/// Static, so one comparison delegate for FileInfo values is shared by all SystemSetting
		/// instances; it stays null until something assigns it.
		/// </summary>
		private static Comparison<FileInfo> newestFirstComparison;

		/// <summary>
		/// Starts as a no-op delegate rather than null, so invoking it needs no null check even
		/// when nothing has been attached.
		/// </summary>
		private SystemConfigSettingChangedHandler systemConfigSettingChangedHandler = delegate
		{
		};

		/// <summary>
		/// Raised after the settings are saved; the login window's load sets it to reload them, so a saved
		/// setting takes effect at once.
		/// </summary>
		public static SystemConfigSettingChangedHandler SystemConfigSettingChanged = null;

		/// <summary>
		/// Explicit accessors replace the compiler-generated ones, so adding and removing handlers
		/// can run on several threads at once without a lock.
		/// </summary>
		public event CashFormClosedHandler CashFormClosed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Retry loop: snapshot the current list, build the combined list from it, and
				// publish the result only if the field still holds the snapshot.
				CashFormClosedHandler expected = null;
				CashFormClosedHandler current = m_cashFormClosedHandler;
				while (true)
				{
					expected = current;
					// Delegate.Combine returns a new delegate and leaves the snapshot unchanged,
					// so a failed swap can simply discard the result; combining with a null
					// snapshot yields value itself.
					CashFormClosedHandler combined = (CashFormClosedHandler)Delegate.Combine(expected, value);
					// CompareExchange writes the combined list only when the field still equals
					// expected, and in either case it returns the value the field held before the
					// call.
					current = Interlocked.CompareExchange(ref m_cashFormClosedHandler, combined, expected);
					// Reference equality shows that the swap succeeded. If another thread added
					// handler B between the read and the swap, current is the list holding B. The
					// loop then runs again with that list, so the result contains both handlers
					// and neither one is lost.
					if ((object)current == expected)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Mirrors the add loop: the removal is computed from a snapshot and published only
				// if no other thread changed the field in between.
				CashFormClosedHandler expected = null;
				CashFormClosedHandler current = m_cashFormClosedHandler;
				while (true)
				{
					expected = current;
					// Delegate.Remove drops the last occurrence of value from the list. If value
					// is not present, it returns the same list, and the swap succeeds with no
					// change. Removing the only handler yields null, which puts the field back in
					// its empty state.
					CashFormClosedHandler removed = (CashFormClosedHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref m_cashFormClosedHandler, removed, expected);
					if ((object)current == expected)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds the printer name list before touching the combo box, so an exception while the
		/// printers are enumerated leaves CB_Print_Printer without any entries from this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPrinters()
		{
			try
			{
				// A new PrintDocument's PrinterSettings point at the system default printer, so
				// its PrinterName puts the default at the head of the list.
				PrintDocument printDocument = new PrintDocument();
				List<string> list = new List<string>
				{
					printDocument.PrinterSettings.PrinterName
				};
				// Installed printers are appended only if they are not already listed, which skips
				// the default's second appearance. For example, default B with installed A, B, C
				// gives B, A, C.
				foreach (string item in PrinterSettings.InstalledPrinters)
				{
					if (!list.Contains(item))
					{
						list.Add(item);
					}
				}
				// Names are appended in list order to whatever CB_Print_Printer already holds, so
				// the default printer is the first entry this call adds.
				foreach (string printerName in list)
				{
					CB_Print_Printer.Items.Add(printerName);
				}
			}
			catch
			{
			}
		}
	}
}
