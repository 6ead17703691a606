namespace JaldaLio.CysaLix.DBUtility
{
    /// <summary>
    /// 事务中语句执行后对后续语句的影响类型
    /// </summary>
    public enum EffentNextType
    {
        /// <summary>
        /// Set on each statement of a batch to decide whether the batch goes on after it runs.
        /// ExcuteEffectRows continues only when more than zero rows were affected.
        /// </summary>
        None = 0,                   // 对其他语句无任何影响
        WhenHaveContine = 1,        // 当前语句必须有结果才继续执行
        WhenNoHaveContine = 2,      // 当前语句必须无结果才继续执行
        ExcuteEffectRows = 3,       // 当前语句影响到的行数必须大于0才继续执行
        SolicitationEvent = 4       // 引发事件
    }
}
