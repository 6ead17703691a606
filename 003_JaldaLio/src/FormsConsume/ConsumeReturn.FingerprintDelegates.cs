/*
 * Declares two private delegate types for the refund form's fingerprint flow: one reports the
 * device-open result code, the other reports verification success, the captured fingerprint as
 * Base64, and its match score.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

using JaldaLio.Controls;

using JaldaLio.Modules;

namespace JaldaLio.FormsConsume
{
	/// <summary>
	/// 退卡（实时收款方式）
	/// </summary>
	public partial class ConsumeReturn : KeyShortcutForm
	{
		#region 指纹控制及指纹识别方法

		#region 1、加载完成后，打开指纹设备并捕获指纹图像

		/// <summary>
		/// Takes the FingerprintDeviceOpenCode from FingerReaderManager, so a handler can branch on
		/// how opening the fingerprint device ended.
		/// </summary>
		private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);
		#endregion

		#region 2、捕获指纹比对，进行身份确认

		/// <summary>
		/// 指纹识别完成后通知界面
		/// </summary>
		/// <param name="bVerificationSuccess"></param>
		/// <param name="strIdentifyFingerprintBase64"></param>
		/// <param name="nIdentifyScore"></param>
		private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);
		#endregion

		#endregion
	}
}
