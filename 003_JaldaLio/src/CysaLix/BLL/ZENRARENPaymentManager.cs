/*
 * Wraps two data-access objects behind one shared instance: one for records looked up by a MAC
 * address column, the other for records looked up by order number or out-trade number. Add and
 * update return false for a null model without reaching the data layer, while delete passes the
 * key straight through. Each lookup builds a text filter, doubling single quotes in the value, and
 * turns rows of the first returned table into models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	/// zenraren_zf_jcsj
	/// </summary>
	public class ZENRARENPaymentManager
	{
		private readonly DAL.zenraren_zf_jcsj jcsjDal = new DAL.zenraren_zf_jcsj();
		private readonly DAL.zenraren_zf_dd ddDal = new DAL.zenraren_zf_dd();

        //全局唯一的实例
        static ZENRARENPaymentManager instance = new ZENRARENPaymentManager();

        public static ZENRARENPaymentManager Instance
        {
            // The instance is created when the class is initialized, so every caller shares it and
            // its two data-access fields.
            get { return ZENRARENPaymentManager.instance; }
        }

        public bool jcsjAdd(zenraren_zf_jcsj model)
        {
            if (model == null)
            {
                return false;
            }

            return jcsjDal.Add(model);
        }

        public bool jcsjUpdate(zenraren_zf_jcsj model)
        {
            if (model == null)
            {
                return false;
            }

            return jcsjDal.Update(model);
        }

        public bool jcsjDelete(int pk)
        {
            return jcsjDal.Delete(pk);
        }

        // 根据mac地址获取基础数据
        public zenraren_zf_jcsj getJCSJModel(string macAddress)
        {
            // Quote doubling keeps the value inside the literal: "a'b" gives v_mac='a''b', and
            // null gives v_mac=''.
            DataSet ds = jcsjDal.GetList(string.Format("v_mac='{0}'", (macAddress ?? string.Empty).Replace("'", "''")));
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }

            zenraren_zf_jcsj model = null;
            // Only the first row becomes the model; later rows are read but ignored, and zero rows
            // leave the result null.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (model == null)
                {
                    model = jcsjDal.DataRowToModel(row);
                }
            }

            return model;
        }

        public bool ddAdd(zenraren_zf_dd model)
        {
            if (model == null)
            {
                return false;
            }

            return ddDal.Add(model);
        }

        public bool ddUpdate(zenraren_zf_dd model)
        {
            if (model == null)
            {
                return false;
            }

            return ddDal.Update(model);
        }

        public bool ddDelete(int pk)
        {
            return ddDal.Delete(pk);
        }

        public List<zenraren_zf_dd> getDDModelList(string vDDNo)
        {
            DataSet ds = ddDal.GetList(string.Format("v_dd_no='{0}'", (vDDNo ?? string.Empty).Replace("'", "''")));
            if (ds == null || ds.Tables.Count == 0)
            {
                // Returns null here but an empty list when the table has no rows, so callers must
                // check for both.
                return null;
            }

            List<zenraren_zf_dd> result = new List<zenraren_zf_dd>();
            zenraren_zf_dd ddModel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ddModel = ddDal.DataRowToModel(row);
                // Rows that convert to null are skipped rather than added.
                if (ddModel != null)
                {
                    result.Add(ddModel);
                }
            }

            return result;
        }

        public zenraren_zf_dd getDDModel(string v_out_trade_no)
        {
            DataSet ds = ddDal.GetList(string.Format("v_out_trade_no='{0}'", (v_out_trade_no ?? string.Empty).Replace("'", "''")));
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }

            zenraren_zf_dd ddModel = null;
            // As in getJCSJModel, only the first matching row is kept.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (ddModel == null)
                {
                    ddModel = ddDal.DataRowToModel(row);
                }
            }

            return ddModel;
        }
    }
}
