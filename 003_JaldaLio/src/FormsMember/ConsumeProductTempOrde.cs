/*
 * Represents one line of a temporary order: a quantity, the goods it refers to, an optional count
 * ID or discount rate, and two lists for staff money entries. Every constructor creates both lists
 * empty and a new random GUID string, so each line can be told apart even when two lines hold the
 * same goods. The three constructors differ only in whether CountID or Discount is filled.
 */
using System;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.FormsMember
{
    public class ConsumeProductTempOrde
    {
        public List<JaldaLio.CysaLix.Model.ModelStaffMoney> StaffMoneyList { get; set; }
        public bool UpdatePoint { get; set; }
        /// <summary>
        /// Backs Guid and holds a generated GUID string, not an identifier taken from the goods
        /// model.
        /// </summary>
        private string goodsID;
        public decimal Number { get; set; }
        public int CountID { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// No constructor sets this, so it stays 0 until it is assigned.
        /// </summary>
        public decimal DiscountPrice { get; set; }
        private ModelGoods goodsModel;
        public List<TempOrderStaffMoneyInfo> StaffList { get; set; }
        public ModelGoods GInfo
        {
            get
            {
                return this.goodsModel;
            }
            set
            {
                this.goodsModel = value;
            }
        }
        public string Guid
        {
            get
            {
                return this.goodsID;
            }
            set
            {
                this.goodsID = value;
            }
        }
        public ConsumeProductTempOrde(int number, int countid, ModelGoods ginfo)
        {
            // The int quantity converts to decimal exactly, with no rounding.
            this.Number = (decimal)(number);
            this.goodsID = System.Guid.NewGuid().ToString();
            StaffMoneyList = new List<JaldaLio.CysaLix.Model.ModelStaffMoney>();
            StaffList = new List<TempOrderStaffMoneyInfo>();
            this.GInfo = ginfo;
            this.CountID = countid;
        }
        //商品不用设置打折率
        public ConsumeProductTempOrde(decimal number, ModelGoods modelGood)
        {
            this.Number = number;
            this.goodsID = System.Guid.NewGuid().ToString();
            StaffMoneyList = new List<JaldaLio.CysaLix.Model.ModelStaffMoney>();
            StaffList = new List<TempOrderStaffMoneyInfo>();
            this.GInfo = modelGood;
        }
        //服务需要设置打折率
        public ConsumeProductTempOrde(decimal number, decimal percent, ModelGoods ginfo)
        {
            this.Number = number;
            this.goodsID = System.Guid.NewGuid().ToString();
            StaffMoneyList = new List<JaldaLio.CysaLix.Model.ModelStaffMoney>();
            // Only this constructor sets Discount, and percent is stored as given with no range
            // check; CountID stays 0 here.
            this.Discount = percent;
            StaffList = new List<TempOrderStaffMoneyInfo>();
            this.GInfo = ginfo;
        }
    }
}
