/*
 * Gates an operation on the logged-in user's permissions. isOwnerAuth lets an empty key pass;
 * otherwise it asks the LoginManager singleton whether the current login holds the key, and on
 * denial it shows an info message box. The small static helpers each wrap one cast or call.
 */
namespace JaldaLio.Modules
{
    internal partial class LoginAuthManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool isOwnerAuth(object authKey)
        {
            // A null or empty key needs no permission, so the check passes without asking
            // LoginManager. authKey must be a string or null, or the cast in IsEmptyKey throws.
            if (IsEmptyKey(authKey)) return true;
            bool result = HasLoginerAuth(GetLoginManager(), authKey);
            // Only a denial is reported to the user, and the caller still receives false.
            if (!(result)) ShowInfo("操作权限不足");
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LoginAuthManager()
        {
            // Static runtime setup runs first, then the per-instance initializer receives this
            // object.
            InitializeRuntime();
            ProtectionRuntime.RuntimeInitializer.InitializeInstance(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsEmptyKey(object a) { return System.String.IsNullOrEmpty((System.String)a);}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetLoginManager() { return JaldaLio.CysaLix.BLL.LoginManager.Instance;}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool HasLoginerAuth(object a, object b) { return ((JaldaLio.CysaLix.BLL.LoginManager)a).getLoginerAuth((System.String)b);}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ShowInfo(object a) { MessageBoxFunction.showInfoMessageBox((System.String)a);}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ReturnTrue() { return true;}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ReturnFalse() { return false;}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void InitializeRuntime() { ProtectionRuntime.RuntimeInitializer.Initialize();}
    }
}
