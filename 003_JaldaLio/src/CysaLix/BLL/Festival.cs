/*
 * Business-layer wrapper over the festival data access object that passes adds, updates and
 * deletes straight through and turns festival rule rows for an area class into model lists. Both
 * list methods read the same rule table and map each row with the shared column list; one overload
 * also filters by type in memory. The table-returning method calls a different data-layer query
 * from the list methods.
 */
namespace JaldaLio.CysaLix.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using JaldaLio.CysaLix.DAL;
    using JaldaLio.CysaLix.Model;

    public class Festival
    {
        private readonly JaldaLio.CysaLix.DAL.Festival dal = new JaldaLio.CysaLix.DAL.Festival();
        /// <summary>
        /// Column names copied from each data row into a model by both list-building methods; a
        /// column missing here is not filled in.
        /// </summary>
        private readonly string[] fields = new string[] { "Id", "Type", "Name", "AreaClassId", "FestivalInfo", "RuleId" };

        public int Add(JaldaLio.CysaLix.Model.ModelFestival model)
        {
            return this.dal.Add(model);
        }

        /// <summary>
        /// Unlike the single-model overload, which returns an int, this batch form reports only
        /// success or failure.
        /// </summary>
        public bool Add(List<JaldaLio.CysaLix.Model.ModelFestival> modelList)
        {
            return this.dal.Add(modelList);
        }

        public bool AddWithRule(List<JaldaLio.CysaLix.Model.ModelFestival> modelList)
        {
            return this.dal.AddWithRule(modelList);
        }

        public int Delete(int id)
        {
            return this.dal.Delete(id);
        }

        /// <summary>
        /// Returns an empty list, never null, when the table is null or has no rows.
        /// </summary>
        public List<JaldaLio.CysaLix.Model.ModelFestival> GetFestivalListByAreaClassId(int areaClassId) 
        {
            List<JaldaLio.CysaLix.Model.ModelFestival> list = new List<JaldaLio.CysaLix.Model.ModelFestival>();
            DataTable festivalByAreaClassId = this.dal.GetFestivalRuleByAreaClassId(areaClassId);
            if ((festivalByAreaClassId != null) && (festivalByAreaClassId.Rows.Count != 0))
            {
                foreach (DataRow row in festivalByAreaClassId.Rows)
                {
                    JaldaLio.CysaLix.Model.ModelFestival model = new JaldaLio.CysaLix.Model.ModelFestival();
                    DB2ModelConver.DataRow2Model(row, model, this.fields);
                    list.Add(model);
                }
            }
            return list;
        }

        public List<JaldaLio.CysaLix.Model.ModelFestival> GetFestivalListByAreaClassId(int areaClassId, int type)
        {
            List<JaldaLio.CysaLix.Model.ModelFestival> list = new List<JaldaLio.CysaLix.Model.ModelFestival>();
            DataTable festivalByAreaClassId = this.dal.GetFestivalRuleByAreaClassId(areaClassId);
            if ((festivalByAreaClassId != null) && (festivalByAreaClassId.Rows.Count != 0))
            {
                // The type filter runs on the already loaded table through a DataTable expression;
                // for type 2 the expression is "Type=2", and rows of other types are skipped.
                DataRow[] rowArray = festivalByAreaClassId.Select("Type=" + type);
                if (rowArray.Length != 0)
                {
                    foreach (DataRow row in rowArray)
                    {
                        JaldaLio.CysaLix.Model.ModelFestival model = new JaldaLio.CysaLix.Model.ModelFestival();
                        DB2ModelConver.DataRow2Model(row, model, this.fields);
                        list.Add(model);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the raw table from a different data-layer query than the list methods, with no
        /// conversion to models.
        /// </summary>
        public DataTable GetFestivalTableByAreaClassId(int areaClassId)
        {
            return this.dal.GetFestivalByAreaClassId(areaClassId);
        }

        public int Update(JaldaLio.CysaLix.Model.ModelFestival festival)
        {
            return this.dal.Update(festival);
        }
    }
}
