/*
 * Business-layer access to supplier records goes through one DAL.Supplier instance created in the
 * constructor. Delete, Exists and GetList hand their arguments straight to it and return its
 * result. GetModel converts the first row of the DAL's DataSet into a ModelSupplier. Save stamps
 * the time fields and then picks update or insert from the model's ID.
 */
using System;
using JaldaLio.CysaLix.Model;
using System.Data;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class Supplier
    {
        private readonly JaldaLio.CysaLix.DAL.Supplier dal;
        public Supplier()
        {
            dal = new JaldaLio.CysaLix.DAL.Supplier();
        }
        /// <summary>
        /// 删除供应商信息
        /// </summary>
        public void Delete(int id)
        {
            dal.Delete(id);
        }



        /// <summary>
        /// 判断供应商编号是否存在
        /// </summary>
        /// <param name="supplierCode">供应商编号</param>
        /// <returns></returns>
        public bool Exists(string supplierCode )
        {
            return dal.Exists(supplierCode);
        }
        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList()
        {
            return dal.GetList();
        }

        /// <summary>
        /// 获取指定编号的供应商详细信息
        /// </summary>
        /// <param name="id">供应商id</param>
        public Model.ModelSupplier GetModel(int id)
        {
            Model.ModelSupplier model = new Model.ModelSupplier();
            DataSet temp = dal.GetModel(id);
            // If no row comes back, the method returns a default-constructed ModelSupplier rather
            // than null.
            if (temp.Tables[0].Rows.Count > 0)
            {
                model= new Model.ModelSupplier(
                    temp.Tables[0].Rows[0]["SupplierCode"].ToString(),
                    temp.Tables[0].Rows[0]["SupplierName"].ToString(),
                    temp.Tables[0].Rows[0]["PhoneNumber"].ToString(),
                    temp.Tables[0].Rows[0]["NetNumber"].ToString(),
                    temp.Tables[0].Rows[0]["Address"].ToString(),
                    DateTime.Parse(temp.Tables[0].Rows[0]["CreatTime"].ToString()),
                    DateTime.Parse(temp.Tables[0].Rows[0]["EndTime"].ToString()),
                    decimal.Parse(temp.Tables[0].Rows[0]["TotalMoney"].ToString()),
                    temp.Tables[0].Rows[0]["Remarks"].ToString()
                );
                // ID is not one of the constructor arguments, so it is copied from the requested
                // id.
                model.ID = id;
                return model;
            }
            else
            {
                return new Model.ModelSupplier();
            }

        }

        /// <summary>
        /// 保存供应商详细信息
        /// </summary>
        public bool Save(Model.ModelSupplier sup)
        {

            // A nonzero ID is treated as an existing record: only EndTime is refreshed and
            // CreatTime is left as it is. ID 0 goes to Add, with both timestamps taken from
            // DateTime.Now.
            if (sup.ID != 0)
            {
                sup.EndTime = DateTime.Now;
                return dal.Update(sup);
            }
            else
            {
                sup.CreatTime = DateTime.Now;
                sup.EndTime = DateTime.Now;
                return dal.Add(sup);
            }

        }
    }
}
