namespace JaldaLio.TZXControls
{
    /// <summary>
    /// 控件状态
    /// </summary>
    internal enum ControlState
    {
        /// <summary>
        /// These are the visual states a custom control draws.
        /// </summary>
        Normal = 0,     // 正常
        Hover = 1,      // 鼠标悬停
        Pressed = 2,    // 按下
        Focused = 3     // 获得焦点
    }

    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// Says which corners of the control are rounded.
        /// </summary>
        None = 0,       // 无圆角
        All = 1,        // 四角
        Left = 2,       // 左边
        Right = 3,      // 右边
        Top = 4,        // 上边
        Bottom = 5      // 下边
    }

    /// <summary>
    /// 按钮状态
    /// </summary>
    public enum State
    {
        /// <summary>
        /// This enum starts at 1, unlike ControlState, which starts at 0.
        /// </summary>
        Normal = 1,     // 正常
        MouseOver = 2,  // 鼠标经过
        MouseDown = 3,  // 鼠标按下
        Disable = 4,    // 不可用
        Default = 5     // 默认
    }
}
