using System.Runtime.CompilerServices;

namespace CoreLibrary
{
    /// <summary>
    /// Start-up hook that static constructors call before anything else; no cached state is kept.
    /// </summary>
    internal static class CacheMaintenance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}
