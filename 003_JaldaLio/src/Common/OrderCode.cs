/*
 * Builds order codes from the local clock and runs the ProtectionRuntime initializers when an
 * instance is created; every method here is marked NoInlining, so each stays a separate call.
 */
namespace JaldaLio.Common
{
    using System;
    using System.Runtime.CompilerServices;

    public partial class OrderCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateOrderCode()
        {
            // Yields 14 digits: two-digit year, month, day and hour, then seconds before minutes,
            // then hundredths of a second; calls within the same hundredth of a second return the
            // same code.
            return GetCurrentTime().ToString("yyMMddHHssmmff");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderCode()
        {
            // The static runtime setup runs first, and only then is this instance passed to the
            // per-instance initializer.
            InitializeRuntime();
            ProtectionRuntime.RuntimeInitializer.InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC, so the codes follow the machine's time zone.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            ProtectionRuntime.RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }
    }
}
