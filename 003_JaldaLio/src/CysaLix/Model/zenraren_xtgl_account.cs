/*
 * A plain Serializable holder for one system user-account row: key, i_account_pk, v_user_account,
 * password string, creation time, v_auth string and a delete flag.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 系统-用户账号管理表
    /// </summary>
    [Serializable]
    public class zenraren_xtgl_account
    {
        /// <summary>
        /// The empty constructor sets nothing, so t_create_time stays DateTime.MinValue, unlike the
        /// SMS models that stamp the current time, and pk, i_account_pk and i_delete start at 0.
        /// </summary>
        public zenraren_xtgl_account()
        {
        }
        private int _pk;
        private int _i_account_pk;
        private string _v_user_account;
        private string _v_password;
        private DateTime _t_create_time;
        private string _v_auth;
        private int _i_delete;
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public int i_delete
        {
            get { return _i_delete; }
            set { _i_delete = value; }
        }
        public int i_account_pk
        {
            get { return _i_account_pk; }
            set { _i_account_pk = value; }
        }
        public string v_user_account
        {
            get { return _v_user_account; }
            set { _v_user_account = value; }
        }
        /// <summary>
        /// The setter stores the string exactly as given; this class applies no transformation to
        /// it.
        /// </summary>
        public string v_password
        {
            get { return _v_password; }
            set { _v_password = value; }
        }
        public DateTime t_create_time
        {
            get { return _t_create_time; }
            set { _t_create_time = value; }
        }
        public string v_auth
        {
            get { return _v_auth; }
            set { _v_auth = value; }
        }
    }
}
