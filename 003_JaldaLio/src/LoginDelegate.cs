/*
 * Error codes, stage markers and callback signatures through which the login process reports to
 * the interface.
 */
using System.Data;

namespace JaldaLio
{
    public enum LoginErrorCode
    {
        LoginUserAccountNotExist = 1,           // 用户账号不存在
        LoginUserAccountPwdIncorrect,           // 用户账号密码不正确
        LoginUserTrialPeriodExpired,            // 用户试用期过期
        /// <summary>
        /// Set apart at 255 from the sequential codes 1 to 3, so the exception code never collides
        /// with a specific login failure.
        /// </summary>
        LoginProcessException = 255             // 登录过程出现异常
    }
    public enum LoginProcessLocation
    {
        StartLogin = 1,                         // 开始登录
        EndLogin                                // 登录结束
    }
    public delegate void SendSuccessMsgToUIDelegate(string info);       // 发送成功信息委托
    public delegate void SendErrorMsgToUIDelegate(LoginErrorCode eErrorCode, string strMessage);    // 发送错误信息委托

    public delegate void MainFormHistoryHandler(DataTable dtHis);
    public delegate void LogonFormHandler(string str);

}
