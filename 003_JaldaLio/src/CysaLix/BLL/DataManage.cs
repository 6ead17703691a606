using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Win32;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.Common;
using JaldaLio.CysaLix.DALFty;

using JaldaLio.Common.DEncrypt;
using System.Text.RegularExpressions;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 数据库备份(上传和下载)类
    /// </summary>
    public class DataManage
    {
        #region 构造DataManage
        /// <summary>
        /// DataManage
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        public DataManage(string dbPath)
        {
            dbServer = "";
            dbLogon = "";
            dbPass = "";
            dbName = "";
            connType = "";
            accessDbPath = "";
            // dbPass is still empty here, so bakPath also starts out empty.
            bakPath = dbPass;
            connType = "OleDbDAL";

            //取得ini文件的类
            INIFile iNIFile = new INIFile();
            //取得数据库连接串
            string ConnectionString = DESEncrypt.Decrypt(iNIFile.IniReadValue("connect", "CString"));

            if (connType == "SqlDAL")
            {
                //数据库链接串的正则表达式
                string regexString = @"server=([^;]+);uid=([^;]+);pwd=([^;]+);database=([^;]+)";

                //初始化正则式
                MatchCollection mc = Regex.Matches(ConnectionString.ToLower(), regexString);

                //提取数据库链接参数
                if (mc.Count == 1)
                {
                    // Groups 1 to 4 follow the order server, uid, pwd, database. The match runs on
                    // the lowercased string, so these values come out lowercased.
                    dbServer = mc[0].Groups[1].Value;
                    dbLogon = mc[0].Groups[2].Value;
                    dbPass = mc[0].Groups[3].Value;
                    dbName = mc[0].Groups[4].Value;
                }
            }
            else
            {
                // 12 is the length of "Data Source=". For "Data Source=a.mdb;x", i1 is 12 and i2
                // is 5, which yields "a.mdb". With no ";" after it, the path runs to the end.
                int i1 = ConnectionString.IndexOf("Data Source=") + 12;
                int i2 = ConnectionString.IndexOf(";", i1);
                i2 = (i2 < 0 ? ConnectionString.Length : i2) - i1;
                accessDbPath = ConnectionString.Substring(i1, i2);
            }
        }
        #endregion

        #region 字段

        /// <summary>
        /// dbServer
        /// </summary>
        private string dbServer;

        /// <summary>
        /// 登录用户名
        /// </summary>
        private string dbLogon;

        /// <summary>
        /// 登录密码
        /// </summary>
        private string dbPass;

        /// <summary>
        /// 数据库名
        /// </summary>
        private string dbName;

        /// <summary>
        /// 连接类型
        /// </summary>
        private string connType;

        /// <summary>
        /// access数据库路径
        /// </summary>
        private string accessDbPath;


        /// <summary>
        /// 备份文件路径
        /// </summary>
        private string bakPath;

        #endregion

        #region 备份
        /// <summary>
        /// 备份
        /// </summary>
        /// <returns></returns>
        public bool DBbackup()
        {
            bool flag = false;

            return flag;
        }
        #endregion
    }
}
