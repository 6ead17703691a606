using System;

namespace JaldaLio.Common.HotKey
{
    /// <summary>
    /// 热键的组合键 (the fsModifiers flags of RegisterHotKey)
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Ctrl = 2,
        Shift = 4,
        WindowsKey = 8
    }
}
