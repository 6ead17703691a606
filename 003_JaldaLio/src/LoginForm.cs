/*
 * Runs the login screen: on load it prepares settings, shows the assembly version and checks the
 * stored registration record and, for a full licence, a hardware dongle, which yields a result
 * code and message. LoginForm_Load turns that code into GRegisterHelper flags, warnings, a
 * three-day grace period kept in the "abnormal" config value, or the SoftRegisterForm dialog.
 * loginBtn_Click stores the trimmed account and password, swaps the login panel for a spinner and
 * runs loginProcessThread on a new thread. ResetUIControl swaps the panels back. ReLogined
 * subscribers live in m_delegateLogonFormHandler, which is updated without locks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using TZXCommonFunction.Common;
using TZXCommonFunction.Device;
using TZXControlLibrary.ButtonEx;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common;
using JaldaLio.SoftRegisterManager;
namespace JaldaLio
{
	public partial class LoginForm : Form
	{
		public bool m_bLoginSuccess;

		private int inputType = 0;

		private LogonFormHandler m_delegateLogonFormHandler;

		private string m_strUserAccount;

		private string m_strUserPassword;

		/// <summary>
		/// Set from the driver init results in IsRegisterSoft. When both dongle types are found,
		/// the YT88 read runs second and its data is the one compared.
		/// </summary>
		private bool m_bShenZhenDogExits = false;

		private bool m_bDongGuanYT88DogExits = false;

		private bool RealRun = false;

		private INIFile m_iniFileData;

		public LoginForm()
		{
			this.InitializeComponent();
		}

		public event LogonFormHandler ReLogined
		{
			add
			{
				// Compare-and-swap loop: Combine is retried on the latest delegate until no other
				// thread has changed the field between the read and the write, so concurrent
				// subscriptions are not lost.
				LogonFormHandler current = this.m_delegateLogonFormHandler;
				LogonFormHandler expected;
				do
				{
					expected = current;
					LogonFormHandler combined = (LogonFormHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange<LogonFormHandler>(ref this.m_delegateLogonFormHandler, combined, expected);
				}
				while (current != expected);
			}
			remove
			{
				// Same retry loop as add, using Delegate.Remove, so concurrent unsubscriptions are
				// not lost.
				LogonFormHandler current = this.m_delegateLogonFormHandler;
				LogonFormHandler expected;
				do
				{
					expected = current;
					LogonFormHandler removed = (LogonFormHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange<LogonFormHandler>(ref this.m_delegateLogonFormHandler, removed, expected);
				}
				while (current != expected);
			}
		}
		private IContainer components;

		private ToolTip toolTip1;

		private Label label4;

		private DevComponents.DotNetBar.PanelEx panelExBackgroud;

		private Label labelCopyright;

		private DevComponents.DotNetBar.Controls.Line line1;

		private Label label7;

		private DevComponents.DotNetBar.PanelEx panelLogin;

		private TzxRoundedButton clearBtn;

		private TzxRoundedButton bt_0;

		private TzxRoundedButton backspaceBtn;

		private TzxRoundedButton bt_9;

		private TzxRoundedButton bt_8;

		private TzxRoundedButton bt_7;

		private TzxRoundedButton bt_6;

		private TzxRoundedButton escBtn;

		private TzxRoundedButton loginBtn;

		private TzxRoundedButton bt_3;

		private TzxRoundedButton bt_1;

		private TZXControlLibrary.TextBoxEx.TzxTextBox txtPassword;

		private TzxRoundedButton bt_5;

		private TzxRoundedButton bt_2;

		private TzxRoundedButton bt_4;

		private Label label8;

		private PictureBox pictureBoxLoginLogo;

		private Label label1;

		private Label label2;

		private Label label3;

		private System.Windows.Forms.Timer timerWait;

		private DevComponents.DotNetBar.CircularProgressItem circularProgressItem7;

		private DevComponents.DotNetBar.CircularProgressItem circularProgressItem1;

		private DevComponents.DotNetBar.Controls.CircularProgress circularProgressLogin;

		private Label labelVersion;

		private TZXControlLibrary.TextBoxEx.TzxTextBox txtUserName;

		/// <summary>
		/// Result codes: 0 valid full licence, 1 full licence expired, 2 dongle init failed, 3
		/// dongle read failed or wrong dongle, 6 exception, 7 trial expired, 8 empty fields, 9
		/// trial running or unknown status. Only code 0 returns true. A running trial returns false
		/// with code 9 and a days-left message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsRegisterSoft(out string err, out string errcode)
		{
			bool result;
			try
			{
				List<CysaLix.Model.fw_register> fw_register_List = new FwRegisterManager().get_fw_register_List();
				// With no record stored, a trial record is created: status trial, client amount
				// "5" and expiry today plus 15 days as yyyy-MM-dd. Each value is encrypted before
				// it is saved.
				if (fw_register_List == null || fw_register_List.Count <= 0)
				{
					CysaLix.Model.fw_register fw_register = new CysaLix.Model.fw_register();
					fw_register.t_time = DateTime.Now;
					fw_register.v_dog_status = "试用期".EncryStr();
					fw_register.v_client_amount = "5".EncryStr();
					fw_register.v_out_date = DateTime.Now.AddDays(15.0).ToString("yyyy-MM-dd").EncryStr();
					new FwRegisterManager().fw_register_Add(fw_register);
					fw_register_List.Add(fw_register);
				}
				// Only the first register record is examined. Every later check reads
				// fw_register_List[0].
				if (string.IsNullOrEmpty(fw_register_List[0].v_dog_status) || string.IsNullOrEmpty(fw_register_List[0].v_client_amount) || string.IsNullOrEmpty(fw_register_List[0].v_out_date))
				{
					errcode = "8";
					err = "注册信息非法，请联系经销商。";
					result = false;
					return result;
				}
				string text = fw_register_List[0].v_dog_status.DecryStr();
				string text2 = fw_register_List[0].v_client_amount.DecryStr();
				string d = fw_register_List[0].v_out_date.DecryStr();
				if (!string.IsNullOrEmpty(fw_register_List[0].v_dog_id))
				{
					GRegisterHelper.m_strDogID = fw_register_List[0].v_dog_id.DecryStr();
				}
				// Expiry is reported here only for a trial record without a dog id. A trial record
				// that has one falls to the next check and gets code 9.
				if (DateTime.Now > Convert.ToDateTime(d) && string.IsNullOrEmpty(fw_register_List[0].v_dog_id) && text == "试用期")
				{
					errcode = "7";
					err = "试用期已过，请注册正式版。";
					result = false;
					return result;
				}
				if (text == "试用期")
				{
					errcode = "9";
					// TimeSpan.Days drops the fraction, so an expiry 2.7 days away shows 2 days.
					err = string.Format("【试用版】还剩{0}天试用期", (Convert.ToDateTime(d) - DateTime.Now).Days);
					result = false;
					return result;
				}
				if (!string.IsNullOrEmpty(fw_register_List[0].v_dog_id) && text == "正式版")
				{
					if (DateTime.Now > Convert.ToDateTime(d))
					{
						errcode = "1";
						err = "注册信息已过期，请联系经销商";
						result = false;
						return result;
					}
					err = "";
					try
					{
						// Both drivers are probed. err is passed by ref to both calls, so the
						// second call's text can replace the first's.
						this.m_bShenZhenDogExits = SoftDogHelper.InitUDrv(ref err);
						this.m_bDongGuanYT88DogExits = SoftDogHelper.InitYT88Drv(ref err);
					}
					catch (Exception ex)
					{
						errcode = "2";
						err = "狗初始化失败，请联系经销商！(err：" + ex.ToString() + ")";
						result = false;
						return result;
					}
					// Failure only when neither dongle type initialised; one present is enough.
					if (!this.m_bShenZhenDogExits && !this.m_bDongGuanYT88DogExits)
					{
						errcode = "2";
						err = "狗初始化失败，请联系经销商！(err：" + err + ")";
						result = false;
						return result;
					}
					string str = "";
					try
					{
						// If both dongles are present, the YT88 read overwrites str.
						if (this.m_bShenZhenDogExits)
						{
							str = SoftDogHelper.ReadDog(ref err);
						}
						if (this.m_bDongGuanYT88DogExits)
						{
							str = SoftDogHelper.ReadYT88Dog(ref err);
						}
					}
					catch (Exception ex2)
					{
						errcode = "3";
						err = "读狗异常。请联系经销商！(err：" + ex2.ToString() + ")";
						result = false;
						return result;
					}
					// The dongle's v_dog_no must equal the decrypted v_dog_id of the register
					// record.
					if (JsonHelper.FromJson<CyroLio.Model.fw_dog_info>(str).v_dog_no != fw_register_List[0].v_dog_id.DecryStr())
					{
						errcode = "3";
						err = "请使用已授权的狗，狗不对应。请联系经销商！(err：" + err + ")";
						result = false;
						return result;
					}
				}
				else if (text != "试用期")
				{
					errcode = "9";
					err = "注册信息非法 (非正版)，请联系经销商。";
					result = false;
					return result;
				}
			}
			catch (Exception ex3)
			{
				errcode = "6";
				err = "异常 " + ex3.ToString();
				this.printMsg(err);
				result = false;
				return result;
			}
			// Only reached by a full licence that has not expired and whose dongle number matches.
			errcode = "0";
			err = "";
			result = true;
			return result;
		}

		/// <summary>
		/// Grace period. The first failure stores the current time, encrypted, under "abnormal",
		/// warns that 3 days remain and returns false. Later calls count whole days since then.
		/// Over 3 clears the register flags, opens registration and returns true. Otherwise it
		/// warns with 3 minus the days. Stored 2 days ago gives "1 day left". Exactly 3 days gives
		/// 0 left and still returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool sAbnormalAution(string error)
		{
			string text = "";
			string text2 = "";
			int num = 0;
			TimeSpan timeSpan = new TimeSpan(0);
			text = ConfigHelper.GetValue("abnormal");
			text2 = string.Format("【异常: {0} 】还剩 3 天使用期限，请尽快联系经销商。过期后则无法使用！", error);
			if (string.IsNullOrEmpty(text))
			{
				text = string.Format("{0}", DateTime.Now.ToString());
				ConfigHelper.SetValue("abnormal", text.EncryStr());
				MessageBox.Show(text2);
				return false;
			}
			// The stored value is decrypted before parsing. Days counts whole days only, so 3 days
			// 23 hours still counts as 3.
			timeSpan = DateTime.Now - Convert.ToDateTime(text.DecryStr());
			num = timeSpan.Days;
			if (num > 3)
			{
				GRegisterHelper.m_bTypeMainInvoke = false;
				GRegisterHelper.m_bIsRegister = false;
				MessageBox.Show("本软件试用期已到，请使用加密狗和注册码注册，如需购买请联系当地经销商或软件开发商！");
				SoftRegisterForm softRegisterForm = new SoftRegisterForm();
				softRegisterForm.ShowDialog();
				return true;
			}
			text2 = string.Format("【异常: {0} 】还剩 {1} 天使用期限，请尽快联系经销商。", error, 3 - num);
			MessageBox.Show(text2);
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoginForm_Load(object sender, EventArgs e)
		{
			string text = "";
			string text2 = "";
			string vcode = "";
			string reason = "";
			bool flag = false;
			this.SetDateTimeFormat();
			// 系统设置 (config.ini, its defaults written on a first start) and this machine's member
			// settings (hy_jccs rows made where missing), loaded as the program starts.
			Modules.ZENRARENConfig.LoadZENRARENConfig();
			// 系统设置's save reloads them, so a saved setting takes effect at once.
			SystemManager.SystemSetting.SystemConfigSettingChanged = Modules.ZENRARENConfig.LoadZENRARENConfig;
			Modules.MemberManagerParameterSetting.InitAllMemberManagerSettingToDatabase();
			text = "V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.labelVersion.Text = text;
			GRegisterHelper.m_bTypeMainInvoke = true;
			text2 = "";
			vcode = "";
			// A valid licence empties "abnormal", so a later failure starts a fresh three-day
			// grace period.
			if (this.IsRegisterSoft(out text2, out vcode))
			{
				GRegisterHelper.m_bIsRegister = true;
				ConfigHelper.SetValue("abnormal", "");
			}
			else
			{
				reason = text2;
				flag = false;
				if (vcode == "0")
				{
					GRegisterHelper.m_bIsRegister = true;
				}
				else if (vcode == "1" || vcode == "7")
				{
					GRegisterHelper.m_bTypeMainInvoke = false;
					GRegisterHelper.m_bIsRegister = false;
					MessageBox.Show("本软件试用期已到，请使用加密狗和注册码注册，如需购买请联系当地经销商或软件开发商！");
					SoftRegisterForm softRegisterForm = new SoftRegisterForm();
					softRegisterForm.ShowDialog();
					flag = true;
				}
				else if (vcode == "2" || vcode == "3" || vcode == "4" || vcode == "5" || vcode == "8" || vcode == "10")
				{
					flag = this.sAbnormalAution(text2);
				}
				else if (vcode == "6")
				{
					reason = "请您尝试插拔下加密狗，以便恢复使用！";
					flag = this.sAbnormalAution(reason);
				}
				else if (vcode == "9")
				{
					GRegisterHelper.m_strRegInfo = text2;
					GRegisterHelper.m_bIsRegister = false;
					if (!string.IsNullOrEmpty(text2))
					{
						TZXControlLibrary.Common.Helper.MessageBoxEx.Show(text2);
					}
				}
				// flag is true only when the registration dialog was shown. The code and reason
				// are logged and pending window messages are processed.
				if (flag)
				{
					this.printMsg("LoginAuthService() return - v_code = " + vcode + ", strReason = " + reason);
					Application.DoEvents();
				}
			}
			// Every outcome, including an expired licence, ends with the spinner running and an
			// empty, focused user-name box.
			this.circularProgressLogin.IsRunning = true;
			this.txtUserName.Clear();
			this.txtUserName.Focus();
		}

		/// <summary>
		/// Undoes the panel swap made by loginBtn_Click, bringing back the login panel in place of
		/// the spinner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetUIControl()
		{
			this.circularProgressLogin.Visible = false;
			this.panelLogin.Visible = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void loginBtn_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only input is rejected with a prompt. Stored values are trimmed,
			// so surrounding spaces never reach the login thread.
			if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
			{
				TZXControlLibrary.Common.Helper.MessageBoxEx.Show("请输入员工编号");
				return;
			}
			if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
			{
				TZXControlLibrary.Common.Helper.MessageBoxEx.Show("请输入密码");
				return;
			}
			this.m_strUserAccount = this.txtUserName.Text.Trim();
			this.m_strUserPassword = this.txtPassword.Text.Trim();
			this.RealRun = true;
			this.circularProgressLogin.Visible = true;
			this.panelLogin.Visible = false;
			// timerWait is stopped before the login thread starts.
			this.timerWait.Stop();
			this.printMsg("login...");
			this.startLoadThread();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void startLoadThread()
		{
			// The login runs on a new thread, off the UI thread, with an empty string as its
			// argument. No reference to the thread is kept.
			new Thread(new ParameterizedThreadStart(this.loginProcessThread)).Start("");
		}
	}
}
