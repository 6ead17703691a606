using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JaldaLio.Common.HotKey
{
    /// <summary>
    /// 系统热键: registers a window's hotkeys with the system; a pressed hotkey reaches the window
    /// as message 786 (WM_HOTKEY) with the id in WParam. Where the system has no user32 (Mono on
    /// Linux) the keys are kept here, and a message filter hands a registered key, pressed in its
    /// window, to that window as message 786; the key then goes no further, as with user32.
    /// </summary>
    public static class HotKeyManager
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The keys registered without user32: (window, id) to the key with its modifiers.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<IntPtr, int>, Keys> keys = new Dictionary<KeyValuePair<IntPtr, int>, Keys>();

        private static HotKeyFilter filter;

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
            }
            catch (EntryPointNotFoundException)
            {
            }
            if (filter == null)
            {
                filter = new HotKeyFilter();
                Application.AddMessageFilter(filter);
            }
            keys[new KeyValuePair<IntPtr, int>(hWnd, id)] = vk | ((fsModifiers & KeyModifiers.Ctrl) != 0 ? Keys.Control : Keys.None);
            return true;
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
            }
            catch (EntryPointNotFoundException)
            {
            }
            return keys.Remove(new KeyValuePair<IntPtr, int>(hWnd, id));
        }

        /// <summary>
        /// Hands a key pressed in a window that registered it to the window as message 786.
        /// </summary>
        private class HotKeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN, WM_SYSKEYDOWN
                if (m.Msg != 0x100 && m.Msg != 0x104)
                {
                    return false;
                }
                Control focused = Control.FromChildHandle(m.HWnd);
                Control window = focused == null ? null : focused.TopLevelControl;
                Keys key = ((Keys)(int)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
                foreach (KeyValuePair<KeyValuePair<IntPtr, int>, Keys> entry in keys)
                {
                    if (window != null && entry.Key.Key == window.Handle && entry.Value == key)
                    {
                        Message hotKey = Message.Create(window.Handle, 786, (IntPtr)entry.Key.Value, IntPtr.Zero);
                        try
                        {
                            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { hotKey });
                        }
                        catch (TargetInvocationException e)
                        {
                            // as an exception in the window's own message handling would be
                            Application.OnThreadException(e.InnerException);
                        }
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
