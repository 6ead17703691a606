/*
 * Static helpers take an untyped object, cast it to Control or ISupportInitialize, and call one
 * layout or initialization member on it. Two delegate types share one signature for handing an SMS
 * send result to the UI.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class SmsGroupSendsForm : Form
    {
        /// <summary>
        /// A non-Control argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object A_0)
        {
            ((Control)(A_0)).PerformLayout();
        }
        /// <summary>
        /// The argument must implement ISupportInitialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object A_0)
        {
            ((ISupportInitialize)(A_0)).EndInit();
        }
        /// <summary>
        /// Passing true for A_1 applies pending layout requests at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object A_0, bool A_1)
        {
            ((Control)(A_0)).ResumeLayout((bool)(A_1));
        }

        private delegate void SendSMSGroupSendInfoResultToUIDelegate(bool bSuccess, bool bBatchGroupSend,
            SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
        /// <summary>
        /// Same parameters as the group-send delegate: a success flag, a batch flag and the HTTP
        /// API result.
        /// </summary>
        private delegate void SendSMSTestSendInfoResultToUIDelegate(bool bSuccess, bool bBatchGroupSend,
            SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
    }
}
