using System.Drawing.Imaging;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员登记界面
    /// </summary>
    public partial class MemRegister : KeyShortcutForm
    {
        #region 指纹
        /// <summary>
        /// Enables the whole second group box.
        /// </summary>
        private void ActivateFingerprintGroup2()
        {
            gbFingerprint2.Enabled = true;
        }

        private void ActivateFingerprintCapture1()
        {
            btnFingerprintCapture1.Enabled = true;
        }

        /// <summary>
        /// Does the same as ActivateFingerprintCapture1, so either one leaves this button in the
        /// same state and repeating a call changes nothing further.
        /// </summary>
        private void ReactivateFingerprintCapture1()
        {
            btnFingerprintCapture1.Enabled = true;
        }

        private void ActivateFingerprintGroup3()
        {
            gbFingerprint3.Enabled = true;
        }

        private void ActivateFingerprintCapture2()
        {
            btnFingerprintCapture2.Enabled = true;
        }

        /// <summary>
        /// Does the same as ActivateFingerprintCapture2, so the two are interchangeable for
        /// this button.
        /// </summary>
        private void ReactivateFingerprintCapture2()
        {
            btnFingerprintCapture2.Enabled = true;
        }

        private void ActivateFingerprintCapture3()
        {
            btnFingerprintCapture3.Enabled = true;
        }

        /// <summary>
        /// Does the same as ActivateFingerprintCapture3, so the two are interchangeable for
        /// this button.
        /// </summary>
        private void ReactivateFingerprintCapture3()
        {
            btnFingerprintCapture3.Enabled = true;
        }
        #endregion
    }
}
