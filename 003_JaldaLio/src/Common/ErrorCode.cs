namespace JaldaLio.Common
{
    /// <summary>
    /// 业务层操作结果代码 (the numbers the BLL methods document in their returns).
    /// </summary>
    public enum ErrorCode
    {
        IllegalOParam = 256,        // 非法操作
        Existed = 257,              // 已存在相同编号
        NotExisted = 258,           // 数据中找不到相应的信息
        Default = 336,              // 操作失败
        Successful = 512            // 操作成功
    }
}
