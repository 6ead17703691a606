namespace JaldaLio.Common
{
    /// <summary>
    /// 场地计费规则的计费方式 (ModelRule.RuleChargeType)
    /// </summary>
    public enum AreaClassRuleChargeType
    {
        /// <summary>
        /// 按整单位计费: started units are charged whole
        /// </summary>
        Integer = 0,
        /// <summary>
        /// 按时间精确计费: the rest is charged in blocks of RuleChargeTime minutes
        /// </summary>
        Decimal = 1
    }
}
