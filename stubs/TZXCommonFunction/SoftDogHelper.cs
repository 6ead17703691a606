// Stand-in for the outside TZXCommonFunction library's dongle (soft dog) drivers: no dongle is
// present, so every call fails with an error text and reads nothing.
namespace TZXCommonFunction.Device
{
    public static class SoftDogHelper
    {
        private const string NoDog = "未检测到加密狗";

        public static bool InitUDrv(ref string err)
        {
            err = NoDog;
            return false;
        }

        public static bool InitYT88Drv(ref string err)
        {
            err = NoDog;
            return false;
        }

        public static string ReadDog(ref string err)
        {
            err = NoDog;
            return "";
        }

        public static string ReadYT88Dog(ref string err)
        {
            err = NoDog;
            return "";
        }
    }
}
