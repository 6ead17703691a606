/*
 * Turns integer metadata tokens into runtime type and field handles for the first module of the
 * assembly that holds this class. The static constructor captures that module's handle once,
 * before any resolver method runs, and both resolve methods read it. The remaining members each
 * wrap a single call: fixed true and false results, a Type lookup from a handle, and casts from
 * object to Assembly or Module.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MetadataRuntime
{
    internal partial class MetadataTokenResolver
    {
        /// <summary>
        /// Set once by the static constructor; holds the handle of module index 0, which both
        /// resolve methods depend on.
        /// </summary>
        internal static ModuleHandle moduleHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        /// <summary>
        /// Per-instance start-up hook that constructors call; nothing is left to set up here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataTokenResolver()
        {
            moduleHandle = GetTypeFromHandle(typeof(MetadataTokenResolver).TypeHandle).Assembly.GetModules()[0].ModuleHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModules(object a)
        {
            // Throws InvalidCastException if the argument is not an Assembly; otherwise returns
            // the module array typed as object.
            return ((System.Reflection.Assembly)a).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(object a)
        {
            return ((System.Reflection.Module)a).ModuleHandle;
        }
    }
}
