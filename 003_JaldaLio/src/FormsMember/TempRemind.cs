/*
 * Wraps one remind-rule model with a new string identifier, generated when the wrapper is created.
 */
using System;

namespace JaldaLio.FormsMember
{
    public class TempRemind
    {
        string _guid;
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        JaldaLio.CysaLix.Model.ModelRemindRule _remindruleInfo;
        public JaldaLio.CysaLix.Model.ModelRemindRule RemindruleInfo
        {
            get { return _remindruleInfo; }
            set { _remindruleInfo = value; }
        }        

        /// <summary>
        /// Each instance gets a distinct GUID string, even when it wraps the same rule. The rule
        /// reference is stored without a null check.
        /// </summary>
        public TempRemind(JaldaLio.CysaLix.Model.ModelRemindRule remindRuleInfo)
        {
            _guid = System.Guid.NewGuid().ToString();
            _remindruleInfo = remindRuleInfo;
        }
    }
}
