/*
 * Adds to the partial form class a private delegate type for void methods that take an object
 * array and an int index.
 */
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;
using JaldaLio.CysaLix.Model;



namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// 客户回访一键发送短信
    /// </summary>
    public partial class MemberSelectContactsForm : Form
    {
        /// <summary>
        /// Being private and nested, this delegate type is usable only by code inside
        /// MemberSelectContactsForm.
        /// </summary>
        private delegate void updataLogDataUIDelegate(object[] state, int index);
    }
}
