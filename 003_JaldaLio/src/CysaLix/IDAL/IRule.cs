/*
 * Data-access contract for rules: add, update, delete, check existence by name or ID, map between
 * name and ID, and list rules.
 */
using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    public interface IRule
    {
        int AddRule(ModelRule rule);
        bool RuleIsExist(string ruleName);
        bool RuleIsExist(int ruleId);
        int UpdateRule(ModelRule rule);
        int DeleteRule(int ruleId);
        int GetRuleId(string ruleName);
        DataTable GetRuleAll();
        string GetRuleNameByRuleId(int ruleId);
        DataTable GetRuleByRuleId(int ruleId);
    }
}
