/*
 * Data-access contract for rule entries: add one or a list, check, update and delete by ID, and
 * fetch all entries of a rule.
 */
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    public interface IRuleInfo
    {
        int AddRuleInfo(ModelRuleInfo ruleInfo);
        bool AddRuleInfo(List<ModelRuleInfo> ruleInfoList);
        int RuleInfoExist(int ruleInfoId);
        int UpdateRuleInfo(ModelRuleInfo ruleInfo);
        int DeleteRuleInfo(int ruleInfoId);
        DataTable GetRuleInfoByRuleId(int ruleId);
    }
}
