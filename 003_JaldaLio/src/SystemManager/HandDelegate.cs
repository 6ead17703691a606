using System;

namespace JaldaLio.SystemManager 
{
    // 手动备份成功后提示要刷新
    public delegate void RefreshHandler();

    // 数据库已有密码则更新写入登录信息
    public delegate void LogonFormHandler(String str);

}
