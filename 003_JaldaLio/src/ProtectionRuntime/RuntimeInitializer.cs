/*
 * Provides start-up hooks that do no work: Initialize, the per-instance hook and the static
 * constructor all have empty bodies, and the instance constructor only passes itself to that empty
 * hook. As a result, creating the class or touching it for the first time performs no set-up.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ProtectionRuntime
{
    internal partial class RuntimeInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        /// <summary>
        /// Per-instance start-up hook that constructors call; nothing is left to set up here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeInitializer()
        {
        }
    }
}
