/*
 * Holds an error code and message from an HTTP reply; both fields are strings, so the success
 * check compares the code as text.
 */
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using JaldaLio.Common;
using System.Security.Cryptography;

namespace JaldaLio.Modules
{
    internal struct HttpRespondResult
    {
        public string errcode;               //错误代码0为成功
        public string errmsg;               //错误信息
    }
}
