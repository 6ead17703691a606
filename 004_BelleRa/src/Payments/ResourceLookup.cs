using System.Runtime.CompilerServices;

namespace Payments
{
    /// <summary>
    /// The client's hidden strings (gateway address, field names, result codes, messages). They
    /// stay undecoded: each lookup gives a placeholder made from its number alone, e.g. "#1074",
    /// so no request reaches a gateway and every result ends on the failure path.
    /// </summary>
    internal static class ResourceLookup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string X3Wib6fyIO(int n)
        {
            return "#" + n;
        }
    }
}
