/*
 * Declares two private delegate types: one takes a fingerprint device open code, the other a
 * verification result.
 */
using System.Windows.Forms;
using JaldaLio.Modules;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewQuick : KeyShortcutForm
    {
        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);
        /// <summary>
        /// The parameters are a success flag, a Base64 fingerprint string and an integer score.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess,
            string strIdentifyFingerprintBase64, int nIdentifyScore);
    }
}
