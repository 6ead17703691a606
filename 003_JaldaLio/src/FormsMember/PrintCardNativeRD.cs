/*
 * Declares entry points into a native card device library and pairs them with static port and baud
 * rate settings and a helper that estimates how wide a string prints. Every entry point returns an
 * int status, and most take an int handle parameter and a waitTime. Byte[] and StringBuilder
 * arguments carry data in or out. No CharSet is given, so StringBuilder arguments are marshaled
 * with the platform default, which is ANSI on .NET Framework. SetLastError = true lets callers
 * read Marshal.GetLastWin32Error right after a call.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// Holds no instance state; every member is static, so the settings below are shared
    /// process-wide.
    /// </summary>
    public class PrintCardNativeRD
    {
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int LEDBuzzerControl(int m_hCom, Byte[] control, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CommOpen(int port, int bandrate);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CommClose(int m_hCom);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestSerialNumber(int m_hCom, Byte[] res, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestPrintCount(int m_hCom, Byte[] res, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CardInOver(int m_hCom, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CardInFront(int m_hCom, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int Dischange(int m_hCom, int mode, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int Reset(int m_hCom, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ErasePrintDischarge(int m_hCom, int dischargeMode, int eraseMode, int printMode, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintCharacterDataSetting(int m_hCom, int mode, int x, int y, StringBuilder data, int dataLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintImageDataSetting(int m_hCom, int x, int y, int ImageL, StringBuilder data, int dataLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintImageDataSetting_byfile(int hCom, int imgx, int imgy, StringBuilder imgFile, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintBufferClear(int m_hCom, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestStatus(int m_hCom, StringBuilder res, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOFirstTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOSecondTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOThirdTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISFirstTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISSecondTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISThirdTrackDataSetting(int m_hCom, System.Text.StringBuilder writeData, int wLen, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int MagneticStripeWrite(int m_hCom, int trackNum, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int FirstTrackRead(int m_hCom, Byte[] readData, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int SecondTrackRead(int m_hCom, Byte[] readData, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ThirdTrackRead(int m_hCom, Byte[] readData, int waitTime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndReadNum(int m_hCom, Byte[] code, int Waittime);//无排斥型卡号读取
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndWritePassword(int m_hCom, Byte sectornum, Byte keymodel,
            StringBuilder key, Byte nkeymodel, StringBuilder newkey, int Waittime);
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndReadDataSector(int m_hCom, Byte sectornum, Byte keymodel,
            StringBuilder key, Byte[] code, int Waittime);//扇区数据读取
        [System.Runtime.InteropServices.DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndWriteData(int m_hCom, Byte blocknum, Byte keymodel,
            StringBuilder key, StringBuilder data, int Waittime);//常用数据块写入

        /// <summary>
        /// Both fields start at 0 until a caller assigns them.
        /// </summary>
        static int Com_Number = 0;
        static int Baud_Rate_Value = 0;
        /// <summary>
        /// The properties add no validation, so any int, including a negative one, is stored as is.
        /// </summary>
        public static int COM_Number { get => Com_Number; set => Com_Number = value; }
        public static int Baud_Rate { get => Baud_Rate_Value; set => Baud_Rate_Value = value; }

        /// <summary>
        /// 调整字符串长度为打印的长度理论值
        /// </summary> 
        public static int AdjustStringLength(String text)
        {
            // An empty string returns 0 before any encoding. A null text throws
            // NullReferenceException at text.Length.
            if (text.Length == 0)//当数值为空时长度为0
                return 0;
            // ASCIIEncoding uses a replacement fallback, so each character outside 0–127 becomes a
            // '?' byte.
            ASCIIEncoding encoding = new ASCIIEncoding();
            int MapText = 0;
            // Each byte therefore stands for one character of text that was replaced or kept.
            byte[] bytes = (byte[])encoding.GetBytes(text);
            for (int i = 0; i < bytes.Length; i++)
            {
                // A '?' byte counts as two units and every other byte as one. For "ab中", the bytes
                // are 'a', 'b', '?', giving 1 + 1 + 2 = 4. A literal '?' in the input also counts
                // two, so "a?" gives 3.
                if (bytes[i] == '?')
                    MapText = MapText + 2;
                else
                    MapText++;
            }
            // The result is at least text.Length and at most twice it.
            return MapText;
        }
    }
}
