/*
 * Reads and writes goods data in hy_sp_t and the tables tied to it: stock-check records in
 * hy_sppd_t, combo component rows in hy_tcsp_t and kickback rows in hy_sphk_t. The class keeps no
 * state between calls. Each method builds SQL text, and often an OleDbParameter array, and hands
 * it to DbHelperOleDb. Reads return a DataSet from Query. Writes that touch several rows are
 * queued as DictionaryEntry(sql, parameters) pairs in an ArrayList and run in list order by
 * ExecuteSqlTranPara, whose bool is returned. Some values are bound as parameters and others are
 * formatted straight into the SQL text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:Goods
    /// </summary>
    public class Goods
    {
        /// <summary>
        /// 商品盘点
        /// </summary>
        /// <param name="productCheck">盘点信息</param>
        public bool GoodsCheck(ModelGoodsCheck productCheck)
        {
            // Records a stock count in one transaction: the stored quantity is overwritten with
            // the counted Number, then a history row keeps both the counted Number and the prior
            // OldNumber.
            string sql = string.Empty;
            ArrayList list = new ArrayList();
            string sql2 = "update hy_sp_t set [Number] = {0} where GoodsCode = @GoodsCode";
            // Number is formatted into the SQL text rather than bound, so only GoodsCode is left
            // as a parameter. For example, Number 8 gives "set [Number] = 8".
            sql = string.Format(sql2, productCheck.Number);
            // OleDb binds parameters by position, so each array's order must follow the order of
            // the @ placeholders in its statement.
            OleDbParameter[] updateParameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)			};
            // A null code becomes an empty string, so the update then matches only rows whose
            // GoodsCode is empty.
            updateParameters[0].Value = productCheck.GoodsCode ?? "";
            // The update is queued before the insert. Both run in one transaction, so a count is
            // either fully applied or not applied at all.
            list.Add(new DictionaryEntry(sql, updateParameters));
            sql = "insert into hy_sppd_t(GoodsCode,GoodsName,[Number],Price,OldNumber,CheckTime,Remarks) values (@GoodsCode,@GoodsName,@Number,@Price,@OldNumber,@CheckTime,@Remarks)";
            OleDbParameter[] insertParameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsName", OleDbType.VarChar,50),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0),
					new OleDbParameter("@OldNumber", OleDbType.Decimal,0),
					new OleDbParameter("@CheckTime", OleDbType.Date),
					new OleDbParameter("@Remarks", OleDbType.VarChar)};
            insertParameters[0].Value = productCheck.GoodsCode ?? "";
            insertParameters[1].Value = productCheck.GoodsName ?? "";
            insertParameters[2].Value = productCheck.Number;
            insertParameters[3].Value = productCheck.Price;
            // OldNumber is what later lets GetCheckList classify a count. For example, Number 8
            // with OldNumber 10 is a shortfall (type 1), and 12 with 10 is a surplus (type 2).
            insertParameters[4].Value = productCheck.OldNumber;
            insertParameters[5].Value = productCheck.CheckTime;
            insertParameters[6].Value = productCheck.Remarks ?? "";
            list.Add(new DictionaryEntry(sql, insertParameters));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 获取盘点数量
        /// </summary>
        public DataSet GetCheckList(string classStr)
        {
            // classStr is pasted into the IN list as given, e.g. "1,2" gives "ClassId in (1,2)".
            // An empty string leaves the list empty, so callers pass at least one id. Only rows
            // with GoodsType 0 are returned.
            return DbHelperOleDb.Query("select * FROM hy_sp_t WHERE   ClassId in (" + classStr + ") and GoodsType in (0)");
        }

        /// <summary>
        /// 根据代码名称获取商品
        /// </summary>
        public DataSet GetListByCodeOrName(string CodeOrName)
        {
            // Matches the search text anywhere in the code, the name or NameCode, and only among
            // rows with GoodsType 0.
            string sql = "select * from hy_sp_t where GoodsType=0 and (GoodsCode like @GoodsCode or Name like @Name or NameCode like @NameCode)";
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50)};
            // The same pattern is assigned three times because positional binding needs one value
            // per placeholder. "ab" becomes "%ab%", and a null input concatenates to "%%", which
            // matches every non-null value.
            string pattern = "%" + CodeOrName + "%";
            parameters[0].Value = pattern;
            parameters[1].Value = pattern;
            parameters[2].Value = pattern;
            return DbHelperOleDb.Query(sql, parameters);
        }
        /// <summary>
        /// 获取盘点记录数据(all 全部 default 相符 red溢余 loss 亏损)
        /// </summary>
        /// <param name="goodsCode">商品编码</param>
        /// <param name="start">开始日期</param>
        /// <param name="end">结束日期</param>
        /// <param name="type">列表选项类型(all 全部 default 相符 red溢余 loss 亏损)</param>
        public DataSet GetCheckList(string goodsCode, DateTime start, DateTime end, int type)
        {
            // The {0} and {1} slots sit inside # delimiters, which is the Access-style date
            // literal syntax. They are filled at the end from DateTime values formatted as text.
            // BETWEEN includes both ends.
            string sql = "select * from hy_sppd_t where CheckTime BETWEEN #{0}# AND  #{1}# ";
            // Type 1 keeps shortfalls, 2 keeps surpluses and 3 keeps counts that matched the old
            // quantity. Any other value adds no filter and returns every record in the range.
            if(type == 1)
            {
                sql =  sql + " and Number < OldNumber ";
            }
            else if(type == 2)
            {
                sql =  sql + " and Number > OldNumber ";
            }
            else if (type == 3)
            {
                sql =  sql + " and Number = OldNumber ";
            }
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // Only an exact empty string skips the filter. A null code enters the branch and is
            // then bound as "", matching rows whose code or name is empty.
            if(goodsCode != "")
            {
                // The one search value is compared to both the code and the name, so the same text
                // is bound twice, in placeholder order.
                sql = sql + " and (GoodsCode =@GoodsCode or GoodsName=@GoodsName) ";
                OleDbParameter codeParameter = new OleDbParameter("@GoodsCode", OleDbType.VarChar, 50);
                codeParameter.Value = goodsCode ?? "";
                parameters.Add(codeParameter);
                OleDbParameter nameParameter = new OleDbParameter("@GoodsName", OleDbType.VarChar, 50);
                nameParameter.Value = goodsCode ?? "";
                parameters.Add(nameParameter);
            }
            sql =  sql+ " Order By CheckTime desc";
            // Format runs over the whole finished statement. It is done last so the date slots are
            // filled once, and any brace added to the text earlier would break the call.
            sql = string.Format(sql, start, end);
            return DbHelperOleDb.Query(sql, parameters.ToArray());
        }
        /// <summary>
        /// 获取商品盘点的所有记录
        /// </summary>
        /// <param name="sqlWhere">查询条件的语句</param>
        /// <returns>返回商品盘点数据集</returns>
        public DataSet GetStockCheckList(string sqlWhere)
        {
            // sqlWhere is appended verbatim after "where". Whitespace-only text returns every
            // check record, and null would throw at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" from hy_sppd_t ");
            if (sqlWhere.Trim() != "")
            {
                strSql.Append(" where " + sqlWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string ComboCode)
        {
            // Removes the goods row by ID and, in the same transaction, every combo component row
            // stored under ComboCode. A combo and its parts therefore disappear together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_sp_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));
            string sql = "delete from hy_tcsp_t where ComboCode=@ComboCode";
            OleDbParameter[] comboParameters = {
					new OleDbParameter("@ComboCode", OleDbType.VarChar,50)			};
            // A null ComboCode is bound as "", so the second delete then only reaches rows with an
            // empty ComboCode.
            comboParameters[0].Value = ComboCode ?? "";
            list.Add(new DictionaryEntry(sql, comboParameters));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList)
        {
            // Creates a combo product in one transaction. The main goods row comes first, then one
            // hy_tcsp_t row per component, then optional kickback rows. For example, two
            // components and one kickback queue 1 + 2 + 1 = 4 statements.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_sp_t(");
            strSql.Append("GoodsCode,ClassID,[Name],[NameCode],[Unit],[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,MoneyType,MoneyLimit,MemPrice)");
            strSql.Append(" values (");
            strSql.Append("@GoodsCode,@ClassID,@Name,@NameCode,@Unit,@Number,@SaleNumber,@Price,@Point,@MinPercent,@GoodsType,@IsPoint,@CreateTime,@BuyPrice,@MoneyType,@MoneyLimit,@MemPrice)");
            // Seventeen parameters, listed in the same order as the insert's column list, because
            // OleDb binding is positional.
            OleDbParameter[] parameters ={ 
                new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
                					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@SaleNumber", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal,0),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt,1),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt,1),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal,0),
                    new OleDbParameter("@MoneyType", OleDbType.Integer,4),
                    new OleDbParameter("@MoneyLimit", OleDbType.Decimal,0),
                    new OleDbParameter("@MemPrice", OleDbType.Decimal,0)
            };
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.SaleNumber;
            parameters[7].Value = model.Price;
            parameters[8].Value = model.Point;
            parameters[9].Value = model.MinPercent;
            parameters[10].Value = model.GoodsType;
            parameters[11].Value = model.IsPoint;
            parameters[12].Value = model.CreateTime;
            parameters[13].Value = model.BuyPrice;
            parameters[14].Value = model.MoneyType;
            parameters[15].Value = model.MoneyLimit;
            parameters[16].Value = model.MemPrice;
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));
            // productList must not be null, since foreach over null throws. An empty list creates
            // a combo with no component rows.
            foreach (ModelComboGoods modelProduct2 in productList)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("insert into hy_tcsp_t(");
                strSql2.Append("ComboCode,GoodsID,GoodsCode,[Name],[Number],[Price])");
                strSql2.Append(" values (");
                strSql2.Append("@ComboCode,@GoodsID,@GoodsCode,@Name,@Number,@Price)");
                OleDbParameter[] parameters2 ={    
					new OleDbParameter("@ComboCode", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0)
            };
                // Every component row is keyed by the combo's own GoodsCode, which is the link
                // that Delete, UpdateCombo and ComboGoods lookups rely on.
                parameters2[0].Value = model.GoodsCode;
                parameters2[1].Value = modelProduct2.GoodsID;
                parameters2[2].Value = modelProduct2.GoodsCode;
                parameters2[3].Value = modelProduct2.Name;
                parameters2[4].Value = modelProduct2.Number;
                parameters2[5].Value = modelProduct2.Price;
                list.Add(new DictionaryEntry(strSql2.ToString(), parameters2));
            }
            // A null or empty kickback list simply adds no kickback rows.
            if (ProductKickbackList != null && ProductKickbackList.Count > 0)
            {
                foreach (ModelProductKickback kickBack in ProductKickbackList)
                {
                    // DepId, MoneyType and MoneyLimit are concatenated into the VALUES text using
                    // their ToString output. Only the product code is a bound parameter.
                    string strKikcsql = "insert into hy_sphk_t(ProductCode,DepId,MoneyType,MoneyLimit) values(@ProductCode," + kickBack.DepId + "," + kickBack.MoneyType + "," + kickBack.MoneyLimit + ")";
                    OleDbParameter[] kickbackParameters = {
					new OleDbParameter("@ProductCode", OleDbType.VarChar,50)			};
                    kickbackParameters[0].Value = model.GoodsCode ?? "";
                    list.Add(new DictionaryEntry(strKikcsql, kickbackParameters));
                }
            }
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }
        /// <summary>
        /// 更新一条组合商品数据
        /// </summary>
        public bool UpdateCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList)
        {
            // Rewrites a combo product in one transaction. The goods row is updated by ID, all
            // component rows under the combo code are deleted and rebuilt from productList, and
            // kickback rows may be replaced as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_sp_t set ");
            strSql.Append("GoodsCode=@GoodsCode,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("[Name]=@Name,");
            strSql.Append("NameCode=@NameCode,");
            strSql.Append("Unit=@Unit,");
            strSql.Append("[Number]=@Number,");
            strSql.Append("Price=@Price,");
            strSql.Append("Point=@Point,");
            strSql.Append("MinPercent=@MinPercent,");
            strSql.Append("GoodsType=@GoodsType,");
            strSql.Append("IsPoint=@IsPoint,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("BuyPrice=@BuyPrice,");
            strSql.Append("MoneyType=@MoneyType,");
            strSql.Append("MoneyLimit=@MoneyLimit,");
            // SaleNumber is not in the SET list, so updating keeps the stored sales count.
            strSql.Append("MemPrice=@MemPrice");
            strSql.Append(" where ID=@ID");
            // ID is the seventeenth parameter because the WHERE placeholder comes after all
            // sixteen SET placeholders.
            OleDbParameter[] parameters ={ 
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal,0),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt,1),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt,1),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal,0),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
                    new OleDbParameter("@MoneyLimit", OleDbType.Decimal,0),
                    new OleDbParameter("@MemPrice", OleDbType.Decimal,0),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.Price;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.MinPercent;
            parameters[9].Value = model.GoodsType;
            parameters[10].Value = model.IsPoint;
            parameters[11].Value = model.CreateTime;
            parameters[12].Value = model.BuyPrice;
            parameters[13].Value = model.MoneyType;
            parameters[14].Value = model.MoneyLimit;
            parameters[15].Value = model.MemPrice;
            parameters[16].Value = model.ID;
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));
            // The delete is queued before the re-inserts so the component list ends up exactly as
            // productList. It matches on the GoodsCode in model, which is the value being written
            // by the update.
            string sql = "delete from hy_tcsp_t where ComboCode=@ComboCode";
            OleDbParameter[] comboParameters = {
					new OleDbParameter("@ComboCode", OleDbType.VarChar,50)			};
            comboParameters[0].Value = model.GoodsCode ?? "";
            list.Add(new DictionaryEntry(sql, comboParameters));
            foreach (ModelComboGoods modelProduct2 in productList)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("insert into hy_tcsp_t(");
                strSql2.Append("ComboCode,GoodsID,GoodsCode,[Name],[Number],[Price])");
                strSql2.Append(" values (");
                strSql2.Append("@ComboCode,@GoodsID,@GoodsCode,@Name,@Number,@Price)");
                OleDbParameter[] parameters2 ={    
					new OleDbParameter("@ComboCode", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0)
            };
                parameters2[0].Value = model.GoodsCode;
                parameters2[1].Value = modelProduct2.GoodsID;
                parameters2[2].Value = modelProduct2.GoodsCode;
                parameters2[3].Value = modelProduct2.Name;
                parameters2[4].Value = modelProduct2.Number;
                parameters2[5].Value = modelProduct2.Price;
                list.Add(new DictionaryEntry(strSql2.ToString(), parameters2));
            }
            // A null list leaves existing kickback rows untouched. An empty list deletes them all
            // and inserts none, unlike AddCombo, where empty and null behave the same.
            if (ProductKickbackList != null)
            {
                string deletesql = "delete from hy_sphk_t where ProductCode=@ProductCode";
                OleDbParameter[] deleteParameters = {
					new OleDbParameter("@ProductCode", OleDbType.VarChar,50)			};
                deleteParameters[0].Value = model.GoodsCode ?? "";
                list.Add(new DictionaryEntry(deletesql, deleteParameters));
                foreach (ModelProductKickback kickBack in ProductKickbackList)
                {
                    string strKikcsql = "insert into hy_sphk_t(ProductCode,DepId,MoneyType,MoneyLimit) values(@ProductCode," + kickBack.DepId + "," + kickBack.MoneyType + "," + kickBack.MoneyLimit + ")";
                    OleDbParameter[] kickbackParameters = {
					new OleDbParameter("@ProductCode", OleDbType.VarChar,50)			};
                    kickbackParameters[0].Value = model.GoodsCode ?? "";
                    list.Add(new DictionaryEntry(strKikcsql, kickbackParameters));
                }
            }
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }
        /// <summary>
        /// 是否存在商品证件号码
        /// </summary>
        public bool Exists(string goodsCode)
        {
            // Counts rows with this GoodsCode and passes the count query to DbHelperOleDb.Exists,
            // whose result is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_sp_t");
            strSql.Append(" where GoodsCode=@GoodsCode ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)			};
            parameters[0].Value = goodsCode;
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ModelGoods model, Hashtable customHash)
        {

            // Inserts one goods row using the same column and parameter layout as AddCombo. The
            // single statement is still sent through the transactional helper, which returns a
            // bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_sp_t(");
            strSql.Append("GoodsCode,ClassID,[Name],[NameCode],[Unit],[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,MoneyType,MoneyLimit,MemPrice)");
            strSql.Append(" values (");
            strSql.Append("@GoodsCode,@ClassID,@Name,@NameCode,@Unit,@Number,@SaleNumber,@Price,@Point,@MinPercent,@GoodsType,@IsPoint,@CreateTime,@BuyPrice,@MoneyType,@MoneyLimit,@MemPrice)");
            OleDbParameter[] parameters ={ 
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@SaleNumber", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal,0),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt,1),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt,1),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal,0),
                    new OleDbParameter("@MoneyType", OleDbType.Integer,4),
                    new OleDbParameter("@MoneyLimit", OleDbType.Decimal,0),
                    new OleDbParameter("MemPrice", OleDbType.Decimal,0)};
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.SaleNumber;
            parameters[7].Value = model.Price;
            parameters[8].Value = model.Point;
            parameters[9].Value = model.MinPercent;
            parameters[10].Value = model.GoodsType;
            parameters[11].Value = model.IsPoint;
            parameters[12].Value = model.CreateTime;
            parameters[13].Value = model.BuyPrice;
            parameters[14].Value = model.MoneyType;
            parameters[15].Value = model.MoneyLimit;
            parameters[16].Value = model.MemPrice;
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ModelGoods model, Hashtable customHash)
        {
            // Updates the goods row with this ID using the same sixteen SET columns as
            // UpdateCombo. SaleNumber keeps its stored value, and no combo or kickback rows are
            // touched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_sp_t set ");
            strSql.Append("GoodsCode=@GoodsCode,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("[Name]=@Name,");
            strSql.Append("NameCode=@NameCode,");
            strSql.Append("Unit=@Unit,");
            strSql.Append("[Number]=@Number,");
            strSql.Append("Price=@Price,");
            strSql.Append("Point=@Point,");
            strSql.Append("MinPercent=@MinPercent,");
            strSql.Append("GoodsType=@GoodsType,");
            strSql.Append("IsPoint=@IsPoint,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("BuyPrice=@BuyPrice,");
            strSql.Append("MoneyType=@MoneyType,");
            strSql.Append("MoneyLimit=@MoneyLimit,");
            strSql.Append("MemPrice=@MemPrice");
            strSql.Append(" where ID=@ID");
            OleDbParameter[] parameters ={ 
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal,0),
					new OleDbParameter("@Price", OleDbType.Decimal,0),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal,0),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt,1),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt,1),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal,0),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
                    new OleDbParameter("@MoneyLimit", OleDbType.Decimal,0),
                    new OleDbParameter("@MemPrice", OleDbType.Decimal,0),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.Price;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.MinPercent;
            parameters[9].Value = model.GoodsType;
            parameters[10].Value = model.IsPoint;
            parameters[11].Value = model.CreateTime;
            parameters[12].Value = model.BuyPrice;
            parameters[13].Value = model.MoneyType;
            parameters[14].Value = model.MoneyLimit;
            parameters[15].Value = model.MemPrice;
            parameters[16].Value = model.ID;
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));

            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ID)
        {
            // Deletes only the hy_sp_t row and returns what DbHelperOleDb.ExecuteSql returns.
            // Unlike Delete(int, string), it leaves component rows in hy_tcsp_t alone.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_sp_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;
            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(string deleteLog)
        {
            // deleteLog is a comma-separated ID list pasted into IN, e.g. "3,5,9" deletes those
            // three rows. An empty list leaves "in ()" empty, and the helper's return value is
            // discarded.
            DbHelperOleDb.ExecuteSql("delete from hy_sp_t where ID in (" + deleteLog + ")");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(int ID)
        {
            // Returns a fixed list of eighteen columns for one ID. UpdateGoodsNumberByEditOrder
            // reads GoodsType and GoodsCode from this result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GoodsCode,ClassID,[Name],Unit,[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,NameCode ,MoneyType,MoneyLimit,MemPrice from hy_sp_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(string goodsCode)
        {
            // Same column list as GetItem(int) but looked up by GoodsCode. An unmatched code gives
            // a table with no rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GoodsCode,ClassID,[Name],Unit,[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,NameCode ,MoneyType,MoneyLimit,MemPrice from hy_sp_t ");
            strSql.Append(" where GoodsCode=@GoodsCode ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)			};
            parameters[0].Value = goodsCode;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得一条商品所有数据
        /// </summary>
        /// <param name="ID">商品ID</param>
        /// <returns>商品数据集</returns>
        public DataSet GetItemAll(int ID)
        {
            // ID is an int, so the concatenated text is always just digits. Every column is
            // returned.
            return DbHelperOleDb.Query(@"select * from hy_sp_t where ID = " + ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim. Whitespace-only text returns every goods row, and
            // null throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *");
            strSql.Append(" FROM hy_sp_t ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        public DataSet GetGoods()
        {
            return DbHelperOleDb.Query("SELECT * FROM hy_sp_t");
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        public DataSet GetGoods(string strwhere)
        {
            // "where" is always added, so callers must pass a non-empty condition for the
            // statement to be complete.
            return DbHelperOleDb.Query("SELECT * FROM hy_sp_t where " + strwhere);
        }

        /// <summary>
        /// 高级查询商品列表
        /// </summary>
        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            // number, sort and strWhere are all inserted as text. For example, (20, "Price",
            // false, "") gives "select top 20 ... from hy_sp_t order by Price desc ".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top " + number + " ID,GoodsCode,[Name],ClassID,[Number],Price,MinPercent,BuyPrice from hy_sp_t ");
            if (strWhere.Trim() != "")
            {
                strSql.Append("where " + strWhere + " ");
            }
            // When isAsc is true nothing is added, which relies on ascending being the default
            // sort order.
            strSql.Append("order by " + sort + (isAsc ? "" : " desc "));
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Joins the condition strings with " and ", e.g. {"ClassID=2", "GoodsType=0"} gives "
            // where ClassID=2 and GoodsType=0". A null or empty array produces no where clause.
            string strSql = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    strSql = strSql + (string.Equals(strSql, "") ? "" : " and ") + strWhere[i];
                }
            }
            string sqlwhere;
            if (string.Equals(strSql, ""))
            {
                sqlwhere = "";
            }
            else
            {
                sqlwhere = " where " + strSql;
            }
            // recordCount is only a ref slot the helper requires and is not returned. The total
            // the caller sees comes back through resCount.
            int recordCount = -1;
            // The helper takes the page index before the page size, the reverse of this method's
            // parameter order. Rows are sorted by ID descending, newest first.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", "select * from hy_sp_t", sqlwhere, "ID desc", ref recordCount, ref resCount);
        }

        public DataSet GetListByNameCode(string nameCode)
        {
            // Matches either an exact GoodsCode or NameCode containing the text, with no GoodsType
            // filter, unlike GetListByCodeOrName.
            string sql = "select * from hy_sp_t where GoodsCode=@GoodsCode or NameCode like @NameCode";
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50)};
            // A null nameCode binds "" for the exact match and "%%" for the LIKE, so the second
            // condition then matches any non-null NameCode.
            parameters[0].Value = nameCode ?? "";
            parameters[1].Value = "%" + nameCode + "%";
            return DbHelperOleDb.Query(sql, parameters);
        }

        /// <summary>
        /// 获得商品库存报警数据列表
        /// </summary>
        /// <param name="WarningNumber">报警数量</param>
        /// <returns>商品数据集</returns>
        public DataSet GetWarningGoods(int WarningNumber)
        {
            // The comparison is strict and only GoodsType 0 rows are checked. With WarningNumber
            // 5, goods with 5 in stock are not listed, but 4 or 4.5 are.
            return DbHelperOleDb.Query(string.Format("select ID,GoodsCode,[Name],[Number],SaleNumber, Price,BuyPrice from hy_sp_t where [Number] < {0} and GoodsType = 0", WarningNumber.ToString()));
        }
        /// <summary>
        /// 获得商品报表数据列表
        /// </summary>
        /// <param name="condition">报表统计的列表条件</param>
        /// <returns>商品数据集</returns>
        public DataSet GetReportList(string[] condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The INNER JOIN drops goods whose ClassID has no matching row in hy_hplb_t. The
            // parentheses around the join are the form Access expects.
            strSql.Append("SELECT   hy_sp_t.*, hy_hplb_t.ClassName");
            strSql.Append(" FROM      (hy_sp_t INNER JOIN");
            strSql.Append("    hy_hplb_t ON hy_sp_t.ClassID = hy_hplb_t.ID)");
            StringBuilder strWhere = new StringBuilder();
            if (condition != null)
            {
                for (int i = 0; i < condition.Length; i++)
                {
                    string tmpCondition = condition[i];
                    // The first condition is prefixed with " where " and later ones with " and ".
                    // Conditions are inserted verbatim, and a null array returns all joined rows.
                    if (strWhere.ToString() != "")
                    {
                        strWhere.Append(" and " + tmpCondition);
                    }
                    else
                    {
                        strWhere.Append(" where " + tmpCondition);
                    }
                }
            }
            strSql.Append(strWhere.ToString() + " Order By hy_sp_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 修改商品库存数量
        /// </summary>
        /// <param name="ginfo">商品信息</param>
        public void UpdateNum(ModelGoods ginfo)
        {
            StringBuilder strSql = new StringBuilder();
            // Sets absolute values rather than adding to the current ones, so callers pass the
            // final Number and SaleNumber. Both are formatted into the text, and only the code is
            // bound.
            strSql.AppendFormat("update hy_sp_t set [Number]={0}, SaleNumber={1} where GoodsCode=@GoodsCode", ginfo.Number, ginfo.SaleNumber);
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)			};
            parameters[0].Value = ginfo.GoodsCode ?? "";
            // The statement is run through Query and the returned DataSet is ignored, so the
            // caller gets no success flag.
            DbHelperOleDb.Query(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 取消某个商品的入库
        /// </summary>
        /// <param name="GoodsID">商品ID</param>
        /// <param name="totalNumber">商品数量</param>
        public bool CanelGoodsStock(int GoodsID, decimal totalNumber, int id)
        {
            // In one transaction, the goods stock is set to totalNumber, an absolute value the
            // caller has already computed, and the hy_cg_sp_t row with this id is deleted. For
            // example, (7, 12, 30) sets goods 7 to 12 and removes row 30.
            ArrayList arrayList = new ArrayList();
            string sqlSP = string.Format(" Update hy_sp_t Set hy_sp_t.Number={0} where ID={1}", totalNumber, GoodsID);
            // Both statements carry all their values in the text, so each entry holds null where a
            // parameter array would go.
            arrayList.Add(new DictionaryEntry(sqlSP, null));
            string sql = string.Format(" delete from hy_cg_sp_t where ID={0}", id);
            arrayList.Add(new DictionaryEntry(sql, null));
            return DbHelperOleDb.ExecuteSqlTranPara(arrayList);
        }
        /// <summary>
        /// 根据商品类别 查询商品
        /// </summary>
        /// <param name="classId">商品类别ID</param>
        public DataSet GetList(int classId)
        {
            // Returns every goods row in one class, with no GoodsType filter.
            return DbHelperOleDb.Query("select * FROM hy_sp_t WHERE ClassId = " + classId);
        }


        /// <summary>
        /// 编辑销售订单时 更新商品库存
        /// </summary>
        /// <param name="modelList">模型列表数据</param>
        public bool UpdateGoodsNumberByEditOrder(List<ModelOrderDetail> modelList)
        {
            // Puts sold quantities back when a sales order is edited. For each detail line, stock
            // is raised and SaleNumber lowered by the line's Number; for a combo, the same is done
            // for each component.
            ArrayList sqlList = new ArrayList();
            foreach (ModelOrderDetail detail in modelList)//把退货的商品重新加到库存里面去
            {
                // The GoodsType=0 filter means only plain goods regain stock. SaleNumber is
                // lowered for any type, including the combo row itself.
                var sqlUpdateGoodsNumber = "update hy_sp_t set [Number]=[Number]+{0} where ID={1} and GoodsType=0";
                var sqlUpdateGoodsSaleNumber = "update hy_sp_t set [SaleNumber] = [SaleNumber]-{0} where ID={1}";
                sqlUpdateGoodsNumber = string.Format(sqlUpdateGoodsNumber, detail.Number, detail.GoodsID);
                sqlUpdateGoodsSaleNumber = string.Format(sqlUpdateGoodsSaleNumber, detail.Number,detail.GoodsID);
                sqlList.Add(new DictionaryEntry(sqlUpdateGoodsNumber, null));
                sqlList.Add(new DictionaryEntry(sqlUpdateGoodsSaleNumber, null));
                // This read and the component reads below run immediately, before the queued
                // statements, so they see values from before this edit. A missing goods row throws
                // at Rows[0].
                DataTable sqlGoods = new Goods().GetItem(detail.GoodsID).Tables[0];
                // GoodsType 3 is the value that triggers a component walk. The combo's components
                // are fetched by its GoodsCode from hy_tcsp_t via ComboGoods.
                if (int.Parse(sqlGoods.Rows[0]["GoodsType"].ToString()) == 3)
                {
                    DataTable tableSQL = new ComboGoods().GetList(sqlGoods.Rows[0]["GoodsCode"].ToString()).Tables[0];
                    for (int m = 0; m < tableSQL.Rows.Count; m++)
                    {
                        string goodsCode = tableSQL.Rows[m]["GoodsCode"].ToString();
                        DataTable tableGoods = new Goods().GetItem(goodsCode).Tables[0];
                        // Per-combo component quantity times the returned quantity. For example, 2
                        // units per combo and 3 combos returned give comboNumber 6, so the
                        // component gets +6 stock and -6 SaleNumber.
                        decimal comboNumber = Convert.ToDecimal(tableSQL.Rows[m]["Number"]) * Convert.ToDecimal(detail.Number);
                        string sql2 = "update hy_sp_t set [Number]=[Number]+" + comboNumber +
                            ",SaleNumber=SaleNumber-" + comboNumber +
                            " where GoodsCode=@GoodsCode";
                        // A component whose own GoodsType is not 0 only has its SaleNumber
                        // lowered, mirroring the GoodsType=0 rule for plain lines.
                        if (int.Parse(tableGoods.Rows[0]["GoodsType"].ToString()) != 0)
                        {
                            sql2 = "update hy_sp_t set SaleNumber=SaleNumber-" + comboNumber + " where GoodsCode=@GoodsCode";
                        }
                        OleDbParameter[] goodsParameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)			};
                        goodsParameters[0].Value = goodsCode;
                        sqlList.Add(new DictionaryEntry(sql2, goodsParameters));
                    }
                }
            }
            // All queued statements run together in one transaction. The bool from
            // ExecuteSqlTranPara reports whether the whole batch was applied.
            return DbHelperOleDb.ExecuteSqlTranPara(sqlList);
        }
    }
}
