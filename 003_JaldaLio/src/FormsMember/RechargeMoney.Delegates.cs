/*
 * Declares delegate types for the RechargeMoney form: a public parameterless customer-confirmation
 * callback and two private signatures for fingerprint device-open and verification results.
 */
using System.Windows.Forms;
using JaldaLio.Modules;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 充值款项
    /// </summary>
    public partial class RechargeMoney : KeyShortcutForm
    {
        /// <summary>
        /// 客户确认
        /// </summary>
        public delegate void IsSure();

        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);

        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);
    }
}
