using System.Drawing.Imaging;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.DAO;
using JaldaLio.CysaLix.Model;
using ZenrarenJewellery.MainUI.MemberCharge;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
using QuadeLio.CommonFuctionMember;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员登记界面
    /// </summary>
    public partial class MemRegister : ZenrarenJewellery.MainUI.MemberCharge.KeyShortcutForm
    {
        #region 指纹
        /// <summary>
        /// Passes the whole second group box with true.
        /// </summary>
        private void ActivateFingerprintGroup2()
        {
            lK8ZcUsUv2w1et6VgeRy(gbFingerprint2, true);
        }

        private void ActivateFingerprintCapture1()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture1, true);
        }

        /// <summary>
        /// Makes the same call with the same arguments as ActivateFingerprintCapture1, so either
        /// one leaves this button in the same state and repeating a call changes nothing further.
        /// </summary>
        private void ReactivateFingerprintCapture1()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture1, true);
        }

        private void ActivateFingerprintGroup3()
        {
            lK8ZcUsUv2w1et6VgeRy(gbFingerprint3, true);
        }

        private void ActivateFingerprintCapture2()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture2, true);
        }

        /// <summary>
        /// Makes the same call as ActivateFingerprintCapture2, so the two are interchangeable for
        /// this button.
        /// </summary>
        private void ReactivateFingerprintCapture2()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture2, true);
        }

        private void ActivateFingerprintCapture3()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture3, true);
        }

        /// <summary>
        /// Makes the same call as ActivateFingerprintCapture3, so the two are interchangeable for
        /// this button.
        /// </summary>
        private void ReactivateFingerprintCapture3()
        {
            lK8ZcUsUv2w1et6VgeRy(btnFingerprintCapture3, true);
        }
        #endregion
    }
}
