// Stand-in for the outside ZENRARENCommonFunction's machine information: the MAC address of the
// first working network card that is not the loopback, as 12 hex digits ("" when there is none).
using System.Linq;
using System.Net.NetworkInformation;

namespace ZENRARENCommonFunction.Common
{
    public static class GetSystemInfo
    {
        public static string GetMacAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }
    }
}
