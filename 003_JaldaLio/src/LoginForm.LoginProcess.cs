/*
 * Runs the login window: on-screen keypad buttons edit whichever box inputType selects (1 or 2,
 * set by clicking a box), and loginProcessThread checks the account on a worker thread. The worker
 * reads the account and password from m_strUserAccount and m_strUserPassword, not from the text
 * boxes. It reports back through SafeSendMsgToUIofERROR and SafeSendSuccessMsgToUI, which marshal
 * onto the UI thread with Invoke. Invoke blocks, so the worker waits until the message box or the
 * window switch is done. A failure shows a message and resets the password box. A success opens
 * the next window and closes this one.
 */
namespace JaldaLio
{
    using DevComponents.DotNetBar;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using ZENRARENCommonFunction;
    using JaldaLio;
    using ZENRARENControlLibrary.ButtonEx;

    public partial class LoginForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backspaceBtn_Click(object sender, EventArgs e)
        {
            // Clicking the button takes focus from the box, so the box that inputType names gets
            // focus back first. With any inputType other than 1 or 2, nothing gets focus and
            // TypeToInput does nothing.
            int nInputType = this.inputType;
            if (nInputType == 1)
            {
                this.txtUserName.Focus();
            }
            else if (nInputType == 2)
            {
                this.txtPassword.Focus();
            }
            this.TypeToInput(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numberBtn_Click(object sender, EventArgs e)
        {
            // The digit typed is the button's own caption, so the sender must be a Button.
            Button button = (Button)sender;
            int nInputType = this.inputType;
            if (nInputType == 1)
            {
                this.txtUserName.Focus();
            }
            else if (nInputType == 2)
            {
                this.txtPassword.Focus();
            }
            this.TypeToInput(button.Text);
        }

        /// <summary>
        /// Keypad input into the box it serves (inputType 1: employee number, 2: password), at the
        /// caret; null deletes the character before it. Done on the box itself, not by SendKeys,
        /// which under Mono reaches only an active window (none without a window manager).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TypeToInput(string text)
        {
            TextBox box = this.inputType == 1 ? this.txtUserName : this.inputType == 2 ? (TextBox)this.txtPassword : null;
            if (box == null)
            {
                return;
            }
            // Typed text, or a backspace over a selection, replaces the selection through
            // SelectedText. For example, "1234" with the caret at 2 and "5" typed gives "12534".
            if (text != null || box.SelectionLength > 0)
            {
                box.SelectedText = text ?? "";
            }
            else if (box.SelectionStart > 0)
            {
                // With no selection, backspace removes the character before the caret. For
                // example, "1234" with the caret at 3 becomes "124" with the caret at 2. The caret
                // is set again because assigning Text moves it. At position 0 there is nothing to
                // delete.
                int caret = box.SelectionStart - 1;
                box.Text = box.Text.Remove(caret, 1);
                box.SelectionStart = caret;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearBtn_Click(object sender, EventArgs e)
        {
            // Empties the active box and focuses it; with no box chosen (inputType not 1 or 2),
            // nothing changes.
            int nInputType = this.inputType;
            if (nInputType == 1)
            {
                this.txtUserName.Text = "";
                this.txtUserName.Focus();
            }
            else if (nInputType == 2)
            {
                this.txtPassword.Text = "";
                this.txtPassword.Focus();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void escBtn_Click(object sender, EventArgs e)
        {
            // After a successful login only this window closes; otherwise the whole program ends
            // through Program.End(0).
            if (this.m_bLoginSuccess)
            {
                base.Close();
            }
            else
            {
                Program.End(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void employeeTextbox_Click(object sender, EventArgs e)
        {
            this.inputType = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pwdTextbox_Click(object sender, EventArgs e)
        {
            this.inputType = 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits only when both boxes hold text; otherwise it moves focus on, so Enter
            // in the name box steps to the next control.
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(this.txtUserName.Text) && !string.IsNullOrEmpty(this.txtPassword.Text))
                {
                    this.loginBtn.PerformClick();
                }
                else
                {
                    CommonManagement.SetNextControlFocus(this, base.ActiveControl, true, true, true, true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginForm_Resize(object sender, EventArgs e)
        {
            // Centres the progress indicator. For example, an 800x600 form with a 100x100
            // indicator puts it at (350, 250).
            int x = (int) (0.5 * (base.Width - this.circularProgressLogin.Width));
            int y = (int) (0.5 * (base.Height - this.circularProgressLogin.Height));
            this.circularProgressLogin.Location = new Point(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loginProcessThread(object o)
        {
            string ticketNumber = (string)o;
            // Each pass ends by clearing RealRun, so a failed or throwing attempt is not repeated
            // unless RealRun is set again during the one-second pause. A success leaves the loop
            // by break with RealRun still set.
            while (this.RealRun)
            {
                try
                {
                    SafeSendMsgToUI(LoginProcessLocation.StartLogin);
                    bool bLoginSuccess = this.LoginAuthService();
                    SafeSendMsgToUI(LoginProcessLocation.EndLogin, bLoginSuccess);
                    if (bLoginSuccess)
                    {
                        break;
                    }
                    Thread.Sleep(0x3e8);
                }
                catch (System.Exception exception)
                {
                    // Any exception, including the one LoginAuthService raises when the check
                    // itself throws, is logged and its message is shown through the
                    // LoginProcessException branch.
                    ServiceLog.GetLoggerInstance().Error(Multilanguage.getStr(0x2000001), exception);
                    SafeSendMsgToUIofERROR(LoginErrorCode.LoginProcessException, exception.Message);
                }
                this.RealRun = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool LoginAuthService()
        {
            bool b = false;
            // The trimmed password goes through Sha1Digest, and the check compares that digest,
            // not the typed text.
            string strEncryptionPassword = this.m_strUserPassword.Trim().Sha1Digest();
            try
            {
                if (!ZenrarenCommonResource.mainCommonInterface.IsCheckLoginPassword(ZenrarenCommonResource.mainConnect, this.m_strUserAccount, strEncryptionPassword))
                {
                    // A wrong account or password clears the register flag and shows the error on
                    // the UI thread before returning false.
                    JaldaLio.SoftRegisterManager.GRegisterHelper.m_bIsRegister = false;
                    SafeSendMsgToUIofERROR(LoginErrorCode.LoginUserAccountPwdIncorrect, null);
                    return b;
                }
            }
            catch (Exception)
            {
                // Any failure inside the check is replaced by this fixed message, which
                // loginProcessThread then displays; the original exception is dropped.
                throw new Exception("登录过程异常错误，请关闭软件并重新打开重试登录操作！");
            }
            SoftRegisterManager.GRegisterHelper.m_strStationName = "";
            ZENRARENFunction.ZENRARENVariableClass.User.DisplayName = CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();
            // The success handler runs on the UI thread before the operation log is written, and
            // it may already have closed the form.
            SafeSendSuccessMsgToUI("success");
            Modules.SystemLogManager.writeOperationLog("登录", Common.ManagerType.ManagerOther, "登录成功");
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginLogicOfError(LoginErrorCode eErrorCode, string strMessage)
        {
            // Each listed code gets its own message; any other code shows nothing but still gets
            // the reset below.
            switch (eErrorCode)
            {
                case LoginErrorCode.LoginProcessException:
                    MessageBoxEx.ShowError(strMessage);
                    break;

                case LoginErrorCode.LoginUserAccountNotExist:
                    MessageBoxEx.ShowError("登录用户账号不存在，请核对后重试！");
                    break;

                case LoginErrorCode.LoginUserAccountPwdIncorrect:
                    MessageBoxEx.ShowError("用户密码输入错误，请核对后重试！");
                    break;

                case LoginErrorCode.LoginUserTrialPeriodExpired:
                    // An expired trial clears both register flags and then opens the registration
                    // form modally, so the reset below waits until it closes.
                    JaldaLio.SoftRegisterManager.GRegisterHelper.m_bTypeMainInvoke = false;
                    JaldaLio.SoftRegisterManager.GRegisterHelper.m_bIsRegister = false;
                    MessageBoxEx.Show("本软件试用期已到，请使用加密狗和注册码注册，如需购买请联系当地经销商或软件开发商！");
                    new JaldaLio.SoftRegisterManager.SoftRegisterForm().ShowDialog();
                    break;
            }
            // After any error, the password is cleared and focused and the controls are reset, so
            // the user can type again.
            this.txtPassword.Text = "";
            this.txtPassword.Focus();
            this.txtPassword.SelectAll();
            this.ResetUIControl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeSendMsgToUIofERROR(LoginErrorCode eErrorCode, string strMessage = null)
        {
            // Invoke runs the handler on the UI thread and blocks the worker until the message box
            // is closed.
            if (!base.InvokeRequired)
            {
                this.LoginLogicOfError(eErrorCode, strMessage);
            }
            else
            {
                base.Invoke(new SendErrorMsgToUIDelegate(this.LoginLogicOfError), new object[] { eErrorCode, strMessage });
            }
        }

        /// <summary>
        /// Progress note from the login thread. It only writes the log: the window is switched by
        /// loginBtn_Click, LoginLogicOfError and LoginLogicOfSueccess, and after a successful
        /// login it is already closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeSendMsgToUI(LoginProcessLocation eLocation, bool bLoginSuccess = false)
        {
            this.printMsg(eLocation == LoginProcessLocation.StartLogin ? "login start" : "login end, success = " + bLoginSuccess);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printMsg(string msg)
        {
            ServiceLog.GetLoggerInstance().Info(msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeSendSuccessMsgToUI(string info)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new SendSuccessMsgToUIDelegate(this.LoginLogicOfSueccess), new object[] { info });
            }
            else
            {
                this.LoginLogicOfSueccess(info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginLogicOfSueccess(string sLogin)
        {
            // Without the "1-001" right the controls are only reset and this window stays open,
            // even though the worker still counts the login as a success.
            if (Modules.LoginAuthManager.isOwnerAuth("1-001"))
            {
                this.OnNavigatedToMainForm();
                return;
            }
            this.ResetUIControl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNavigatedToMainForm()
        {
            ServiceLog.GetLoggerInstance().Info("login success");
            // With no form argument the main window opens, created once and reused. With
            // ARGS_KAI_TAI the pattern window opens. With any other value no window opens, but
            // this one still closes.
            if (string.IsNullOrEmpty(Program.m_formArgs))
            {
                if (Program.m_mainForm == null)
                {
                    Program.m_mainForm = new MainForm();
                }
                Program.m_mainForm.Show();
            }
            else if (Program.m_formArgs == Program.ARGS_KAI_TAI)
            {
                if (Program.m_mainPatternMain == null)
                {
                    Program.m_mainPatternMain = new JaldaLio.frmPattern.PatternMain();
                }
                Program.m_mainPatternMain.Show();
            }
            // The boxes are cleared after Close, so a reused instance of this form opens empty.
            base.Close();
            this.txtUserName.Text = "";
            this.txtPassword.Text = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDateTimeFormat()
        {
            try
            {
                {
                    // Program.SetDateTimeFormat does the work; any exception it throws is shown
                    // instead of passed on.
                    Program.SetDateTimeFormat();
                    return;
                }
            }
            catch (Exception ex)
            {
                PubFunction.ShowExceptioninfo(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerWait_Tick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer,
            // and then the base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
