/*
 * Business layer for records of card balance transactions and the staff who carried them out:
 * adding a record and fetching summary or detail lists, each forwarded directly to the data-access
 * class.
 */
using System.Data;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	///<summary>
	///会员余额执行员工
	///</summary>
	public  class CardStaffMoney
	{
	
	    /// <summary>
	    /// Created directly rather than through the factory, so this class always uses this
	    /// concrete data-access type.
	    /// </summary>
	    private  readonly JaldaLio.CysaLix.DAL.CardStaffMoney dal=new JaldaLio.CysaLix.DAL.CardStaffMoney();
		public CardStaffMoney()
		{}
		#region  BasicMethod
        ///<summary>
        ///增加一条数据
        ///</summary>
        public bool Add(ModelCardStaffMoney model)
        {
            return dal.Add(model);
        }

        ///<summary>
        ///转账汇总
        ///</summary>
        public DataSet GetListC(string strWhere)
        {
            return dal.GetListC(strWhere);
        }
		///<summary>
        ///转账明细
		///</summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
