// Stand-in for the STAR TCP-300II card printer's serial-port driver (a device): no printer is
// attached here, so opening the port reports -1 and the printer class takes its own no-device
// path; the other calls report the driver's failure status.
using System.Text;

namespace JaldaLio.FormsMember
{
    internal static class StarCardPrinterDriver
    {
        private const int StatusFailed = 36992;

        public static int bComId = 1;

        public static int waitTime = 3000;

        public static int OpenCom(int comId, int dataBits, int stopBits, int parity, int baudRate)
        {
            return -1;
        }

        public static int CloseCom(int comId)
        {
            return 0;
        }

        public static int ClrPrtExpBuf(ref int count, int wait) { count = 0; return StatusFailed; }

        public static int SettingPrintChar(int mode, int x, int y, string content, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int ErasePrintDischarge300(int mode, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int CardRearSide(ref int count, int wait) { count = 0; return StatusFailed; }

        public static int DischargeCard(int mode, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int Read(char track, byte[] data, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int RequestStatus(byte[] data, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int SettingTrackBuf(char track, StringBuilder data, int length, ref int count, int wait) { count = 0; return StatusFailed; }

        public static int WriteTrack(char track, int mode, ref int count, int wait) { count = 0; return StatusFailed; }
    }
}
