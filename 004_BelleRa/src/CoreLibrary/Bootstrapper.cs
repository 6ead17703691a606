using System.Runtime.CompilerServices;

namespace CoreLibrary
{
    /// <summary>
    /// Start-up hook that static constructors call; nothing is left to set up here.
    /// </summary>
    internal static class Bootstrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void O8u0LSKzmV1OU()
        {
        }
    }
}
