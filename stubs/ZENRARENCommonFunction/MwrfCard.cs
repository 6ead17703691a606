// Stand-in for the outside ZENRARENCommonFunction's IC card reader driver (Mingwah mwrf): no reader
// is ever present, so FindCardReader reports none and the rest does nothing.
namespace ZENRARENCommonFunction.Device
{
    public class MwrfCard
    {
        // The member data last read from or staged for a card.
        public static string vipShopID = "", vipCardID = "", vipCardTypeName = "", vipLeaveSumMoney = "0.00",
            vipLeaveZengSong = "0.00", vipUserName = "", vipUserPhone = "", vipCardKind = "", vipUseMoney = "0.00";

        /// <summary>Reader handle: negative after InitIC finds no reader.</summary>
        public int IcDev;

        public void Initialize(short port, int baudRate)
        {
        }

        /// <summary>Negative: no reader answered.</summary>
        public int FindCardReader()
        {
            return -1;
        }

        public void Beep()
        {
        }

        public void Exit()
        {
        }

        public void InitIC(short port, int baudRate)
        {
            IcDev = -1;
        }

        public void ExitIC()
        {
            IcDev = 0;
        }

        public bool LoadKey(string password)
        {
            return false;
        }

        /// <summary>2: the reader interface failed.</summary>
        public int WriteShopName(string shopName)
        {
            return 2;
        }

        public bool WriteModifyPassword(string password)
        {
            return false;
        }

        public bool readCard(string shopName)
        {
            return false;
        }

        public bool writeCard(string shopName)
        {
            return false;
        }

        public static void clearVipCardInfo()
        {
            vipShopID = vipCardID = vipCardTypeName = vipUserName = vipUserPhone = vipCardKind = "";
            vipLeaveSumMoney = vipLeaveZengSong = vipUseMoney = "0.00";
        }
    }
}
