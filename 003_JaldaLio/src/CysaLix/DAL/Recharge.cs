/*
 * Records member recharges in hy_czjl_t through DbHelperOleDb, and keeps the balances and count
 * rows those recharges change in step. Each write method builds an ArrayList of DictionaryEntry
 * pairs, SQL text as key and an OleDbParameter array or null as value, and hands the whole list to
 * DbHelperOleDb.ExecuteSqlTranPara, returning its bool. A money recharge credits hy_gl_zl, and a
 * count recharge updates or inserts hy_jc_xf_t rows, expanding combos through Goods and ComboGoods
 * and optionally adding a cyvanortc_t row. The two cancel methods reverse those changes and delete
 * the rows tied to the record's ID and ReCode. The remaining methods read records back as
 * DataSets.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// Holds no fields, so each call builds its own SQL and parameters and one instance can serve
    /// any number of calls.
    /// </summary>
    public class Recharge
    {
        public Recharge()
        { }

        /// <summary>
        /// 是否存在记录,存在返回真不存在返回假
        /// </summary>
        public bool Exists(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_czjl_t");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;
            // The query counts rows with the given ID, and the helper turns that count into the
            // bool that is returned.
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelRechargeLog model)
        {
            // Inserts the log row and credits the member's balance, both in one list, so a
            // recharge never shows up in the log without the balance change being queued with it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_czjl_t(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode,GiveMoney)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime,@ReCode,@GiveMoney)");
            // OleDb binds parameters by position, not by name, so this array must stay in the same
            // order as the placeholders in the values list above.
            OleDbParameter[] parameters = {
                                         new OleDbParameter("@MemID", OleDbType.Integer,4),
                                         new OleDbParameter("@CardID", OleDbType.VarChar,50),
                                         new OleDbParameter("@MemName", OleDbType.VarChar,20),
                                         new OleDbParameter("@Type", OleDbType.Integer,4),
                                         new OleDbParameter("@Money", OleDbType.Decimal),
                                         new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
                                         new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
                                         new OleDbParameter("@MasterID", OleDbType.Integer,4),
                                         new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                                         new OleDbParameter("@Remark", OleDbType.VarChar,255),
                                         new OleDbParameter("@CreateTime", OleDbType.Date),
                                         new OleDbParameter("@ReCode", OleDbType.VarChar,50),
                                         new OleDbParameter("@GiveMoney", OleDbType.Decimal)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            // A null MoneyInfo is stored as an empty string, while the other insert methods in
            // this class store "0" for it.
            parameters[5].Value = model.MoneyInfo == null ? "" : model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;
            parameters[11].Value = model.ReCode;
            parameters[12].Value = model.GiveMoney;

            // The second statement adds to the hy_gl_zl row whose ID equals the record's MemID.
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("update hy_gl_zl set [Money]=[Money]+@Money where ID=@MemID");
            OleDbParameter[] parameters2 = { 
                    new OleDbParameter("@Money", OleDbType.Decimal),
                    new OleDbParameter("@MemID", OleDbType.Integer,4)};
            // The balance grows by the paid amount plus the gift, so Money 100 with GiveMoney 20
            // adds 120. CancelRecMoneyOrder subtracts the same sum.
            parameters2[0].Value = model.Money + model.GiveMoney;
            parameters2[1].Value = model.MemID;

            // The list order is the order the statements are handed to the helper: the log insert
            // comes first, then the balance update.
            ArrayList strSqlSet = new ArrayList();
            strSqlSet.Add(new DictionaryEntry(strSql, parameters));
            strSqlSet.Add(new DictionaryEntry(strSql2, parameters2));
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        /// <summary>
        /// Writes the same log row as Add except for GiveMoney and queues no balance update, so
        /// hy_gl_zl is left as it is.
        /// </summary>
        public bool Adds(JaldaLio.CysaLix.Model.ModelRechargeLog model)
        {
            StringBuilder strSql = new StringBuilder();
            OleDbParameter[] parameters = {
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,20),
                    new OleDbParameter("@Type", OleDbType.Integer,4),
                    new OleDbParameter("@Money", OleDbType.Decimal),
                    new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
                    new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@ReCode", OleDbType.VarChar,50)};

            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            // Unlike Add, a null MoneyInfo is stored as "0".
            parameters[5].Value = model.MoneyInfo == null ? "0" : model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;
            parameters[11].Value = model.ReCode;

            strSql.Append("insert into hy_czjl_t(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime,@ReCode)");

            // The list holds one statement, but it still goes through the same helper as the
            // multi-statement methods.
            ArrayList strSqlSet = new ArrayList();
            strSqlSet.Add(new DictionaryEntry(strSql, parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        //扣款insert
        public bool AddSubtract(JaldaLio.CysaLix.Model.ModelRechargeLog model)
        {
            // Builds the same insert as Adds, GiveMoney column left out, and leaves hy_gl_zl
            // untouched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_czjl_t(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime,@ReCode)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
					new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ReCode", OleDbType.VarChar,50)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            parameters[5].Value = model.MoneyInfo == null ? "0" : model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;
            parameters[11].Value = model.ReCode;

            ArrayList strSqlSet = new ArrayList();
            strSqlSet.Add(new DictionaryEntry(strSql, parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        //会员储值金额记录作废
        public bool CancelRecMoneyOrder(JaldaLio.CysaLix.Model.ModelMemCard memInfo, JaldaLio.CysaLix.Model.ModelRechargeLog RecInfo)
        {
            ArrayList strSqlSet = new ArrayList();
            // Takes back the full amount that Add credited. With Money 100, GiveMoney 20 and
            // memInfo.ID 7, the text becomes "update hy_gl_zl set [Money]=[Money]-120 where ID=7".
            // The values go into the SQL text itself, so the parameter slot is null.
            string strSqlMem1 = "update hy_gl_zl set [Money]=[Money]-" + (RecInfo.Money + RecInfo.GiveMoney) + " where ID=" + memInfo.ID;
            strSqlSet.Add(new DictionaryEntry(strSqlMem1, null));

            // Removes the log row itself, matched by the record's own ID, not by MemID.
            string strSql1 = "delete from hy_czjl_t where ID=" + RecInfo.ID;
            strSqlSet.Add(new DictionaryEntry(strSql1, null));

            // Removes every cyvanortc_t row whose OrderCode equals the record's ReCode. A null
            // ReCode is matched as an empty string.
            string strCancleStaff = "delete from cyvanortc_t where OrderCode=@OrderCode";
            OleDbParameter[] staffParameters = {
                    new OleDbParameter("@OrderCode", RecInfo.ReCode ?? "")};
            strSqlSet.Add(new DictionaryEntry(strCancleStaff, staffParameters));
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        //会员充次记录作废
        public bool CancelRecCountOrder(JaldaLio.CysaLix.Model.ModelMemCard memInfo, JaldaLio.CysaLix.Model.ModelRechargeLog RecInfo)
        {
            ArrayList strSqlSet = new ArrayList();
            // CountInfo is read as pipe-separated fields: [0] picks the kind of item, [1] is an
            // item ID and [2] is the recharged count. For example, "0|12|5" means goods 12
            // recharged 5 times. A CountInfo with fewer than three fields makes the indexing below
            // throw.
            string[] msgArray = RecInfo.CountInfo.Split('|');
            if (msgArray[0] == "2")//销项
            {
                // For kind "2", the item ID in [1] is read as a goods row, and its GoodsCode is
                // used to list the combo's component goods.
                DataTable dtClassGoods = ((DataSet)new Goods().GetItem(int.Parse(msgArray[1]))).Tables[0];
                if (dtClassGoods.Rows.Count > 0)
                {
                    DataTable dtAllClassGoods = ((DataSet)new ComboGoods().GetList(dtClassGoods.Rows[0]["GoodsCode"].ToString())).Tables[0];

                    // Each component of the combo has its own hy_jc_xf_t row for this card, and
                    // each of those rows is reduced separately.
                    for (int i = 0; i < dtAllClassGoods.Rows.Count; i++)
                    {
                        DataTable dtGoods = ((DataSet)new Goods().GetItem(dtAllClassGoods.Rows[i]["GoodsCode"].ToString())).Tables[0];
                        if (dtGoods == null)
                        {
                            continue;
                        }

                        // Looks up the card's count row for this component by its goods ID. The
                        // card number is bound as a parameter.
                        string cmdText = "select ID from hy_jc_xf_t where GoodsID=" + dtGoods.Rows[0]["ID"] + " and CardID=@CardID";
                        object o = DbHelperOleDb.GetSingle(cmdText, new OleDbParameter("@CardID", memInfo.CardID ?? ""));
                        if (o != null)
                        {
                            int count = int.Parse(o.ToString());

                            string strSql = "update hy_jc_xf_t set TotalCount=TotalCount-{1},OverCount=OverCount-{1}" +
                             " where ID={2}";
                            // The amount taken off is the recharged count times the component's
                            // Number. With [2] = 3 and Number = 2, both TotalCount and OverCount
                            // drop by 6. The combo branch leaves [Money] and the member's totals
                            // alone.
                            strSql = string.Format(strSql, RecInfo.Money, int.Parse(msgArray[2]) * int.Parse(dtAllClassGoods.Rows[i]["Number"].ToString()), count);
                            strSqlSet.Add(new DictionaryEntry(strSql, null));
                        }
                        else
                        {
                            // Statements are only queued here and not yet run, so returning false
                            // when a component row is missing leaves the database unchanged.
                            return false;
                        }
                    }
                }
            }
            else
            {
                string strSql2;
                int itemID = int.Parse(msgArray[1]);
                int rechargeCount = int.Parse(msgArray[2]);
                // Kind "0" matches the item ID against GoodsID, and any other kind except "2"
                // matches it against ClassID.
                if (msgArray[0] == "0")
                {
                    strSql2 = "select ID from hy_jc_xf_t where GoodsID=" + itemID + " and CardID=@CardID";
                }
                else
                {
                    strSql2 = "select ID from hy_jc_xf_t where ClassID=" + itemID + " and CardID=@CardID";
                }

                object oGoodsID = DbHelperOleDb.GetSingle(strSql2, new OleDbParameter("@CardID", memInfo.CardID ?? ""));
                int GoodsID;
                if (oGoodsID != null)
                {
                    GoodsID = int.Parse(oGoodsID.ToString());
                }
                else
                {
                    // With no matching count row, nothing has been run yet, so false is returned
                    // and no change is made.
                    return false;
                }

                string strSql = "update hy_jc_xf_t set [Money]=[Money]-{0},TotalCount=TotalCount-{1},OverCount=OverCount-{2}" +
                    " where ID={3}";
                // Reverses the recharge on the count row. For "0|12|5" with Money 50, the row
                // loses 50 from [Money] and 5 from both TotalCount and OverCount.
                strSql = string.Format(strSql, RecInfo.Money, rechargeCount, rechargeCount, GoodsID);
                strSqlSet.Add(new DictionaryEntry(strSql, null));

                // The member row's totals drop by the same count, mirroring the per-item row.
                string strSqlMem = "update hy_gl_zl set TotalCount=TotalCount-{0},OverCount=OverCount-{0} where ID={1}";
                strSqlMem = string.Format(strSqlMem, rechargeCount, memInfo.ID);
                strSqlSet.Add(new DictionaryEntry(strSqlMem, null));
            }

            // Removes the cyvanortc_t rows recorded under this recharge's ReCode, the same way the
            // money cancel does.
            string strCancleStaff = "delete from cyvanortc_t where OrderCode=@OrderCode";
            OleDbParameter[] staffParameters = {
                    new OleDbParameter("@OrderCode", RecInfo.ReCode ?? "")};
            strSqlSet.Add(new DictionaryEntry(strCancleStaff, staffParameters));

            // The log row is deleted last, after all the reversing statements have been queued.
            string strSql1 = "delete from hy_czjl_t where ID=" + RecInfo.ID;
            strSqlSet.Add(new DictionaryEntry(strSql1, null));

            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        /// <summary>
        /// 计次卡充次
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelRechargeLog model, JaldaLio.CysaLix.Model.ModelCardByCount countModel, JaldaLio.CysaLix.Model.ModelStaffMoney staffmoneyInfo)
        {
            // Recharges counts on a card. It logs the recharge, adds to or creates the card's
            // hy_jc_xf_t rows and optionally records a cyvanortc_t row, all in one list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_czjl_t(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime,@ReCode)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
					new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ReCode", OleDbType.VarChar,50)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            parameters[5].Value = model.MoneyInfo == null ? "0" : model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;
            parameters[11].Value = model.ReCode;

            ArrayList strSqlSet = new ArrayList();
            strSqlSet.Add(new DictionaryEntry(strSql, parameters));

            // The first non-zero ID decides the lookup column, in the order GoodsID, then ClassID,
            // then ComboID. For example, a model with GoodsID 0 and ClassID 4 looks up ClassID=4.
            string strCombo2 = "";
            if (countModel.GoodsID != 0)
            {
                strCombo2 = "select ID from hy_jc_xf_t where GoodsID=" + countModel.GoodsID + " and CardID=@CardID";
            }
            else if (countModel.ClassID != 0)
            {
                strCombo2 = "select ID from hy_jc_xf_t where ClassID=" + countModel.ClassID + " and CardID=@CardID";
            }
            else if (countModel.ComboID != 0)
            {
                strCombo2 = "select ID from hy_jc_xf_t where ComboID=" + countModel.ComboID + " and CardID=@CardID";
            }
            object oID = DbHelperOleDb.GetSingle(strCombo2, new OleDbParameter("@CardID", countModel.CardID ?? ""));
            // When the card already has a row for this item, the recharge is added onto that row,
            // and CreateTime is reset to the current time.
            if (oID != null)
            {
                int ID = int.Parse(oID.ToString());
                string ss = "update hy_jc_xf_t set [Money]=[Money]+{0},TotalCount=TotalCount+{1},OverCount=OverCount+{2},CreateTime='{3}' where ID={4}";
                // Total and remaining counts are raised separately, by countModel.TotalCount and
                // countModel.OverCount. The timestamp is formatted into the text as a quoted
                // literal.
                strCombo2 = string.Format(ss, countModel.Money, countModel.TotalCount, countModel.OverCount, DateTime.Now, ID);
                strSqlSet.Add(new DictionaryEntry(strCombo2, null));
            }
            else if (countModel.ComboID != 0)
            {
                // The recharged total acts as a multiplier for each component's Number.
                int totalcount = countModel.TotalCount;
                DataTable dtCombo = ((DataSet)new Goods().GetItem(countModel.ComboID)).Tables[0];
                if (dtCombo.Rows.Count > 0)
                {
                    DataTable dt = ((DataSet)new ComboGoods().GetList(dtCombo.Rows[0]["GoodsCode"].ToString())).Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataTable dtGoods = ((DataSet)new Goods().GetItem(dt.Rows[i]["GoodsCode"].ToString())).Tables[0];
                        if (dtGoods == null)
                        {
                            continue;
                        }
                        string strGoods = "select ID from hy_jc_xf_t where GoodsID=" + dtGoods.Rows[0]["ID"] + " and CardID=@CardID";
                        object oGoodsID = DbHelperOleDb.GetSingle(strGoods, new OleDbParameter("@CardID", countModel.CardID ?? ""));
                        if (oGoodsID != null)
                        {
                            int goodsRowID = int.Parse(oGoodsID.ToString());
                            string cx = "update hy_jc_xf_t set TotalCount=TotalCount+{0},OverCount=OverCount+{0},CreateTime='{1}' where ID={2}";
                            // A component with Number 2 in a combo recharged 3 times gains 6 on
                            // both TotalCount and OverCount.
                            int num = int.Parse(dt.Rows[i]["Number"].ToString()) * totalcount;
                            cx = string.Format(cx, num, DateTime.Now, goodsRowID);
                            strSqlSet.Add(new DictionaryEntry(cx, null));
                        }
                        else
                        {
                            // A component without a row gets a new one, with GoodsID set and
                            // ClassID, ComboID and [Money] at 0. StartTime, EndTime and CreateTime
                            // are all set to the current time, and both counts are set to Number
                            // times the total.
                            int num = int.Parse(dt.Rows[i]["Number"].ToString()) * totalcount;
                            string strInsert = "insert into hy_jc_xf_t(CardID,GoodsID,ClassID,ComboID,Msg,[Money],StartTime,EndTime,TotalCount,OverCount,CreateTime,ReCountCode) ";
                            strInsert = strInsert + " values(@CardID,{0},{1},{2},@Msg,{3},'{4}','{5}',{6},{7},'{8}',@ReCountCode)";
                            strInsert = string.Format(strInsert, dtGoods.Rows[0]["ID"], 0, 0, 0, DateTime.Now, DateTime.Now, num, num, DateTime.Now);
                            // These three parameters bind by position, in the same order as
                            // @CardID, @Msg and @ReCountCode appear in the insert. Msg takes the
                            // component goods' Name.
                            OleDbParameter[] insertParameters = {
                                    new OleDbParameter("@CardID", countModel.CardID ?? ""),
                                    new OleDbParameter("@Msg", dtGoods.Rows[0]["Name"].ToString()),
                                    new OleDbParameter("@ReCountCode", countModel.ReCountCode ?? "")};
                            strSqlSet.Add(new DictionaryEntry(strInsert, insertParameters));
                        }
                    }
                }
            }
            else
            {
                // For a goods or class item with no existing row, a new row is inserted with every
                // field taken from countModel. Only CreateTime is set to the current time.
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("insert into hy_jc_xf_t(");
                strSql2.Append("CardID,GoodsID,ClassID,ComboID,Msg,[Money],StartTime,EndTime,TotalCount,OverCount,CreateTime,ReCountCode)");
                strSql2.Append(" values(");
                strSql2.Append("@CardID,@GoodsID,@ClassID,@ComboID,@Msg,@Money,@StartTime,@EndTime,@TotalCount,@OverCount,@CreateTime,@ReCountCode)");
                OleDbParameter[] parameters2 = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@ComboID", OleDbType.Integer,4),
					new OleDbParameter("@Msg", OleDbType.VarChar,50),
					new OleDbParameter("@Money", OleDbType.Decimal),
                    new OleDbParameter("@StartTime", OleDbType.Date),
                    new OleDbParameter("@EndTime", OleDbType.Date),
					new OleDbParameter("@TotalCount", OleDbType.Integer,4),
					new OleDbParameter("@OverCount", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@ReCountCode", OleDbType.VarChar,50)
                };
                parameters2[0].Value = countModel.CardID;
                parameters2[1].Value = countModel.GoodsID;
                parameters2[2].Value = countModel.ClassID;
                parameters2[3].Value = countModel.ComboID;
                parameters2[4].Value = countModel.Msg;
                parameters2[5].Value = countModel.Money;
                parameters2[6].Value = countModel.StartTime;
                parameters2[7].Value = countModel.EndTime;
                parameters2[8].Value = countModel.TotalCount;
                parameters2[9].Value = countModel.OverCount;
                parameters2[10].Value = DateTime.Now;
                parameters2[11].Value = countModel.ReCountCode;
                strSqlSet.Add(new DictionaryEntry(strSql2, parameters2));
            }

            // The staff row is optional. Its OrderCode is what the two cancel methods later match
            // to delete it.
            if (staffmoneyInfo != null)
            {
                string strStaffOrder = "insert into cyvanortc_t([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ";
                strStaffOrder = strStaffOrder + " values({0},@StaffName,{1},@ClassName,{2},{3},@OrderCode,{4},@GoodsName,'{5}',{6},@Remark)";
                // Numeric fields and the timestamp are formatted into the text, while the five
                // text fields go in as positional parameters in the order they appear.
                strStaffOrder = string.Format(strStaffOrder, staffmoneyInfo.StaffID, staffmoneyInfo.ClassID, staffmoneyInfo.MoneyLimit, staffmoneyInfo.Money, staffmoneyInfo.GoodsID, DateTime.Now, staffmoneyInfo.ChangeType);
                OleDbParameter[] staffParameters = {
                        new OleDbParameter("@StaffName", staffmoneyInfo.StaffName ?? ""),
                        new OleDbParameter("@ClassName", staffmoneyInfo.ClassName ?? ""),
                        new OleDbParameter("@OrderCode", staffmoneyInfo.OrderCode ?? ""),
                        new OleDbParameter("@GoodsName", staffmoneyInfo.GoodsName ?? ""),
                        new OleDbParameter("@Remark", staffmoneyInfo.Remark ?? "")};
                strSqlSet.Add(new DictionaryEntry(strStaffOrder, staffParameters));
            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }        

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            // Deletes only the log row and reverses no balance or count, unlike the two cancel
            // methods. The helper's result is not returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_czjl_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
            parameters[0].Value = ID;
            DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(int ID)
        {
            // Returns every column of one record, including ReCode and GiveMoney, which the cancel
            // methods need.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode,GiveMoney from hy_czjl_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
            parameters[0].Value = ID;
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Lists the same columns as GetItem except ReCode.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,GiveMoney ");
            strSql.Append(" FROM hy_czjl_t ");
            // strWhere is appended as raw SQL and must not be null. A blank string lists every
            // record.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Sorts by ID descending, so records come back in reverse insertion order.
            strSql.Append(" Order By ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner joins keep only records whose CardID matches a member row whose LevelID
            // matches a hy_lx_t row. Records outside that match are left out of the report.
            strSql.Append("SELECT    hy_czjl_t.ID,hy_czjl_t.CardID, hy_czjl_t.MemName, hy_czjl_t.Type, hy_czjl_t.[Money],hy_gl_zl.CardmianID,hy_gl_zl.Mobile,hy_gl_zl.Name, ");
            strSql.Append("    hy_czjl_t.MoneyInfo, hy_czjl_t.CountInfo,hy_czjl_t.Remark, hy_czjl_t.CreateTime,hy_czjl_t.GiveMoney, hy_lx_t.LevelName");
            strSql.Append("    FROM      ((hy_gl_zl INNER JOIN");
            strSql.Append("    hy_lx_t ON hy_gl_zl.LevelID = hy_lx_t.ID)  INNER JOIN");
            strSql.Append("    hy_czjl_t ON hy_gl_zl.CardID = hy_czjl_t.CardID) ");
            // The condition is appended as raw SQL. Since hy_gl_zl and hy_czjl_t both have ID and
            // CardID columns, conditions on those columns must name the table.
            if (condition != "")
            {
                strSql.Append("    where  " + condition);
            }
            strSql.Append("    Order By hy_czjl_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        public DataSet GetRechargeHistoryByCardID(string cardID)
        {
            // Matches on CardID only and sets no ordering, so row order is left to the database.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT ID,MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,GiveMoney ");
            strSql.Append(" FROM hy_czjl_t WHERE");
            strSql.Append(" CardID = @CardID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)
			};
            // A null card number is searched as an empty string rather than passed as null.
            parameters[0].Value = cardID ?? "";
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }
    }
}
