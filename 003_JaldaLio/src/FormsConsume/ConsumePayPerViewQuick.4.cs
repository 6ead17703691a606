using System.Windows.Forms;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.Tar;
using JaldaLio.Modules;
using JaldaLio.Modules.Member;
using JaldaLio.ZENRARENThread;
using JaldaLio.FormsMember;
using JaldaLio.Controls;
using JaldaLio.TZTimer;
using JaldaLio.Globals;
using JaldaLio.Events;
using JaldaLio.FormsError;
using JaldaLio.TableSchemas;
using JaldaLio.FormsMemberClause;
using JaldaLio.Modules.MemberPointChange;
using JaldaLio.Modules.MemberWalletChange;
using JaldaLio.Modules.MemberTallyChange;
using JaldaLio.Modules.MemberPrepaidCardChange;
using JaldaLio.Modules.MemberCouponChange;
using JaldaLio.StructLib;
using JaldaLio.ZENRARENControls.WFPTemplate;
using JaldaLio.ZENRARENControls;
using JaldaLio.ZENRARENControls.FormTemplete;
using JaldaLio.FormsConsume;
using JaldaLio.FormsEnvironment;
using JaldaLio.FormsMember.MemberPowers;
using JaldaLio.FormsRestaurantCheckstand;
using JaldaLio.FormsPayDialog;
using JaldaLio.Modules.Initialize;
using JaldaLio.Modules.Process.ConsumePro;
using JaldaLio.Modules.FingerReaderManager;
using ZENRARENCommonFunction;
using ZENRARENCommonFunction.Consts;
using ZENRARENCommonFunction.DynamicFunctions;
using ZXDBAccessHelper;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewQuick : KeyShortcutForm
    {
        /// <summary>
        /// Signature for a handler that takes the open result. A typed delegate lets Control.Invoke
        /// or BeginInvoke carry the FingerprintDeviceOpenCode onto the form's thread, since Windows
        /// Forms controls may only be touched from the thread that created them.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerprintDeviceOpenCode openCode);
        /// <summary>
        /// Carries the verification outcome, the identified fingerprint as a Base64 string and its
        /// score. Parameter order and types must match any handler passed through it.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess,
            string strIdentifyFingerprintBase64, int nIdentifyScore);
    }
}
