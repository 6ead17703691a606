/*
 * Carries one row keyed by ID that pairs a ProductCode with a DepId, an integer MoneyType and a
 * decimal MoneyLimit; nothing is validated.
 */
namespace JaldaLio.CysaLix.Model
{
    public class ModelProductKickback:BaseModel
    {
        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private string productCode;
        /// <summary>
        /// 产品码
        /// </summary>
        public string ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }
        private int depId;
        public int DepId
        {
            get { return depId; }
            set { depId = value; }
        }
        /// <summary>
        /// MoneyType is a bare int, so any number can be stored; its meaning is decided by whatever
        /// code reads it.
        /// </summary>
        private int moneyType;
        public int MoneyType
        {
            get { return moneyType; }
            set { moneyType = value; }
        }
        private decimal moneyLimit;
        public decimal MoneyLimit
        {
            get { return moneyLimit; }
            set { moneyLimit = value; }
        }
    }
}
