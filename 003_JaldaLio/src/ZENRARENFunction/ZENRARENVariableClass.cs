/*
 * Holds the process-wide logged-in operator: one ZENRARENUser created at type initialisation and
 * shared through a read-only getter, whose display name starts empty.
 */
namespace JaldaLio.ZENRARENFunction
{
    /// <summary>
    /// 全局变量：登录操作员
    /// </summary>
    public static class ZENRARENVariableClass
    {
        private static ZENRARENUser user = new ZENRARENUser();

        public static ZENRARENUser User
        {
            get { return user; }
        }
    }

    /// <summary>
    /// 登录操作员
    /// </summary>
    public class ZENRARENUser
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; } = "";
    }
}
