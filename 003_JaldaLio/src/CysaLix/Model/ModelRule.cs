/*
 * Carries one charging rule: a name, a charge type code, a free-time amount and a creation time.
 * Each value sits in a private field behind a get/set property that does no validation.
 */
namespace JaldaLio.CysaLix.Model {
    using System;

    public class ModelRule : BaseModel {
        #region Variables

        /// <summary>
        /// Starts at -1 rather than 0, so a fresh instance can be told apart from one given a real
        /// Id; the class itself never checks this.
        /// </summary>
        int id = -1;
        string ruleName;
        /// <summary>
        /// Also defaults to -1, which is outside the codes listed on RuleChargeType, so an unset
        /// charge type is distinguishable from a chosen one.
        /// </summary>
        int ruleChargeType = -1;
        /// <summary>
        /// No default is given, so free time starts at 0; the unit it is counted in is not defined
        /// here.
        /// </summary>
        int ruleChargeTime;
        /// <summary>
        /// Stays DateTime.MinValue until a caller assigns it.
        /// </summary>
        DateTime ruleCreateTime;        
        #endregion

        #region Properties

        public int Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string RuleName {
            get {
                return this.ruleName;
            }
            set {
                this.ruleName = value;
            }
        }

        /// <summary>
        /// 计费种类 1按楼层 2按时间 3按人次
        /// </summary>
        public int RuleChargeType {
            get {
                return this.ruleChargeType;
            }
            set {
                this.ruleChargeType = value;
            }
        }

        /// <summary>
        /// 免费时间
        /// </summary>
        public int RuleChargeTime {
            get {
                return this.ruleChargeTime;
            }
            set {
                this.ruleChargeTime = value;
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime RuleCreateTime {
            get {
                return this.ruleCreateTime;
            }
            set {
                this.ruleCreateTime = value;
            }
        }


        #endregion
    }
}
