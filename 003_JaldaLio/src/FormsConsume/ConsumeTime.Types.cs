/*
 * Part of the ConsumeTime form that fixes the column order of its list grid and declares two
 * delegate types, one carrying a fingerprint verification result and one carrying a fingerprint
 * device open code.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using JaldaLio.Common;
using JaldaLio.FormsConsume;
using System.Data.SqlClient;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime : KeyShortcutForm
    {
        /// <summary>Columns of dataGridView_List, in the order ShowTimeRuleList fills them.</summary>
        private enum ColumnEnum { IDtime, cardCode, startTime, state, endTime, startName, titGrid_Delete, titGrid_Oper, orderCode, cardType, TimerRule }

        delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);   //..  FP AFIS识别完成后通知UI显示识别结果中间成员
        /// <summary>
        /// The open code type is written with its full name because none of the using directives
        /// covers JaldaLio.Modules.
        /// </summary>
        delegate void OpenFingerprintDeviceCompleteDelegate(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode);    //.. 指纹设备打开完成状态中间成员

    }
}
