namespace JaldaLio.SoftRegisterManager
{
    /// <summary>
    /// 注册状态: the licence state the login window works out at start (LoginForm.IsRegisterSoft)
    /// and the other windows read.
    /// </summary>
    public static class GRegisterHelper
    {
        /// <summary>
        /// 是否正式注册: true only for an unexpired full version with its dongle.
        /// </summary>
        public static bool m_bIsRegister;

        /// <summary>
        /// 注册窗口由主流程打开: false when the registration window is opened because use is
        /// refused (expired trial or licence); closing it unregistered then ends the program.
        /// </summary>
        public static bool m_bTypeMainInvoke = true;

        /// <summary>
        /// 注册提示 (e.g. the trial's remaining days).
        /// </summary>
        public static string m_strRegInfo = "";

        /// <summary>
        /// 加密狗编号 of the register record.
        /// </summary>
        public static string m_strDogID = "";

        /// <summary>
        /// 当前站点名称.
        /// </summary>
        public static string m_strStationName = "";

        /// <summary>
        /// 客户端类型 and 软件类型 the program reports to the vendor's cloud service.
        /// </summary>
        public const string 后台管理 = "后台管理";

        public const string 会员管理系统通用版 = "会员管理系统通用版";

        /// <summary>
        /// 校验注册码: keys come only from the vendor's registration service, which refuses here,
        /// so no code is accepted.
        /// </summary>
        public static bool CheckRegisterCode(string registerCode)
        {
            return false;
        }
    }
}
