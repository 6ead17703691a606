using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data.SQLite;
using JaldaLio.SqliteCommon;
using JaldaLio.CommonTable;
using JaldaLio.TableRow;
using JaldaLio.CommonFunction;
using JaldaLio.CustomControls;
using JaldaLio.SqlServerCommon;

using JaldaLio.PaymentMethodFunction;
using JaldaLio.LogOn;
using JaldaLio.Common;
using JaldaLio.Common.TimeSelect;
using JaldaLio.FormsWaterSolutions;
using JaldaLio.Modules.FingerReaderManager;
using JaldaLio.Interfaces;
using JaldaLio.CommonVariables;
using JaldaLio.Modules.MemberCardSettings;
using JaldaLio.HardwoodDevices;
using JaldaLio.FormsConsume;
using System.Data.SqlClient;
using JaldaLio.Modules.MemberRegistration;
using JaldaLio.CostManagement;
using JaldaLio.FormsPersonalCenter;
using JaldaLio.FormsReport;
using JaldaLio.Competence;
using JaldaLio.Modules.SpinnerAndNumberBox;
using JaldaLio.FormsOnlineRecharge;
using JaldaLio.MemberBirthday;
using JaldaLio.FormsReport.PerformanceSalarys;
using ZENRARENFileOpreation;
using JaldaLio.FormsComm.FormsImExports;
using JaldaLio.Modules.MemberProduct;
using JaldaLio.FormsBaseSettings;
using JaldaLio.FormsRose;
using JaldaLio.Modules.SqlLiteModules.IndexPayment;
using JaldaLio.FormsCard;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime : KeyShortcutForm
    {
        /// <summary>
        /// A method bound to this delegate must take the success flag, the identified fingerprint
        /// as Base64 text and the integer score, in that order. It returns void, so nothing comes
        /// back to the caller.
        /// </summary>
        delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);   //..  FP AFIS识别完成后通知UI显示识别结果中间成员
        /// <summary>
        /// The fully qualified enum name keeps this bound to the FingerReaderManager type even if
        /// another imported namespace declares the same name.
        /// </summary>
        delegate void OpenFingerprintDeviceCompleteDelegate(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode);    //.. 指纹设备打开完成状态中间成员

    }
}
