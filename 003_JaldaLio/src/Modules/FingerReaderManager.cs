/*
 * Wraps one shared static FingerReader so screens can enroll a fingerprint or verify one against
 * stored templates, with results reported through delegates the caller supplies. Both entry points
 * need a fingerprint option enabled in ZENRARENConfig, and they open the device on demand through
 * OpenFingerprintDevice, which records the outcome in m_enumDeviceOpenCode. Results arrive later,
 * when the reader calls CapturedFingerprintDataOKDelegate. That routes to the enrollment handler
 * or to the 1:N or 1:1 verification handler, and each handler invokes the most recently stored
 * delegate. Verification runs on a background thread, with at most one live at a time, and
 * FreeFingerprintDevice resets the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;

using ZENRARENCommonFunction.Device;
using ZENRARENCommonFunction.Log;
using ZENRARENCommonFunction;

namespace JaldaLio.Modules
{
    /// <summary>
    /// All members are static, so the process has one device session and one set of callbacks. A
    /// later call to FingerprintCollection or FingerprintVerification replaces the delegates an
    /// earlier caller registered.
    /// </summary>
    public class FingerReaderManager
    {
        //指纹采集委托
        public delegate void FingerprintCollectionCompleteDelegate(bool bCollectionSuccess, string strCollectionBase64); 
        //指纹验证委托
        public delegate void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);    
        //指纹设备打开类型的代码
        public enum FingerprintDeviceOpenCode
        {
            DeviceOpenSuccess,
            /// <summary>
            /// DeviceInitLibraryFail doubles as the not-yet-opened state. It is the starting value
            /// of m_enumDeviceOpenCode, so the first collection or verification opens the device,
            /// and FreeFingerprintDevice restores it.
            /// </summary>
            DeviceInitLibraryFail,
            DeviceOpenFail
        }
        //打开指纹设备委托
        public delegate void FingerprintDeviceOpenDelegate(FingerprintDeviceOpenCode openCode);

        //指纹采集委托
        private static FingerprintCollectionCompleteDelegate delegateFingerprintCollectionComplete = null;
        //指纹验证委托
        private static FingerprintVerificationCompleteDelegate delegateFingerprintVerificationComplete = null;        
        //打开设备委托
        private static FingerprintDeviceOpenDelegate delegateFingerprintDeviceOpen = null;
        /// <summary>
        /// Created in the static initializer with CapturedFingerprintDataOKDelegate bound as its
        /// capture callback, so every captured fingerprint reaches the handlers below whichever
        /// method started the capture.
        /// </summary>
        private static FingerReader m_deviceFingerReader = new FingerReader(new FingerReader.CapturedFingerprintDataOKDelegate(CapturedFingerprintDataOKDelegate));
        //设备初始化的返回码，返回 0 表示成功
        private static FingerprintDeviceOpenCode m_enumDeviceOpenCode = FingerprintDeviceOpenCode.DeviceInitLibraryFail;
        //记录指纹采集的3个指纹Base64数据
        private static string m_strRegBase64 = null;  
        //记录验证的指纹Base64数据
        private static string m_strFingerprintBase64 = "";
        //验证匹配分数
        private static int m_nIdentifyScore = -1;
        //录入次数
        private static int m_nRegisterCount = 1;
        //录入失败次数
        private static int m_nRegisterFailCount = 0;
        //标记测试采集设备
        public static bool m_bTestDevice = false;
        
        //指纹验证线程
        private static Thread m_threadVerificationFingerprint = null;

        //会员设置界面"启用指纹验证会员信息或会员密码"的参数设置是否为TRUE
        public static bool GetCurrentFingerprintParameterSetting()
        {
            // FingerprintCollection, FingerprintVerification and OpenFingerprintDevice each check
            // this and stop when it is false.
            return ZENRARENConfig.SysIsFinger || ZENRARENConfig.SysIsFingerPwd;
        }
        
        //指纹采集器捕获到指纹后执行的事件
        private static void CapturedFingerprintDataOKDelegate(bool bIsRegister, bool bIdentify)
        {
            // bIsRegister takes precedence, and bIdentify is only looked at when it is false.
            if (bIsRegister == true)
            {
                //处理录人指纹的结果数据
                DealRegisteredFingerprintsResult();
            }else{
                // True takes the 1:N handler, which passes true to IdentifyFingerprintsInDB; false
                // takes the 1:1 handler, which passes false.
                if (bIdentify == true)
                {
                    //1:N指纹验证手
                    DealVerification1ForNFingerprintsResult();
                }else{
                    //1:1指纹验证手
                    DealVerification1For1FingerprintsResult();
                }
            }
        }

        /// <summary>
        /// Runs once per captured press during enrollment. The return code decides whether the
        /// session ends or waits for another press. The return cases keep the session open with
        /// counters intact, while the break cases end it and reach the reset at the bottom.
        /// </summary>
        private static void DealRegisteredFingerprintsResult()
        {
            FingerReader.RegisteredReturnCode returnCode = FingerReader.RegisteredReturnCode.RegisteredFail;
            
            // Fills m_strRegBase64 by ref; FingerprintCollection clears it to null before each
            // enrollment.
            returnCode = m_deviceFingerReader.RegisteredFingerprints(ref m_strRegBase64);

            switch (returnCode)
            {
                case FingerReader.RegisteredReturnCode.RegisteredSuccess: 
                    {
                        if (delegateFingerprintCollectionComplete != null)
                        {
                            delegateFingerprintCollectionComplete(true, m_strRegBase64);
                        }
                        MessageBoxFunction.showInfoMessageBox("指纹采集完成");
                        // Resetting to 1 makes the next enrollment's progress prompts count from
                        // the first press again.
                        m_nRegisterCount = 1;
                        break;
                    };
                case FingerReader.RegisteredReturnCode.RegisteredFail:
                    {
                        if (delegateFingerprintCollectionComplete != null)
                        {
                            delegateFingerprintCollectionComplete(false, m_strRegBase64);
                        }
                        MessageBoxFunction.showInfoMessageBox("指纹采集失败，请重新采集！");                        
                        m_nRegisterCount = 1;
                        break;                     
                    };
                case FingerReader.RegisteredReturnCode.MismatchOfFingerprints:
                    {
                        // Example: m_nRegisterCount starts at 1, so the first mismatch prompt says
                        // press 1 and the counter becomes 2; the next prompt says 2.
                        MessageBoxFunction.showInfoMessageBox("请将当前手指抬起，再放到采集器上，同一根手指一共需要3次录入，这是第" + m_nRegisterCount + "次！");
                        m_nRegisterCount++;
                        // Returns before the reset, so m_nRegisterFailCount and m_bTestDevice keep
                        // their values.
                        return;
                    };
                case FingerReader.RegisteredReturnCode.IsUseTheFingerprints:
                    {
                        MessageBoxFunction.showInfoMessageBox("请使用同一只手指进行三次采集！");
                        // Three of these results end the session. The first two only warn and
                        // return. On the third the count reaches 3, the caller receives failure
                        // with null data, and the reset below sets the count back to 0.
                        m_nRegisterFailCount++;
                        if (m_nRegisterFailCount < 3)
                        {
                            return;
                        }
                        if (delegateFingerprintCollectionComplete != null)
                        {
                            delegateFingerprintCollectionComplete(false, null);
                        }
                        MessageBoxFunction.showInfoMessageBox("指纹采集失败，请重新采集！");                            
                        m_nRegisterCount = 1;
                        break;
                    };
                case FingerReader.RegisteredReturnCode.AhtenticationFail:
                    {
                        // An already-enrolled finger only warns; it neither counts toward the
                        // failure limit nor ends the session.
                        MessageBoxFunction.showInfoMessageBox("此手指已经采集过，请换一只手指！");
                        return;
                    };
                default:
                    {
                        // Any other return code is ignored and leaves all counters as they are.
                        return;
                    }
            }
            // Reached only from the three break cases, so the next enrollment starts with no
            // failures counted.
            m_nRegisterFailCount = 0;
            m_bTestDevice = false;
        }
        //1：N指纹验证
        private static void DealVerification1ForNFingerprintsResult()
        {
            // The match result comes back as the return value, and the template and score come
            // back through the ref fields. All three go to the callback, then the fields are
            // cleared to "" and -1 so a later verification does not see stale values.
            bool bIdentify = m_deviceFingerReader.IdentifyFingerprintsInDB(true, ref m_strFingerprintBase64, ref m_nIdentifyScore);          
                        
            if (delegateFingerprintVerificationComplete != null)
            {
                delegateFingerprintVerificationComplete(bIdentify, m_strFingerprintBase64, m_nIdentifyScore);
            }

            m_nIdentifyScore = -1;
            m_strFingerprintBase64 = "";            
        }
        //1：1指纹验证
        private static void DealVerification1For1FingerprintsResult()
        {
            // Same sequence as the 1:N handler, but passes false.
            bool bIdentify = m_deviceFingerReader.IdentifyFingerprintsInDB(false, ref m_strFingerprintBase64, ref m_nIdentifyScore);

            if (delegateFingerprintVerificationComplete != null)
            {
                delegateFingerprintVerificationComplete(bIdentify, m_strFingerprintBase64, m_nIdentifyScore);
            }

            m_nIdentifyScore = -1;
            m_strFingerprintBase64 = "";            
        }

        //指纹采集
        public static bool FingerprintCollection(FingerprintCollectionCompleteDelegate delegateFingerprintCollection)
        {
            bool bResult = false;

            // Stored before any check, so it replaces an earlier caller's delegate even when this
            // call returns false.
            delegateFingerprintCollectionComplete = delegateFingerprintCollection;

            if (GetCurrentFingerprintParameterSetting() == false)
            {
                m_bTestDevice = false;
                MessageBoxFunction.showWarningMessageBox("会员参数设置的指纹相关参数全部没有启用，请在“系统管理”会员参数设置中勾选“启用指纹验证会员信息或会员密码”。");                
                return bResult;
            }

            // If opening fails, a warning is shown only for DeviceInitLibraryFail. A
            // DeviceOpenFail outcome returns false with no message, apart from what the stored
            // open delegate receives.
            if (m_enumDeviceOpenCode != FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                if (OpenFingerprintDevice() == false)
                {
                    if (m_enumDeviceOpenCode == FingerprintDeviceOpenCode.DeviceInitLibraryFail)
                    {
                        m_bTestDevice = false;
                        MessageBoxFunction.showWarningMessageBox("没有发现指纹采集设备，请检查指纹采集器是否连接正常！");                
                    }
                    return bResult;
                }
            }

            MessageBoxFunction.showInfoMessageBox("请用户将要录入的手指放到指纹采集器上，同一根手指一共需要3次录入，录入一次需要抬起再按下才能识别！");            
            // Cleared before each enrollment. The final result is reported later through the
            // collection delegate, once DealRegisteredFingerprintsResult sees a code that ends the
            // session.
            m_strRegBase64 = null;
            bResult = m_deviceFingerReader.EnrollFingerprint();
            return bResult;
        }
                       
        //获取当前指纹捕获器中的指纹图像
        public static Bitmap GetCurrentFingerprintsImage()
        {
            // Null is returned only when the reader is missing; otherwise the reader's image is
            // cast to Bitmap.
            if (m_deviceFingerReader != null)
            {
                return (Bitmap)m_deviceFingerReader.GetCurrentFingerprintsImage();
            }
            return null;            
        }
        //指纹验证
        public static bool FingerprintVerification(List<string> listStrRegBase64, FingerprintVerificationCompleteDelegate delegateFingerprintVerification, FingerprintDeviceOpenDelegate delegateDeviceOpen)
        {
            bool bResult = false;

            // A null or empty list returns false before anything is logged or stored, so the
            // previous delegates stay registered.
            if (listStrRegBase64 == null || listStrRegBase64.Count == 0)
            {
                return bResult;
            }

            string strError = string.Format("FingerprintVerification(listStrRegBase64.Count = {0}, delegateFingerprintVerification = {1})", 
                listStrRegBase64.Count, delegateFingerprintVerification);
            LogHelper.WriteDebugLog(typeof(FingerReaderManager), strError);

            // Both delegates are replaced before the enable check and the running-thread check. A
            // call that finds a thread already alive therefore still redirects that thread's
            // results to the new delegates, while its own list is not used.
            delegateFingerprintVerificationComplete = delegateFingerprintVerification;
            delegateFingerprintDeviceOpen = delegateDeviceOpen;

            if (GetCurrentFingerprintParameterSetting() == false)
            {
                m_bTestDevice = false;
                MessageBoxFunction.showWarningMessageBox("会员参数设置的指纹相关参数全部没有启用，请在“系统管理”会员参数设置中勾选“启用指纹验证会员信息或会员密码”。");                
                return bResult;
            }

            //判断当前线程是否已经运行
            if (m_threadVerificationFingerprint != null && 
                m_threadVerificationFingerprint.IsAlive == true)
            {
                // True here means verification is already running, not that this list was
                // accepted.
                bResult = true;
                return bResult;
            }

            m_threadVerificationFingerprint = new Thread(new ParameterizedThreadStart(VerificationFingerprintThread));
            // The list is passed as the thread's start object and cast back in
            // VerificationFingerprintThread.
            m_threadVerificationFingerprint.Start(listStrRegBase64);
            bResult = true;
            return bResult;
        }
              
        //指纹验证线程
        private static void VerificationFingerprintThread(object objectListStrRegBase64)
        {
            // Runs on the background thread. If the device cannot be opened it returns without a
            // message; OpenFingerprintDevice reports the outcome through the stored open delegate
            // when the fingerprint setting is enabled.
            LogHelper.WriteDebugLog(typeof(FingerReaderManager), "VerificationFingerprintThread() begin");

            bool bIdentify = false;
            List<string> listStrRegBase64 = (List<string>)objectListStrRegBase64;

            //指纹验证开始，必须先打开设备
            if (m_enumDeviceOpenCode != FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                if (OpenFingerprintDevice() == false)
                {
                    return;
                }
            }

            // Reset before matching, so the capture handlers that fill these fields by ref start
            // from "" and -1.
            m_strFingerprintBase64 = "";
            m_nIdentifyScore = -1;
            // The return value is only logged; match results reach the caller through the capture
            // callback and the verification delegate.
            bIdentify = m_deviceFingerReader.IdentifyFingerprint(listStrRegBase64);
            
            string strError = (string)string.Format(
               "VerificationFingerprintThread() end -- IdentifyFingerprint(listStrRegBase64.Count = {0}), return bIdentify = {1}", listStrRegBase64.Count, bIdentify);
            LogHelper.WriteDebugLog(typeof(FingerReaderManager), strError);
        }
                       
        //打开指纹设备
        public static bool OpenFingerprintDevice()
        {
            bool bOpenDevice = false;

            LogHelper.WriteDebugLog(typeof(FingerReaderManager), "OpenFingerprintDevice() begin");

            // With the setting off, this returns false without touching m_enumDeviceOpenCode or
            // calling the open delegate.
            if (GetCurrentFingerprintParameterSetting() == false)
            {
                LogHelper.WriteDebugLog(typeof(FingerReaderManager), "OpenFingerprintDevice() return, bEnableFingerReader == false");
                return bOpenDevice;
            }

            // InitLibrary must return a positive value before OpenDevice(0) is tried. Zero or
            // below records DeviceInitLibraryFail, and a false OpenDevice records DeviceOpenFail.
            if (m_deviceFingerReader.InitLibrary() <= 0)
            {
                //载入设备失败
                m_enumDeviceOpenCode = FingerprintDeviceOpenCode.DeviceInitLibraryFail;
            }
            else
            {
                //载入指纹设备
                bOpenDevice = m_deviceFingerReader.OpenDevice(0);
                if (bOpenDevice == false)
                {
                    m_enumDeviceOpenCode = FingerprintDeviceOpenCode.DeviceOpenFail;
                }
                else
                {
                    //载入设备成功
                    m_enumDeviceOpenCode = FingerprintDeviceOpenCode.DeviceOpenSuccess;
                }
            }

            // The open delegate hears every attempt that gets past the setting check, whether it
            // succeeds or fails.
            if (delegateFingerprintDeviceOpen != null)
            {
                delegateFingerprintDeviceOpen(m_enumDeviceOpenCode);
            }

            LogHelper.WriteDebugLog(typeof(FingerReaderManager), "OpenFingerprintDevice() end, enumOpenCode = " + m_enumDeviceOpenCode);
            return bOpenDevice;
        }

        //释放设备
        public static bool FreeFingerprintDevice()
        {
            // The device is closed before the library is freed, and each step runs only if the
            // reader reports it as open or initialised. The method returns true whenever the
            // reader exists, whatever those flags were.
            if (m_deviceFingerReader != null)
            {
                if (m_deviceFingerReader.IsOpenDevice == true)
                {
                    m_deviceFingerReader.CloseDevice();
                }
                if (m_deviceFingerReader.IsInit == true)
                {
                    m_deviceFingerReader.FreeLibrary();
                }

                // m_enumDeviceOpenCode is reset here, so after the device is freed
                // FingerprintCollection and the verification thread will reopen it.
                m_enumDeviceOpenCode = FingerprintDeviceOpenCode.DeviceInitLibraryFail;
                // The counters and verification fields are reset too, so the next session starts
                // from prompt 1, score -1 and no counted failures.
                m_nRegisterCount = 1;
                m_nIdentifyScore = -1;
                m_strFingerprintBase64 = "";
                m_bTestDevice = false;
                m_nRegisterFailCount = 0;

                return true;
            }
            return false;
        }
                
    }
}
