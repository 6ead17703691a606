using System;
using System.Runtime.CompilerServices;

namespace SharedUtilities
{
    /// <summary>
    /// Resolves the type tokens the log calls name, as MetadataRuntime.MetadataTokenResolver does
    /// in the program: against module zero of this assembly.
    /// </summary>
    internal static class LoggerSource
    {
        internal static ModuleHandle moduleHandle = typeof(LoggerSource).Assembly.GetModules()[0].ModuleHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle rfS0LSQioxv17(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
    }
}
