/*
 * Declares private delegate types of the quick-consume form for fingerprint-device open results
 * and fingerprint verification results.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZENRARENControlLibrary.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.Controls;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// 快速消费界面
    /// </summary>
    public partial class ConsumeQuick : KeyShortcutForm
    {
        #region 委托
        /// <summary>
        /// Takes the open result code defined by FingerReaderManager.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode);
        /// <summary>
        /// Carries the verification outcome, the identified fingerprint as a Base64 string, and its
        /// match score.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);
        #endregion
    }
}
