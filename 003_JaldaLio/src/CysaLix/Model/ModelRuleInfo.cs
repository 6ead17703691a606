/*
 * Describes one detail row of a charging rule: start and stop bounds kept as strings, a duration
 * unit, a price, the owning rule's id, a sort position and a creation time. RuleId points a row at
 * a ModelRule by its Id, and Sort orders rows within that rule; this class checks neither link.
 * Everything is field storage behind plain get/set properties.
 */
namespace JaldaLio.CysaLix.Model {
    using System;

    public class ModelRuleInfo : BaseModel {
        #region Variables

        /// <summary>
        /// The -1 default matches ModelRule.Id and marks an instance that has not yet been given an
        /// id.
        /// </summary>
        int id = -1;
        /// <summary>
        /// Start and Stop are strings, so any numeric comparison between them needs parsing by the
        /// caller; both are null until set.
        /// </summary>
        string start;
        string stop;
        int unit;
        /// <summary>
        /// decimal keeps the price exact for money arithmetic; it defaults to 0.
        /// </summary>
        decimal price;
        /// <summary>
        /// Holds the Id of the owning ModelRule. It defaults to 0, not -1, so an unset link does
        /// not match a fresh ModelRule.
        /// </summary>
        int ruleId;
        int sort;
        DateTime createTime;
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
        /// 起
        /// </summary>
        public string Start {
            get {
                return this.start;
            }
            set {
                this.start = value;
            }
        }

        /// <summary>
        /// 止
        /// </summary>
        public string Stop {
            get {
                return this.stop;
            }
            set {
                this.stop = value;
            }
        }

        /// <summary>
        /// 时长单位
        /// </summary>
        public int Unit {
            get {
                return this.unit;
            }
            set {
                this.unit = value;
            }
        }

        public decimal Price {
            get {
                return this.price;
            }
            set {
                this.price = value;
            }
        }

        public int RuleId {
            get {
                return this.ruleId;
            }
            set {
                this.ruleId = value;
            }
        }

        /// <summary>
        /// 层数排序
        /// </summary>
        public int Sort {
            get {
                return this.sort;
            }
            set {
                this.sort = value;
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime {
            get {
                return this.createTime;
            }
            set {
                this.createTime = value;
            }
        } 

        #endregion
    }

}
