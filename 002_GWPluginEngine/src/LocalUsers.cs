/*
 * Holds serializable local login data: a default user plus a list of users. User keeps its
 * password exactly as assigned and decrypts it through CFPassEncrypt.DecryptDES each time the
 * property is read. The constructor routes the password through the same setter.
 */
using System;
using System.Collections.Generic;

namespace GWPluginEngine
{
    /// <summary>
    /// 本地用户
    /// </summary>
    [Serializable]
    public class LocalUsers
    {
        /// <summary>
        /// 默认用户
        /// </summary>
        public User AutoUser { get; set; }

        /// <summary>
        /// 用户集合
        /// </summary>
        public List<User> Users { get; set; }
    }

    /// <summary>
    /// 本地用户模型
    /// </summary>
    [Serializable]
    public class User
    {
        private string _loingPassword;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="loginPwd"></param>
        /// <param name="userid"></param>
        public User(string loginName, string loginPwd, string userid)
        {
            this.LoginName = loginName;
            this.LoingPassword = loginPwd;
            this.UserID = userid;
        }

        /// <summary>
        /// 登录用户名称(作为登录名但不作为用户名)
        /// </summary>
        public string LoginName { get; set; }
        /// <summary>
        /// 登录用户密码
        /// </summary>
        public string LoingPassword
        {
            get
            {
                // Only the exact empty string skips decryption; null goes to DecryptDES, whose
                // catch returns null, and non-Base64 text is returned unchanged.
                if (_loingPassword != "")
                {
                    return CFPassEncrypt.DecryptDES(_loingPassword);
                }
                else
                {
                    return _loingPassword;
                }
            }
            set
            {
                // Stores the value without encrypting, so callers must assign EncryptDES output
                // for the getter to return the plain password.
                _loingPassword = value;
            }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
    }
}
