/*
 * Keeps the signed-in account and wraps the account data layer for login, permission checks,
 * password changes and account add, update, delete and lookup. A shared instance is created at
 * type initialization and exposed through Instance. loginSystem fills the loginAccount field, and
 * the getLoginer methods and modifyCurrentLoginerPwd read it, so they need a successful login
 * first because the field is null until then. Name lookups and password changes also go through
 * EmployeeManager.Instance to reach the matching employee record.
 */
using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
using JaldaLio.Common;
using System;

namespace JaldaLio.CysaLix.BLL
{
    public class LoginManager
    {

        /// <summary>
        /// 员工帐号信息
        /// </summary>
        private Model.zenraren_xtgl_account loginAccount;


        /// <summary>
        /// Built eagerly when the type is first used; the constructor stays public, so a separately
        /// created manager has its own loginAccount and would not see this one's login.
        /// </summary>
        private static LoginManager instance = new LoginManager();
        /// <summary>
        /// 获得函数用户管理对象
        /// </summary>
        public static LoginManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 帐号数据层对象
        /// </summary>
        private DAL.zenraren_xtgl_account accountDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginManager()
        {
            // Each manager owns its own data layer object, which every call below goes through.
            accountDal = new DAL.zenraren_xtgl_account();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string escapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 登录系统
        /// </summary>
        /// <param name="employeeCode">员工登录帐号</param>
        /// <param name="pwd">员工登录密码</param>
        /// <returns>登录是否成功</returns>
        public bool loginSystem(string employeeCode, string pwd)
        {
            // Credentials are checked first, and the account row is loaded only when the check
            // passes.
            bool flag = accountDal.isExistEmployee(employeeCode, pwd);
            // On a failed login loginAccount is left unchanged, so a previously loaded account
            // stays current.
            if (flag)
            {
                // 登录成功则获得用户对象信息
                loginAccount = (Model.zenraren_xtgl_account)accountDal.GetModel(string.Format("v_user_account = '{0}' and v_password = '{1}'", escapeSql(employeeCode), escapeSql(pwd)));
            }
            return flag;           
        }

        /// <summary>
        /// 是否存在未点击交班按钮（上次一软件关闭发生在正常交班前，异常退出）的员工
        /// </summary>
        /// <param name="softType"></param>
        /// <param name="macAddress"></param>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool isExistNoJiaoban(int softType, string macAddress, string account)
        {
            return true;
        }

        /// <summary>
        /// 保存交班信息
        /// </summary>
        /// <param name="softType"></param>
        /// <param name="macAddress"></param>
        /// <param name="account"></param>
        public void saveJiaoBanData(int softType, string macAddress, string account)
        {
        }

        /// <summary>
        /// 是否存在（员工挂失，员工离职等）
        /// </summary>
        /// <param name="employeeCode">员工直接检索码</param>
        /// <param name="pwd">员工帐号输入的密码</param>
        /// <returns>是否存在该员工</returns>
        public bool isExistEmployee(string employeeCode, string pwd)
        {
            // Runs the same check as loginSystem but does not load or change loginAccount.
            return accountDal.isExistEmployee(employeeCode, pwd);
        }

        /// <summary>
        /// 修改员工的登录时间
        /// </summary>
        /// <param name="accountName">员工的登录帐号</param>
        public void modifyEmployeeLoginTime(string accountName)
        {
            accountDal.modifyEmployeeLoginTime(accountName);
        }
        /// <summary>
        /// 获得当前登录者的帐号
        /// </summary>
        /// <returns>返回当前登录者的帐号</returns>
        public string getLoginerEmployeeCode()
        {
            // Reads the account cached by the last successful loginSystem call.
            return loginAccount.v_user_account;
        }
        /// <summary>
        /// 获得当前登录者的密码
        /// </summary>
        /// <returns>返回当前登录者的密码</returns>
        public string getLoginerPassword()
        {
            return loginAccount.v_password;
        }
        /// <summary>
        /// 获得当前登录者的逻辑编号信息
        /// </summary>
        /// <returns>返回当前登录者的编号信息</returns>
        public int getLoginerEmployeePK()
        {
            // The account string "000" is reported with key 0 whatever its stored i_account_pk
            // holds.
            if (loginAccount.v_user_account == "000")
            {
                return 0;
            }
            else
            {
                return loginAccount.i_account_pk;
            }
        }
        /// <summary>
        /// 获得当前登录者的名称
        /// </summary>
        /// <returns>返回当前登录者的名称</returns>
        public string getLoginerEmployeeName()
        {
            if (loginAccount.v_user_account == "000")
            {
                return "管理员";
            }

            // Looks up the employee by the account key and falls back to the account string, e.g.
            // account "A12" with no employee record returns "A12".
            Model.cyvanor yg = EmployeeManager.Instance.getYGModel(getLoginerEmployeePK());
            if (yg == null)
            {
                return loginAccount.v_user_account;
            }
            return yg.v_name;
        }
        /// <summary>
        /// 修改当前登录对象的密码
        /// </summary>
        /// <param name="pwd">新密码</param>
        public void modifyCurrentLoginerPwd(string pwd)
        {
            // The cached model is changed before Update, so memory and the stored row end up with
            // the same password.
            loginAccount.v_password = pwd;

            accountDal.Update(loginAccount);

            // This lookup passes the account string, whereas the name lookup passes the key; the
            // employee's v_pwd is updated only if a record is found.
            Model.cyvanor yg = EmployeeManager.Instance.getYGModel(loginAccount.v_user_account);
            if (yg != null)
            {
                yg.v_pwd = pwd;

                EmployeeManager.Instance.ygUpdate(yg);
            }
        }
        /// <summary>
        /// 登录者是否拥有某一功能的权限
        /// </summary>
        /// <param name="authKey">权限标识</param>
        /// <returns>登录是否拥有该权限</returns>
        public bool getLoginerAuth(string authKey)
        {
            // The "000" account passes every permission check.
            if (loginAccount.v_user_account == "000")
            {
                return true;
            }

            // A substring test on the whole auth string, e.g. v_auth "sale,report" with authKey
            // "rep" returns true.
            if (loginAccount.v_auth.IndexOf(authKey) == -1)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 添加账号
        /// </summary>
        public void addAccount(Model.zenraren_xtgl_account account)
        {
            accountDal.Add(account);
        }
        /// <summary>
        /// 修改账号
        /// </summary>
        /// <param name="account"></param>
        public void accountUpdate(Model.zenraren_xtgl_account account)
        {
            accountDal.Update(account);
        }
        /// <summary>
        /// 删除账号
        /// </summary>
        /// <param name="ygPK"></param>
        public void deleteAccountByYgpk(int ygPK)
        {
            // The key is an int, so the condition is formatted without quotes, e.g.
            // "i_account_pk=5", which removes rows with that key.
            string where = string.Format("i_account_pk={0}", ygPK);
            accountDal.DeleteData(where);
        }
        /// <summary>
        /// 获得登录信息
        /// </summary>
        /// <param name="v_no"></param>
        /// <returns></returns>
        public Model.zenraren_xtgl_account getAccountModel(string v_no)
        {
            DataSet ds = accountDal.GetList(string.Format("v_user_account='{0}'", escapeSql(v_no)));
            // A null result or an empty table set gives null.
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            Model.zenraren_xtgl_account model = null;
            // Only the first row is converted; later rows are ignored, and no rows leaves the
            // result null.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (model == null)
                {
                    model = accountDal.DataRowToModel(dr);
                }
            }
            return model;
        }
    }
}
