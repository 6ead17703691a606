/*
 * Business-layer wrapper that hands register records to a single DAL.fw_register object, held by
 * one shared static instance. Add and Update return false for a null model without calling the
 * data layer. The read methods take the first table of the DataSet from GetList and turn its rows
 * into models with DataRowToModel.
 */
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using System.Data;
using System.Collections.Generic;
using System.Web;
namespace JaldaLio.CysaLix.BLL
{
	public class FwRegisterManager
	{
		/// <summary>
		/// 注册信息管理模块
		/// </summary>
		static FwRegisterManager instance = new FwRegisterManager();
		/// <summary>
		/// Created once when the type initializes, so every caller shares the same data-access
		/// object.
		/// </summary>
		public static FwRegisterManager Instance
		{
			get { return instance; }
		}

		//数据访问层对象
		DAL.fw_register fw_register_Dal = new DAL.fw_register();

		#region 添加数据

		/// <summary>
		/// 添加数据到fw_register数据表 
		/// </summary>
		public bool fw_register_Add(fw_register model)
		{
			if (model == null)
			{
				return false;
			}

			return fw_register_Dal.Add(model);
		}

		#endregion

		#region 更新数据

		/// <summary>
		/// 更新数据fw_register数据表
		/// </summary>
		public bool fw_register_Update(fw_register model)
		{
			if (model == null)
			{
				return false;
			}

			return fw_register_Dal.Update(model);
		}
		#endregion

		#region 删除数据

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="pk">主键</param>
		public bool fw_register_Delete(int pk)
		{
			return fw_register_Dal.Delete(pk);
		}
		/// <summary>
		///删所有数据
		/// </summary>
		public bool fw_register_DeleteAll()
		{
			return fw_register_Dal.DeleteData("");
		}
		//看是否存在数据
		public bool isExist_fw_register()
		{
			return fw_register_Dal.isExistData("");
		}
		/// <summary>
		/// 获取单一model
		/// </summary>
		public fw_register getFWRegisterModel()
		{
			DataSet obj = null;
			obj = fw_register_Dal.GetList("");
			// Returns null, not an empty result, when no DataSet or no table comes back.
			if (obj == null || obj.Tables.Count == 0)
			{
				return null;
			}
			fw_register model = null;
			        
			// Stops at the first row that converts to a non-null model and ignores later rows;
			// stays null if none convert.
			foreach (DataRow dr in obj.Tables[0].Rows)
			{
				model = fw_register_Dal.DataRowToModel(dr);
				if (model != null)
				{
					break;
				}
			}
			return model;
		}

		#endregion
		#region 获取数据列表


		/// <summary>
		/// 获取数据
		/// </summary>
		public List<fw_register> get_fw_register_List()
		{
			DataSet ds = fw_register_Dal.GetList("");
			if (ds == null || ds.Tables.Count == 0)
			{
				return null;
			}
			fw_register bm = null;
			List<fw_register> itemList = new List<fw_register>(); 

			// Rows that convert to null are skipped, so a table with no rows gives an empty list,
			// not null.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				bm = fw_register_Dal.DataRowToModel(dr);
				if (bm != null)
				{
					itemList.Add(bm);
				}
			}
          
			return itemList;
		}

		#endregion
	}

}
