/*
 * Describes a staff category: a name, a settlement method code, a settlement limit and a remark.
 * All values sit in private fields behind get/set properties that do no checking.
 */
#region


#endregion

namespace JaldaLio.CysaLix.Model
{
    public class ModelStaffClass : BaseModel
    {
        #region Variables

        private int _id;
        private string _className;
        /// <summary>
        /// Integer code whose meanings are not defined in this class; it defaults to 0.
        /// </summary>
        private int _moneyType;
        /// <summary>
        /// decimal keeps the limit exact. ModelStaffMoney holds its own MoneyLimit and ClassID, so
        /// a money record keeps the values it was given even if this category changes later.
        /// </summary>
        private decimal _moneyLimit;
        private string _remark;

        #endregion

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 结算方式
        /// </summary>
        public int MoneyType
        {
            get { return _moneyType; }
            set { _moneyType = value; }
        }

        /// <summary>
        /// 结算额度
        /// </summary>
        public decimal MoneyLimit
        {
            get { return _moneyLimit; }
            set { _moneyLimit = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
