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
        Ctrl = 2
    }
}
