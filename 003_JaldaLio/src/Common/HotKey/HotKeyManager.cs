using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JaldaLio.Common.HotKey
{
    /// <summary>
    /// 系统热键: registers a window's hotkeys with the system; a pressed hotkey reaches the window
    /// as message 786 (WM_HOTKEY) with the id in WParam. Where the system has no user32 (Mono on
    /// Linux) nothing is registered and the calls return false.
    /// </summary>
    public static class HotKeyManager
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 注册热键
        /// </summary>
        public static bool AddHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk)
        {
            try
            {
                return RegisterHotKey(hWnd, id, fsModifiers, vk);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// 注销热键
        /// </summary>
        public static bool RemoveHotKey(IntPtr hWnd, int id)
        {
            try
            {
                return UnregisterHotKey(hWnd, id);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
