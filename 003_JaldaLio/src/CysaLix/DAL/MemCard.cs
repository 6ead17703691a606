/*
 * Reads and writes member card rows in table hy_gl_zl, plus the rows tied to a member in the
 * order, recharge, point, transfer and reminder tables, through DbHelperOleDb using Access-style
 * SQL (#date# literals, iif, isnull, datediff). Reads return DataSets or scalars from Query,
 * GetSingle or ExecutePager, and DataRowToModel turns one hy_gl_zl row into a ModelMemCard. Writes
 * either run one statement through ExecuteSql or gather several into an ArrayList that is handed
 * over as one batch: plain SQL strings go to ExecuteSqlTran, and DictionaryEntry pairs of SQL and
 * OleDbParameter array go to ExecuteSqlTranPara. Statements that are built as text pass string
 * values through EscapeSql, while many query methods append caller-supplied WHERE fragments
 * unchanged. The class has no fields, so every method stands alone.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:MemCard
    /// </summary>
    public class MemCard
    {
        #region 会员卡实体业务
        /// <summary>
        ///检测会员卡号、手机号、卡面号是否已存在（1不存在，-1卡号已存在，-2手机号已存在，-3卡面号已存在）
        /// </summary>
        public int Exists(string cardID, string mobile, string cardmianID)
        {
            // The first clause tests cardID against all three identifying columns, so a value can
            // collide with a card number, a mobile number or a card-face number. For example,
            // Exists("1001", "13900000000", null) gives two triples of OR conditions, one for
            // "1001" and one for the mobile, and none for the card-face number.
            string sql = string.Format("select * from hy_gl_zl where  CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(cardID));
            // This test is against null, while the row checks below test against "". An empty
            // mobile therefore still adds a clause that matches rows whose columns are empty, but
            // the comparisons for it are skipped below.
            if (mobile != null)
            {
                string whereDieSql = string.Format("or CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(mobile));
                sql += whereDieSql;
            }
            if (cardmianID != null)
            {
                string whereDieSql = string.Format("or CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(cardmianID));
                sql += whereDieSql;
            }
            // The query may return several rows, and each row is checked against every input in
            // turn.
            DataSet set = DbHelperOleDb.Query(sql);
            if (set.Tables[0].Rows.Count > 0)
            {
                // The loop returns on the first match. Because the cardID checks come before the
                // mobile and card-face checks, a row that matches both cardID and mobile yields
                // -1, not -2.
                foreach (DataRow row in set.Tables[0].Rows)
                {
                    // DBNull.ToString() returns "", so a null column never equals a non-empty
                    // input. The comparison is the ordinary C# string equality.
                    if (row["CardID"].ToString() == cardID)
                    {
                        return -1;
                    }
                    if (row["Mobile"].ToString() == cardID)
                    {
                        return -1;
                    }
                    if (row["CardmianID"].ToString() == cardID)
                    {
                        return -1;
                    }
                    // An empty mobile skips this block. A row matched only by an empty Mobile
                    // column then fails every check and falls through, so the method can still
                    // return 1.
                    if (mobile != "")
                    {
                        if (row["CardID"].ToString() == mobile)
                        {
                            return -2;
                        }
                        if (row["Mobile"].ToString() == mobile)
                        {
                            return -2;
                        }
                        if (row["CardmianID"].ToString() == mobile)
                        {
                            return -2;
                        }
                    }
                    if (cardmianID != "")
                    {
                        if (row["CardID"].ToString() == cardmianID)
                        {
                            return -3;
                        }
                        if (row["Mobile"].ToString() == cardmianID)
                        {
                            return -3;
                        }
                        if (row["CardmianID"].ToString() == cardmianID)
                        {
                            return -3;
                        }
                    }
                }
                // This is reached when rows came back but none of them equals an input exactly
                // under C# comparison. In that case 1 means no conflict, the same as when no rows
                // are found.
                return 1;
            }
            return 1;
        }
        /// <summary>
        /// 检测此会员卡号是否已经存在
        /// </summary>
        /// <param name="cardID"></param>
        /// <returns></returns>
        public bool Exists(string cardID)
        {
            StringBuilder strSql = new StringBuilder();
            // This checks only the CardID column. A value already used as a mobile or card-face
            // number is not detected here, unlike the three-argument overload.
            strSql.AppendFormat("SELECT CardID FROM hy_gl_zl WHERE CardID = '{0}'", EscapeSql(cardID));
            // The boolean comes straight from DbHelperOleDb.Exists on this query.
            return DbHelperOleDb.Exists(strSql.ToString());
        }

        /// <summary>
        /// 检测会员手机号码除本会员外是否已经存在
        /// </summary>
        /// <param name="id">会员流水号ID</param>
        /// <param name="mobile">客户手机号码</param>
        /// <returns>1未存在,-1已存在</returns>
        public int Exists(int id, string mobile)
        {
            // Excluding the member's own ID lets an edit keep its current mobile number. For
            // example, id 5 with mobile 139… counts only other rows that hold 139….
            string strSql = "SELECT COUNT(1) FROM hy_gl_zl WHERE [Mobile] = '{0}' and [ID] <> {1}";
            strSql = String.Format(strSql, EscapeSql(mobile), id);
            object obj = DbHelperOleDb.GetSingle(strSql);
            // A null scalar and a count of "0" both count as free. Any other count, including 2 or
            // more duplicates, gives -1.
            if (obj == null || obj.ToString() == "0")
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 根据会员卡号获取到此会员卡流水号
        /// </summary>
        /// <param name="cardID"></param>
        /// <returns>未找到该卡号会员时为null</returns>
        public object GetID(string cardID)
        {
            StringBuilder strSql = new StringBuilder();
            // This is a parameterised lookup. The returned object is the raw ID value from
            // GetSingle, so callers must convert it themselves.
            strSql.Append("SELECT ID FROM hy_gl_zl WHERE CardID = @CardID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID",OleDbType.VarChar,50)
			};
            parameters[0].Value = cardID;

            return DbHelperOleDb.GetSingle(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据卡ID获取其密码
        /// </summary>
        public string GetMemberPwd(string cardID)
        {
            // The card number is put into the SQL text after EscapeSql doubles any single quotes.
            // An unknown card gives null, not an empty string.
            object obj = DbHelperOleDb.GetSingle("SELECT [Password] FROM hy_gl_zl WHERE CardID='" + EscapeSql(cardID) + "'");
            if (obj == null)
            {
                return null;
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelMemCard model)
        {
            // This inserts one member with 34 columns. Columns that are not listed, such as
            // MasterID and PastDay, take whatever the table supplies for omitted columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_gl_zl(");
            strSql.Append("CardID,[Password],[Name],[Mobile],Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,TotalCount,OverCount,State,Sex,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime,PayMoney,Remark,Email,CardmianID,Birthday,EnableBirthday,IDCard,v_zhiwen1,v_zhiwen2,v_zhiwen3,v_lx_name)");
            strSql.Append(" values (");
            strSql.Append("@CardID,@Password,@Name,@Mobile,@Photo,@LevelID,@Birthday_Month,@Birthday_Day,@BirthdayType,@IsPast,@PastTime,@Point,@Money,@TotalMoney,@TotalCount,@OverCount,@State,@Sex,@IsPointAuto,@RefererID,@RefererCard,@RefererName,@CreateTime,@PayMoney,@Remark,@Email,@CardmianID,@Birthday,@EnableBirthday,@IDCard,@v_zhiwen1,@v_zhiwen2,@v_zhiwen3,@v_lx_name)");
            // OLE DB binds these parameters by position, not by name. The array order must follow
            // the column list above, and each Value assignment below must use the same index.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID",OleDbType.VarChar,50),
					new OleDbParameter("@Password",OleDbType.VarChar,20),
					new OleDbParameter("@Name",OleDbType.VarChar,20),
					new OleDbParameter("@Mobile",OleDbType.VarChar,50),
					new OleDbParameter("@Photo",OleDbType.VarChar,0),
					new OleDbParameter("@LevelID",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Month",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Day",OleDbType.Integer,4),
					new OleDbParameter("@BirthdayType",OleDbType.Integer,4),
					new OleDbParameter("@IsPast",OleDbType.Integer,4),
					new OleDbParameter("@PastTime",OleDbType.Date),
					new OleDbParameter("@Point",OleDbType.Integer,4),
					new OleDbParameter("@Money",OleDbType.Decimal),
					new OleDbParameter("@TotalMoney",OleDbType.Decimal),
					new OleDbParameter("@TotalCount",OleDbType.Integer,4),
					new OleDbParameter("@OverCount",OleDbType.Integer,4),
					new OleDbParameter("@State",OleDbType.Integer,4),
					new OleDbParameter("@Sex",OleDbType.Integer,4),
					new OleDbParameter("@IsPointAuto",OleDbType.Integer,4),
					new OleDbParameter("@RefererID",OleDbType.Integer,4),
					new OleDbParameter("@RefererCard",OleDbType.VarChar,20),
					new OleDbParameter("@RefererName",OleDbType.VarChar,20),
					new OleDbParameter("@CreateTime",OleDbType.Date),
					new OleDbParameter("@PayMoney",OleDbType.Decimal),
					new OleDbParameter("@Remark",OleDbType.VarChar,1000),
					new OleDbParameter("@Emails",OleDbType.VarChar,50),
					new OleDbParameter("@CardmianID",OleDbType.VarChar,50),
					new OleDbParameter("@Birthday",OleDbType.Date),
					new OleDbParameter("@EnableBirthday",OleDbType.Integer,4),
					new OleDbParameter("@IDCard",OleDbType.VarChar,50),                    
                    new OleDbParameter("@v_zhiwen1",OleDbType.VarChar),
					new OleDbParameter("@v_zhiwen2",OleDbType.VarChar),
					new OleDbParameter("@v_zhiwen3",OleDbType.VarChar),
					new OleDbParameter("@v_lx_name",OleDbType.VarChar,50)};
            parameters[0].Value = model.CardID;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.Mobile;
            parameters[4].Value = model.Photo;
            parameters[5].Value = model.LevelID;
            parameters[6].Value = model.Birthday_Month;
            parameters[7].Value = model.Birthday_Day;
            parameters[8].Value = model.BirthdayType;
            parameters[9].Value = model.IsPast;
            parameters[10].Value = model.PastTime;
            parameters[11].Value = model.Point;
            parameters[12].Value = model.Money;
            parameters[13].Value = model.TotalMoney;
            parameters[14].Value = model.TotalCount;
            parameters[15].Value = model.OverCount;
            // State is an enum on the model and is stored as its integer value.
            parameters[16].Value = (int)model.State;
            parameters[17].Value = model.Sex;
            parameters[18].Value = model.IsPointAuto;
            parameters[19].Value = model.RefererID;
            parameters[20].Value = model.RefererCard;
            parameters[21].Value = model.RefererName;
            parameters[22].Value = model.CreateTime;
            parameters[23].Value = model.PayMoney;
            parameters[24].Value = model.Remark;
            parameters[25].Value = model.Email;
            parameters[26].Value = model.CardmianID;
            parameters[27].Value = model.Birthday;
            parameters[28].Value = model.EnableBirthday;
            parameters[29].Value = model.IDCard;            
            parameters[30].Value = model.v_zhiwen1;
            parameters[31].Value = model.v_zhiwen2;
            parameters[32].Value = model.v_zhiwen3;
            parameters[33].Value = model.v_lx_name;

            // Even a single statement goes through the list-based ExecuteSqlTranPara, which takes
            // DictionaryEntry items whose key is the SQL and whose value is the parameter array.
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry(strSql.ToString(), parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 批量添加会员
        /// </summary>
        /// <param name="cardList"></param>
        public bool Add(List<JaldaLio.CysaLix.Model.ModelMemCard> cardList, TransProcess transDele)
        {
            // The optional handler is attached to the static DbHelperOleDb.EventTransExecut event
            // with += before the batch runs, so it is subscribed when ExecuteSqlTran executes the
            // statements.
            if (transDele != null)
            {
                DbHelperOleDb.EventTransExecut += transDele;
            }

            ArrayList arraySQL = null;
            // For a null or empty cardList, arraySQL stays null, and that null is what reaches
            // ExecuteSqlTran.
            if (cardList != null && cardList.Count > 0)
            {
                arraySQL = new ArrayList();
                foreach (JaldaLio.CysaLix.Model.ModelMemCard model in cardList)
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into hy_gl_zl(");
                    // A bulk-created card gets only these 15 columns. Name, Mobile and the other
                    // personal fields are left to the table.
                    strSql.Append("CardID,[Password],LevelID,EnableBirthday,Birthday,Point,[Money],State,IsPointAuto,CreateTime,PayMoney,IsPast,PastTime,TotalMoney,OverCount)");
                    strSql.Append(" values (");
                    // The values are written as SQL text: strings are quoted and escaped, and
                    // dates are wrapped in # for Access. Birthday is forced to yyyy-MM-dd, while
                    // CreateTime and PastTime use DateTime's default ToString. Numbers and the
                    // State enum (cast to int) use their plain text. For example, LevelID 2 and
                    // Money 100 produce ",2," and ",100," in place.
                    strSql.Append("'" + EscapeSql(model.CardID) + "','" + EscapeSql(model.Password) + "'," + model.LevelID + ","
                                  + model.EnableBirthday + ",#" + model.Birthday.ToString("yyyy-MM-dd") + "#," + model.Point
                                  + "," + model.Money + "," + (int)model.State + "," + model.IsPointAuto + ",#" + model.CreateTime
                                  + "#," + model.PayMoney + "," + model.IsPast + ",#" + model.PastTime + "#," +
                                  model.TotalMoney + "," + model.OverCount + ")");
                    // The StringBuilder itself is added, not its string, so ExecuteSqlTran
                    // receives StringBuilder items.
                    arraySQL.Add(strSql);
                }
            }
            return DbHelperOleDb.ExecuteSqlTran(arraySQL);
        }

        /// <summary>
        /// 添加会员及其充值记录、积分记录和消费提醒规则
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelMemCard model,Hashtable customHash, List<ModelCardByCount> countList, List<ModelRechargeLog> recList, List<ModelPointLog> pointList, List<ModelRemindRule> listRemindRule)
        {
            // This is the full insert. Compared with Add(model), it adds MasterID and PastDay and
            // sizes IDCard at 100. It then queues the follow-up statements for recharge logs,
            // reminder rules and point logs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_gl_zl(");
            strSql.Append("CardID,[Password],[Name],[Mobile],Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,TotalCount,OverCount,State,Sex,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime,PayMoney,Remark,Email,CardmianID,Birthday,EnableBirthday,MasterID,PastDay,IDCard,v_zhiwen1,v_zhiwen2,v_zhiwen3,v_lx_name)");
            strSql.Append(" values (");
            strSql.Append("@CardID,@Password,@Name,@Mobile,@Photo,@LevelID,@Birthday_Month,@Birthday_Day,@BirthdayType,@IsPast,@PastTime,@Point,@Money,@TotalMoney,@TotalCount,@OverCount,@State,@Sex,@IsPointAuto,@RefererID,@RefererCard,@RefererName,@CreateTime,@PayMoney,@Remark,@Email,@CardmianID,@Birthday,@EnableBirthday,@MasterID,@PastDay,@IDCard,@v_zhiwen1,@v_zhiwen2,@v_zhiwen3,@v_lx_name)");
            // As in Add(model), the parameters are positional. MasterID and PastDay sit between
            // EnableBirthday and IDCard here, and the Value indexes below follow that order.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID",OleDbType.VarChar,50),
					new OleDbParameter("@Password",OleDbType.VarChar,20),
					new OleDbParameter("@Name",OleDbType.VarChar,20),
					new OleDbParameter("@Mobile",OleDbType.VarChar,50),
					new OleDbParameter("@Photo",OleDbType.VarChar,0),
					new OleDbParameter("@LevelID",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Month",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Day",OleDbType.Integer,4),
					new OleDbParameter("@BirthdayType",OleDbType.Integer,4),
					new OleDbParameter("@IsPast",OleDbType.Integer,4),
					new OleDbParameter("@PastTime",OleDbType.Date),
					new OleDbParameter("@Point",OleDbType.Integer,4),
					new OleDbParameter("@Money",OleDbType.Decimal),
					new OleDbParameter("@TotalMoney",OleDbType.Decimal),
					new OleDbParameter("@TotalCount",OleDbType.Integer,4),
					new OleDbParameter("@OverCount",OleDbType.Integer,4),
					new OleDbParameter("@State",OleDbType.Integer,4),
					new OleDbParameter("@Sex",OleDbType.Integer,4),
					new OleDbParameter("@IsPointAuto",OleDbType.Integer,4),
					new OleDbParameter("@RefererID",OleDbType.Integer,4),
					new OleDbParameter("@RefererCard",OleDbType.VarChar,20),
					new OleDbParameter("@RefererName",OleDbType.VarChar,20),
					new OleDbParameter("@CreateTime",OleDbType.Date),
					new OleDbParameter("@PayMoney",OleDbType.Decimal),
					new OleDbParameter("@Remark",OleDbType.VarChar,1000),
					new OleDbParameter("@Emails",OleDbType.VarChar,50),
					new OleDbParameter("@CardmianID",OleDbType.VarChar,50),
					new OleDbParameter("@Birthday",OleDbType.Date),
					new OleDbParameter("@EnableBirthday",OleDbType.Integer,4),
					new OleDbParameter("@MasterID",OleDbType.Integer,4),
					new OleDbParameter("@PastDay",OleDbType.Integer,4),
					new OleDbParameter("@IDCard",OleDbType.VarChar,100),
					new OleDbParameter("@v_zhiwen1",OleDbType.VarChar),
                    new OleDbParameter("@v_zhiwen2",OleDbType.VarChar),
					new OleDbParameter("@v_zhiwen3",OleDbType.VarChar),
                    new OleDbParameter("@v_lx_name",OleDbType.VarChar,50)};
            parameters[0].Value = model.CardID;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.Mobile;
            parameters[4].Value = model.Photo;
            parameters[5].Value = model.LevelID;
            parameters[6].Value = model.Birthday_Month;
            parameters[7].Value = model.Birthday_Day;
            parameters[8].Value = model.BirthdayType;
            parameters[9].Value = model.IsPast;
            parameters[10].Value = model.PastTime;
            parameters[11].Value = model.Point;
            parameters[12].Value = model.Money;
            parameters[13].Value = model.TotalMoney;
            parameters[14].Value = model.TotalCount;
            parameters[15].Value = model.OverCount;
            parameters[16].Value = (int)model.State;
            parameters[17].Value = model.Sex;
            parameters[18].Value = model.IsPointAuto;
            parameters[19].Value = model.RefererID;
            parameters[20].Value = model.RefererCard;
            parameters[21].Value = model.RefererName;
            parameters[22].Value = model.CreateTime;
            parameters[23].Value = model.PayMoney;
            parameters[24].Value = model.Remark;
            parameters[25].Value = model.Email;
            parameters[26].Value = model.CardmianID;
            parameters[27].Value = model.Birthday;
            parameters[28].Value = model.EnableBirthday;
            parameters[29].Value = model.MasterID;
            parameters[30].Value = model.PastDay;
            parameters[31].Value = model.IDCard;
            parameters[32].Value = model.v_zhiwen1;
            parameters[33].Value = model.v_zhiwen2;
            parameters[34].Value = model.v_zhiwen3;
            parameters[35].Value = model.v_lx_name;

            // The member insert is placed first on purpose. The recharge-log statements below look
            // up the new row's ID by CardID, so they must run after it within the same batch.
            ArrayList listSql = new ArrayList();
            listSql.Add(new DictionaryEntry(strSql.ToString(), parameters));

            ///充值记录的语句
            foreach (ModelRechargeLog rModel in recList)
            {
                // INSERT … SELECT takes MemID from the member row whose CardID matches. If no row
                // matches, nothing is inserted. The creation time is DateTime.Now written as text
                // when the statement is built, not when it runs.
                string sqlLogs = "insert into hy_czjl_t(MemID,CardID,MemName,[Type],[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime,ReCode) select " + 
                    "ID,'{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}','{8}','" + DateTime.Now + "','{9}' from hy_gl_zl where CardID='{0}'";

                // {0} is used twice: once for the stored CardID and once in the WHERE clause that
                // finds the member. {9}, the ReCode value, always receives "". Type is cast to its
                // integer value.
                sqlLogs = string.Format(sqlLogs, EscapeSql(model.CardID), EscapeSql(model.Name), (int)rModel.Type, rModel.Money, EscapeSql(rModel.MoneyInfo),
                                        EscapeSql(rModel.CountInfo), rModel.MasterID, EscapeSql(rModel.MasterName),
                                        EscapeSql(rModel.Remark), "");
                listSql.Add(new DictionaryEntry(sqlLogs, null));
            }

            //消费提醒规则加入sql
            foreach (ModelRemindRule rm in listRemindRule)
            {
                // Each reminder rule is inserted with parameters. MemID is filled with the
                // member's card number, model.CardID, not the numeric ID.
                StringBuilder strRm = new StringBuilder();
                strRm.Append("insert into hy_txgz_t(");
                strRm.Append("Title,Content,MemID,[Type],[Date],[Rule],[RuleSql],CreateTime,TypeID)");
                strRm.Append(" values (");
                strRm.Append("@Title,@Content,@MemID,@Type,@Date,@Rule,@RuleSql,@CreateTime,@TypeID)");
                OleDbParameter[] cParameters = {
					new OleDbParameter("@Title",OleDbType.VarChar,50),
					new OleDbParameter("@Content",OleDbType.VarChar,200),
                    new OleDbParameter("@MemID",OleDbType.VarChar,255),
					new OleDbParameter("@Type",OleDbType.TinyInt),
					new OleDbParameter("@Date",OleDbType.VarChar,50),
					new OleDbParameter("@Rule",OleDbType.VarChar),
					new OleDbParameter("@RuleSql",OleDbType.VarChar),
                    new OleDbParameter("@CreateTime",OleDbType.Date),
                    new OleDbParameter("@TypeID",OleDbType.Integer,4)};
                cParameters[0].Value = rm.Title;
                cParameters[1].Value = rm.Content;
                cParameters[2].Value = model.CardID;
                cParameters[3].Value = rm.Type;
                cParameters[4].Value = rm.Date;
                cParameters[5].Value = rm.Rule;
                cParameters[6].Value = rm.RuleSql;
                cParameters[7].Value = DateTime.Now;
                cParameters[8].Value = rm.TypeID;
                // The key is the StringBuilder, not a string, which differs from the member insert
                // entry above.
                listSql.Add(new DictionaryEntry(strRm, cParameters));
            }

            ///添加积分日志
            foreach (ModelPointLog pModel in pointList)
            {
                // Every point log is written as text with its own CardID. CreateTime is
                // DateTime.Now converted to text and put in quotes.
                string pTemp = "insert into hy_jfjl_t(CardID,MemName,Point,Type,Info,CreateTime,MasterID,MasterName,OrderCode,GiveCardID) values('{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}','{8}','{9}')";
                pTemp = string.Format(pTemp, EscapeSql(pModel.CardID), EscapeSql(pModel.MemName), pModel.Point, (int)pModel.Type, EscapeSql(pModel.Info), System.DateTime.Now, pModel.MasterID, EscapeSql(pModel.MasterName), EscapeSql(pModel.OrderCode), EscapeSql(pModel.GiveCardID));
                listSql.Add(new DictionaryEntry(pTemp, null));

                // Only RefererRegPoint entries also change a balance: they add pModel.Point to the
                // Point column of the card named in that log entry. The other log types are
                // recorded only.
                if (pModel.Type == PointLogType.RefererRegPoint)
                {
                    string rUp = "update hy_gl_zl set Point=Point+{0} where CardID='{1}'";
                    // For example, a RefererRegPoint entry of 50 for card 1001 gives
                    // "Point=Point+50 where CardID='1001'".
                    rUp = string.Format(rUp, pModel.Point, EscapeSql(pModel.CardID));
                    listSql.Add(new DictionaryEntry(rUp, null));
                }
            }

            // The whole list goes to ExecuteSqlTranPara in one call. The batch order is the member
            // insert, then recharge logs, then reminder rules, then point logs and balance
            // updates.
            return DbHelperOleDb.ExecuteSqlTranPara(listSql);     
        }
        
        /// <summary>
        /// 添加散客卡
        /// </summary>
        public void CreateTravelerCard()
        {
            // Passing "" for mobile and card-face number makes the query also match rows with
            // empty columns. Because the "" checks are skipped, -1 comes back only when some row
            // holds "0" in CardID, Mobile or CardmianID.
            if (Exists("0","","") == 1)
            {
                // The row with card number '0' is the one that GetList(string) and GetList(int,…)
                // filter out with CardID <> '0'.
                DbHelperOleDb.ExecuteSql("insert into hy_gl_zl(CardID,[Name]) values('0','散客消费')");
            }
        }
        #endregion

        #region 更新会员
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.ModelMemCard model, Hashtable customHash,List<ModelRemindRule> listRemindRule)
        {
            // The update is keyed by ID and rewrites every member field except CardID, Password,
            // TotalCount, OverCount, PayMoney and MasterID. Those columns keep their stored
            // values, and card number and password changes go through ChangeCard and UpdateMemPwd
            // instead.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_gl_zl set ");
            strSql.Append("[Name]=@Name,");
            strSql.Append("[Mobile]=@Mobile,");
            strSql.Append("Photo=@Photo,");
            strSql.Append("LevelID=@LevelID,");
            strSql.Append("Birthday_Month=@Birthday_Month,");
            strSql.Append("Birthday_Day=@Birthday_Day,");
            strSql.Append("BirthdayType=@BirthdayType,");
            strSql.Append("IsPast=@IsPast,");
            strSql.Append("PastTime=@PastTime,");
            strSql.Append("Point=@Point,");
            strSql.Append("[Money]=@Money,");
            strSql.Append("TotalMoney=@TotalMoney,");
            strSql.Append("State=@State,");
            strSql.Append("Sex=@Sex,");
            strSql.Append("IsPointAuto=@IsPointAuto,");
            strSql.Append("RefererID=@RefererID,");
            strSql.Append("RefererCard=@RefererCard,");
            strSql.Append("RefererName=@RefererName,");
            strSql.Append("Remark=@Remark,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("Email=@Email,");
            strSql.Append("CardmianID=@CardmianID,");
            strSql.Append("Birthday=@Birthday,");
            strSql.Append("EnableBirthday=@EnableBirthday,");
            strSql.Append("IDCard=@IDCard,");
            strSql.Append("PastDay=@PastDay,");
            strSql.Append("v_zhiwen1=@v_zhiwen1,");
            strSql.Append("v_zhiwen2=@v_zhiwen2,");
            strSql.Append("v_zhiwen3=@v_zhiwen3,");
            strSql.Append("v_lx_name=@v_lx_name");
            strSql.Append(" where ID=@ID ");
            // The positions must match the SET order above, and @ID must stay last because it
            // belongs to the WHERE clause.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Name",OleDbType.VarChar,20),
					new OleDbParameter("@Mobile",OleDbType.VarChar,50),
					new OleDbParameter("@Photo",OleDbType.VarChar,0),
					new OleDbParameter("@LevelID",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Month",OleDbType.Integer,4),
					new OleDbParameter("@Birthday_Day",OleDbType.Integer,4),
					new OleDbParameter("@BirthdayType",OleDbType.Integer,4),
					new OleDbParameter("@IsPast",OleDbType.Integer,4),
					new OleDbParameter("@PastTime",OleDbType.Date),
					new OleDbParameter("@Point",OleDbType.Integer,4),
					new OleDbParameter("@Money",OleDbType.Decimal),
					new OleDbParameter("@TotalMoney",OleDbType.Decimal),
					new OleDbParameter("@State",OleDbType.Integer,4),
					new OleDbParameter("@Sex",OleDbType.Integer,4),
					new OleDbParameter("@IsPointAuto",OleDbType.Integer,4),
					new OleDbParameter("@RefererID",OleDbType.Integer,4),
					new OleDbParameter("@RefererCard",OleDbType.VarChar,20),
					new OleDbParameter("@RefererName",OleDbType.VarChar,20),
					new OleDbParameter("@Remark",OleDbType.VarChar,1000),
					new OleDbParameter("@CreateTime",OleDbType.Date),
					new OleDbParameter("@Email",OleDbType.VarChar,50),
					new OleDbParameter("@CardmianID",OleDbType.VarChar,50),
					new OleDbParameter("@Birthday",OleDbType.Date),
					new OleDbParameter("@EnableBirthday",OleDbType.Integer,4),
					new OleDbParameter("@IDCard",OleDbType.VarChar,100),
					new OleDbParameter("@PastDay",OleDbType.Integer,4),
					new OleDbParameter("@v_zhiwen1",OleDbType.VarChar,0),
					new OleDbParameter("@v_zhiwen2",OleDbType.VarChar,0),
					new OleDbParameter("@v_zhiwen3",OleDbType.VarChar,0),
					new OleDbParameter("@v_lx_name",OleDbType.VarChar,50),
					new OleDbParameter("@ID",OleDbType.Integer,4)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.Mobile;
            parameters[2].Value = model.Photo;
            parameters[3].Value = model.LevelID;
            parameters[4].Value = model.Birthday_Month;
            parameters[5].Value = model.Birthday_Day;
            parameters[6].Value = model.BirthdayType;
            parameters[7].Value = model.IsPast;
            parameters[8].Value = model.PastTime;
            parameters[9].Value = model.Point;
            parameters[10].Value = model.Money;
            parameters[11].Value = model.TotalMoney;
            // Unlike the inserts, State is assigned here as the enum value without an int cast.
            parameters[12].Value = model.State;
            parameters[13].Value = model.Sex;
            parameters[14].Value = model.IsPointAuto;
            parameters[15].Value = model.RefererID;
            parameters[16].Value = model.RefererCard;
            parameters[17].Value = model.RefererName;
            parameters[18].Value = model.Remark;
            parameters[19].Value = model.CreateTime;
            parameters[20].Value = model.Email;
            parameters[21].Value = model.CardmianID;
            parameters[22].Value = model.Birthday;
            parameters[23].Value = model.EnableBirthday;
            parameters[24].Value = model.IDCard;
            parameters[25].Value = model.PastDay;
            parameters[26].Value = model.v_zhiwen1;
            parameters[27].Value = model.v_zhiwen2;
            parameters[28].Value = model.v_zhiwen3;
            parameters[29].Value = model.v_lx_name;
            parameters[30].Value = model.ID;

            ArrayList listSql = new ArrayList();
            listSql.Add(new DictionaryEntry(strSql.ToString(), parameters));

            // listRemindRule is looped over without a null check, so callers pass an empty list
            // when there are no rules.
            foreach (ModelRemindRule rm in listRemindRule)
            {
                // An ID of 0 marks a rule that has never been saved, so it is inserted. Any other
                // ID updates that existing rule row.
                if (rm.ID == 0)
                {
                    StringBuilder strRm = new StringBuilder();
                    strRm.Append("insert into hy_txgz_t(");
                    strRm.Append("Title,Content,MemID,[Type],[Date],[Rule],[RuleSql],CreateTime,TypeID)");
                    strRm.Append(" values (");
                    strRm.Append("@Title,@Content,@MemID,@Type,@Date,@Rule,@RuleSql,@CreateTime,@TypeID)");
                    OleDbParameter[] cParameters = {
					new OleDbParameter("@Title",OleDbType.VarChar,50),
					new OleDbParameter("@Content",OleDbType.VarChar,200),
                    new OleDbParameter("@MemID",OleDbType.VarChar,255),
					new OleDbParameter("@Type",OleDbType.TinyInt),
					new OleDbParameter("@Date",OleDbType.VarChar,50),
					new OleDbParameter("@Rule",OleDbType.VarChar),
					new OleDbParameter("@RuleSql",OleDbType.VarChar),
                    new OleDbParameter("@CreateTime",OleDbType.Date),
                    new OleDbParameter("@TypeID",OleDbType.Integer,4)};
                    cParameters[0].Value = rm.Title;
                    cParameters[1].Value = rm.Content;
                    cParameters[2].Value = model.CardID;
                    cParameters[3].Value = rm.Type;
                    cParameters[4].Value = rm.Date;
                    cParameters[5].Value = rm.Rule;
                    cParameters[6].Value = rm.RuleSql;
                    cParameters[7].Value = DateTime.Now;
                    cParameters[8].Value = rm.TypeID;
                    listSql.Add(new DictionaryEntry(strRm, cParameters)); 
                }
                else
                {
                    // The update leaves CreateTime out, so an edited rule keeps its original
                    // creation time. MemID is rewritten with the current card number.
                    StringBuilder strRm = new StringBuilder();
                    strRm.Append("update hy_txgz_t set ");
                    strRm.Append("Title=@Title,");
                    strRm.Append("Content=@Content,");
                    strRm.Append("MemID=@MemID,");
                    strRm.Append("[Type]=@Type,");
                    strRm.Append("[Date]=@Date,");
                    strRm.Append("[Rule]=@Rule,");
                    strRm.Append("RuleSql=@RuleSql,");
                    strRm.Append("TypeID=@TypeID");
                    strRm.Append(" where ID=@ID ");
                    // Compared with the insert parameters, @CreateTime is dropped and @ID is added
                    // last to match the WHERE clause, which keeps the positional binding aligned.
                    OleDbParameter[] cParameters = {
					new OleDbParameter("@Title",OleDbType.VarChar,50),
					new OleDbParameter("@Content",OleDbType.VarChar,200),
        			new OleDbParameter("@MemID",OleDbType.VarChar,255),
					new OleDbParameter("@Type",OleDbType.TinyInt),
					new OleDbParameter("@Date",OleDbType.VarChar,50),
					new OleDbParameter("@Rule",OleDbType.VarChar),
					new OleDbParameter("@RuleSql",OleDbType.VarChar),
                    new OleDbParameter("@TypeID",OleDbType.Integer,4),
                    new OleDbParameter("@ID",OleDbType.Integer,4)};
                    cParameters[0].Value = rm.Title;
                    cParameters[1].Value = rm.Content;
                    cParameters[2].Value = model.CardID;
                    cParameters[3].Value = rm.Type;
                    cParameters[4].Value = rm.Date;
                    cParameters[5].Value = rm.Rule;
                    cParameters[6].Value = rm.RuleSql;
                    cParameters[7].Value = rm.TypeID;
                    cParameters[8].Value = rm.ID;
                    listSql.Add(new DictionaryEntry(strRm, cParameters)); 
                }
            }

            // The member update and all rule inserts and updates are submitted together as one
            // list.
            return DbHelperOleDb.ExecuteSqlTranPara(listSql);      
        }
        #endregion

        #region 删除会员
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string cardID)
        {
            // Related tables are keyed in two ways. Orders and transfers use the numeric member
            // ID, while recharge logs and the hy_jc_xf_t and hy_lpdh_t rows use the card number.
            // That is why both arguments are needed, and they must describe the same member.
            string sql1 = "DELETE FROM hy_gl_zl WHERE ID=" + ID;
            // This must run before sql3. It finds order lines through the hy_dd_t rows that sql3
            // deletes, so reversing the two would leave the order lines behind.
            string sql2 = "DELETE FROM hy_dd_sp_t WHERE OrderCode IN(SELECT OrderCode FROM hy_dd_t WHERE MemID=" + ID + ")";
            string sql3 = "DELETE FROM hy_dd_t WHERE MemID=" + ID;
            string sql4 = "DELETE FROM hy_czjl_t WHERE CardID='" + EscapeSql(cardID) + "'";
            // Transfer rows are removed whether the member appears on the MemID side or the
            // GaveMemID side.
            string sql5 = "DELETE FROM hy_zzjl_t WHERE MemID=" + ID + " or GaveMemID=" + ID;
            string sql6 = "DELETE FROM hy_jc_xf_t WHERE CardID='" + EscapeSql(cardID) + "'";
            string sql8 = "DELETE FROM hy_lpdh_t WHERE MemCardID='" + EscapeSql(cardID) + "'";

            ArrayList list = new ArrayList();
            list.Add(sql1);
            list.Add(sql2);
            list.Add(sql3);
            list.Add(sql4);
            list.Add(sql5);
            list.Add(sql6);
            list.Add(sql8);

            return DbHelperOleDb.ExecuteSqlTran(list);    //批量处理会员删除，删除所有相关表数据
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool Delete(string deleteLog, string cardLog)
        {
            // deleteLog is a ready-made comma-separated list of numeric IDs such as "3,7", in the
            // same form that GetMemIDBySearchInfo returns. It is inserted without any processing.
            string sql1 = "DELETE FROM hy_gl_zl WHERE ID IN (" + deleteLog + ")";
            string sql2 = "DELETE FROM hy_dd_sp_t WHERE OrderCode IN (SELECT OrderCode FROM hy_dd_t WHERE MemID IN (" + deleteLog + "))";
            string sql3 = "DELETE FROM hy_dd_t WHERE MemID IN (" + deleteLog + ")";
            // cardLog is inserted as-is, so its values must already be quoted SQL literals, for
            // example "'1001','1002'". An empty list would leave "IN ()".
            string sql4 = "DELETE FROM hy_czjl_t WHERE CardID IN (" + cardLog + ")";
            string sql5 = "DELETE FROM hy_zzjl_t WHERE MemID IN (" + deleteLog + ") OR GaveMemID IN (" + deleteLog + ")";
            string sql6 = "DELETE FROM hy_jc_xf_t WHERE CardID IN (" + cardLog + ")";
            string sql8 = "DELETE FROM hy_lpdh_t WHERE MemCardID IN (" + cardLog + ")";

            ArrayList list = new ArrayList();
            list.Add(sql1);
            list.Add(sql2);
            list.Add(sql3);
            list.Add(sql4);
            list.Add(sql5);
            list.Add(sql6);
            list.Add(sql8);

            // The order matches Delete(int, string): order lines are removed before the orders
            // they are looked up through.
            return DbHelperOleDb.ExecuteSqlTran(list);   //批量删除会员
        }
        #endregion

        #region 积分清零功能
        /// <summary>
        /// Each card gets its own UPDATE statement, and all of them are submitted in one
        /// ExecuteSqlTran call. An empty listCard produces an empty list.
        /// </summary>
        public bool UpdateZero(List<string> listCard)
        {
            ArrayList list = new ArrayList();
            foreach (string cardId in listCard)
            {
                string sql = @" update hy_gl_zl set  Point=0  where CardID='" + EscapeSql(cardId) + "'";
                list.Add(sql);
            }
            return DbHelperOleDb.ExecuteSqlTran(list);
        }
        #endregion

        #region 更新会员状态等业务
        /// <summary>
        /// 批量积分清零
        /// </summary>
        /// <param name="deleteLog"></param>
        public void UpdateZeroAll(string deleteLog)
        {
            // deleteLog is a comma-separated ID list such as "3,7", concatenated directly into the
            // IN clause.
            string sql = @" update hy_gl_zl set  Point=0  where ID in(" + deleteLog + ")";
            DbHelperOleDb.ExecuteSql(sql);
        }

        /// <summary>
        /// 积分全部清零
        /// </summary>
        public void UpdateZeroAll()
        {
            // There is no WHERE clause, so every row is reset, including the walk-in card '0'.
            string sql = @" update hy_gl_zl set  Point=0";
            DbHelperOleDb.ExecuteSql(sql);
        }


        /// <summary>
        /// 修改会员状态值
        /// </summary>
        public void UpdateState(int ID, int state)
        {
            // This writes the integer state directly. No check is made that the value is a defined
            // CardState.
            string strSql = "update hy_gl_zl set State=" + state + " where ID=" + ID;
            DbHelperOleDb.ExecuteSql(strSql);
        }

        /// <summary>
        /// 修改会员金额
        /// </summary>
        /// <param name="money"></param>
        public void UpdateMemMoney(int id,decimal money)
        {
            // This sets an absolute balance and replaces whatever Money held. Relative changes go
            // through MemMoneyChnage instead.
            string sql = "update hy_gl_zl set [Money]=" + money + " where ID=" + id + "";
            DbHelperOleDb.ExecuteSql(sql);
        }

        /// <summary>
        /// 积分变更
        /// </summary>
        /// <param name="model">会员卡实体</param>
        /// <param name="type">变动类型（0正向，其他逆向）</param>
        /// <param name="point">积分点数</param>
        public bool PointChange(JaldaLio.CysaLix.Model.ModelMemCard model, int type, decimal point)
        {
            ArrayList list = new ArrayList();
            string strSql = string.Empty;
            // Only 0 adds. Every other type value, including negative ones, subtracts. For
            // example, type 0 with point 12 gives "Point=Point+12", and type 1 with the same point
            // gives "Point=Point-12".
            switch (type)
            {
                case 0: //正常累积
                    // The decimal is written with its default text form, so a value such as 12.5
                    // reaches the SQL as 12.5.
                    strSql = " update hy_gl_zl set Point=Point+" + point + " where CardID='" + EscapeSql(model.CardID) + "'"; break;
                default:  //逆向
                    strSql = " update hy_gl_zl set Point=Point-" + point + " where CardID='" + EscapeSql(model.CardID) + "'";
                    break;
            }
            // The single statement is wrapped as a DictionaryEntry with null parameters, so it
            // goes through the list-based ExecuteSqlTranPara.
            list.Add(new DictionaryEntry(strSql, null));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }
        #endregion

        #region 会员常规逻辑
        /// <summary>
        /// 会员储值金额变动
        /// </summary>
        /// <param name="model">会员实体</param>
        /// <param name="money">扣减的金额，为正时储值减少，为负时储值增加。</param>
        /// <returns></returns>
        public bool MemMoneyChnage(JaldaLio.CysaLix.Model.ModelMemCard model, decimal money)
        {
            ArrayList list = new ArrayList();
            // The subtraction happens inside the database against the current stored value, not
            // against model.Money. Only model.ID is read from the model.
            string sql = "update hy_gl_zl set [Money]=[Money]-" + money + " where ID=" + model.ID + "";
            list.Add(new DictionaryEntry(sql, null));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 改变会员等级
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="levelID"></param>
        public void UpdateLevel(int ID, int levelID)
        {
            // This sets the level id directly. No check is made that a matching hy_lx_t row
            // exists.
            string strSql = "update hy_gl_zl set LevelID=" + levelID + " where ID=" + ID;
            DbHelperOleDb.ExecuteSql(strSql);
        }

        /// <summary>
        /// 改变会员密码
        /// </summary>
        /// <param name="id">会员卡ID</param>
        /// <param name="newPwd">修改后的密码</param>
        /// <returns>受影响的行数</returns>
        public int UpdateMemPwd(int id, string newPwd)
        {
            // The return value is the affected-row count from ExecuteSql, so 0 means no member has
            // that ID.
            string sql = "update hy_gl_zl set [Password]='" + EscapeSql(newPwd) + "' where [ID]=" + id + "";
            return DbHelperOleDb.ExecuteSql(sql);
        }

        #region 会员卡换卡

        /// <summary>
        /// 换卡
        /// </summary>
        /// <param name="memInfo">原卡信息</param>
        /// <param name="newCardID">新卡卡号</param>
        /// <param name="newPwd">新卡密码</param>
        /// <returns></returns>
        public bool ChangeCard(JaldaLio.CysaLix.Model.ModelMemCard memInfo, string newCardID, string newPwd)
        {
            ArrayList list = new ArrayList();

            // The member row itself is found by its numeric ID. It receives the new card number
            // and password in the same statement.
            string sql = "UPDATE hy_gl_zl SET CardID='" + EscapeSql(newCardID) + "',[Password]='" + EscapeSql(newPwd) + "' WHERE ID=" + memInfo.ID + "";
            // The remaining statements rewrite the old card number wherever it is stored as text,
            // so the member's history follows the new card. Tables linked only by numeric ID need
            // no change.
            list.Add(sql);

            // Other members that name the old card as their referrer are repointed to the new card
            // number.
            string sql1 = "UPDATE hy_gl_zl SET RefererCard='" + EscapeSql(newCardID) + "' WHERE RefererCard='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql1);

            string sql2 = "UPDATE hy_czjl_t SET CardID='" + EscapeSql(newCardID) + "' WHERE CardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql2);

            string sql3 = "UPDATE hy_dd_t SET CardID='" + EscapeSql(newCardID) + "' WHERE CardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql3);

            string sql4 = "UPDATE hy_jc_xf_t SET CardID='" + EscapeSql(newCardID) + "' WHERE CardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql4);

            string sql5 = "UPDATE hy_lpdh_t SET MemCardID='" + EscapeSql(newCardID) + "' WHERE MemCardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql5);

            string sql6 = "UPDATE hy_zzjl_t SET CardID='" + EscapeSql(newCardID) + "' WHERE CardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql6);

            // Transfer records store the card number on both sides, so CardID and GaveCardID are
            // each rewritten.
            string sql7 = "UPDATE hy_zzjl_t SET GaveCardID='" + EscapeSql(newCardID) + "' WHERE GaveCardID='" + EscapeSql(memInfo.CardID) + "'";
            list.Add(sql7);
                
            // No check is made here that newCardID is free. Callers are expected to use Exists
            // before calling.
            return DbHelperOleDb.ExecuteSqlTran(list);
        }
        #endregion
        #endregion

        #region 查询会员
        /// <summary>
        /// 获得指定日期过生日的会员数据
        /// </summary>
        public DataSet GetListWhereDate(DateTime dateTime)
        {
            // Only rows with EnableBirthday = 0 are selected, and Birthday is matched on month and
            // day only. For example, a date in month 3 on day 5 gives month(Birthday)='3' and
            // day(Birthday)='5'.
            string Filter = "( EnableBirthday=0 and month(Birthday)='" + dateTime.Date.Month.ToString() + "' and day(Birthday)='" + dateTime.Date.Day.ToString() + "')";
            // GetList(string) adds its own CardID <> '0' condition, so the walk-in card never
            // appears in the result.
            return GetList(Filter);
        }

        /// <summary>
        /// 获得未消费会员
        /// </summary>
        public DataSet GetNoConsumerMember(int type)
        {
            string strWhere = string.Empty;
            // Types 1 to 5 select members whose LastTime is more than 6, 30, 90, 180 or 360 days
            // in the past. Rows whose LastTime is null give a null datediff and are not selected.
            switch (type)
            {
                case 1: strWhere = "  datediff('d',LastTime,now())>6"; break;
                case 2: strWhere = "  datediff('d',LastTime,now())>30"; break;
                case 3: strWhere = "  datediff('d',LastTime,now())>90"; break;
                case 4: strWhere = "  datediff('d',LastTime,now())>180"; break;
                case 5: strWhere = "  datediff('d',LastTime,now())>360"; break; 
            }
            // Any other type leaves strWhere empty, and GetList(string) then returns every member
            // except card '0'.
            return GetList(strWhere);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM hy_gl_zl");
            // Unlike GetList(string), this does not exclude the walk-in card '0'.
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 会员参考人查询
        /// </summary>
        public DataSet GetRefererLists(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // For each member, the subquery sums the points logged for that card with Type 11.
            // When there are no such logs the sum is null, and iif(isnull(…)) turns it into 0.
            strSql.Append("select hy_gl_zl.ID,hy_gl_zl.CardID,hy_gl_zl.Name,hy_gl_zl.Mobile,hy_gl_zl.Point,(SELECT iif(isnull(sum(hy_jfjl_t.Point)),0,sum(hy_jfjl_t.Point)) from hy_jfjl_t where hy_jfjl_t.CardID=hy_gl_zl.CardID AND Type=11) as GetPoint ");
            strSql.Append(" FROM hy_gl_zl ");
            // strWhere must not be null, because Trim is called on it. An empty or blank string
            // returns every member.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds the same GetPoint column as GetRefererLists but pages the result through
        /// ExecutePager, ordered by ID ascending.
        /// </summary>
        public DataSet GetListss(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            string sqlWhere = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string wherek = strWhere[i];
                    // The fragments are joined with " and ", so each one must be a complete
                    // condition. For example, ["LevelID=2", "Point>100"] becomes "LevelID=2 and
                    // Point>100".
                    sqlWhere = sqlWhere + (sqlWhere == "" ? "" : " and ") + wherek;
                }
            }

            string strWhereStr = "SELECT hy_gl_zl.ID,hy_gl_zl.CardID,hy_gl_zl.Name,hy_gl_zl.Mobile,hy_gl_zl.Point,hy_gl_zl.CardmianID,(SELECT iif(isnull(sum(hy_jfjl_t.Point)),0,sum(hy_jfjl_t.Point)) from hy_jfjl_t where hy_jfjl_t.CardID=hy_gl_zl.CardID AND Type=11) as GetPoint FROM hy_gl_zl";

            string sqlWheres = sqlWhere == "" ? "" : " where " + sqlWhere;
            int topCount = -1;
            // The column list must name the columns of the inner SELECT, including the computed
            // GetPoint. topCount and resCount are passed by reference to ExecutePager.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "ID,CardID,[Name],Mobile,Point,CardmianID,GetPoint", strWhereStr, sqlWheres, "ID asc", ref topCount, ref resCount);
        }

        /// <summary>
        /// 获取短信群发时使用的会员列表
        /// </summary>
        public DataSet GetSMSList(string strWhere)
        {
            string sqlstr = "SELECT * FROM hy_gl_zl ";

            // A null or empty strWhere returns every row, including card '0'.
            if (strWhere != "" && strWhere != null)
            {
                sqlstr = sqlstr + " WHERE " + strWhere;
            }

            return DbHelperOleDb.Query(sqlstr);
        }

        /// <summary>
        /// 根据参数获取会员ID
        /// </summary>
        public string GetMemIDBySearchInfo(string SearchInfo)
        {
            // The search text is escaped once and reused in all four conditions.
            string searchText = EscapeSql(SearchInfo);
            // CardID, Mobile and CardmianID must match exactly, while Name only has to contain the
            // text, so a short text can match many members.
            DataTable cdt = DbHelperOleDb.Query("select ID from hy_gl_zl where CardID='" + searchText + "' or [Name] like '%" + searchText + "%' or Mobile='" + searchText + "' or CardmianID='" + searchText + "'").Tables[0];
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in cdt.Rows)
            {
                sb.Append(dr["ID"] + ",");
            }
            // The IDs are joined by commas, so 3 and 7 give "3,7", and no match gives "". This is
            // the format that UpdateZeroAll(string) and the deleteLog argument of Delete(string,
            // string) expect.
            return sb.ToString().Trim(',');
        }

        /// <summary>
        /// 根据会员等级获取会员ID
        /// </summary>
        public string GetMemIDByLevelID(int levelID)
        {
            // The same comma-joined ID format is produced here for every member of one level.
            DataTable cdt = DbHelperOleDb.Query("SELECT ID FROM hy_gl_zl WHERE LevelID=" + levelID).Tables[0];
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in cdt.Rows)
            {
                sb.Append(dr["ID"] + ",");
            }
            return sb.ToString().Trim(',');
        }


        /// <summary>
        /// 获得表格报表数据列表
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT hy_lx_t.LevelName, hy_gl_zl.*");
            // With an inner join, members whose LevelID has no hy_lx_t row are left out of the
            // report.
            strSql.Append(" FROM (hy_lx_t INNER JOIN");
            strSql.Append(" hy_gl_zl ON hy_lx_t.ID = hy_gl_zl.LevelID)");
            if (!string.IsNullOrEmpty(condition))
            {
                strSql.Append(" WHERE " + condition);
            }
            // The newest members, those with the highest ID, come first.
            strSql.Append(" ORDER BY hy_gl_zl.ID DESC");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据会员流水号获得会员数据
        /// </summary>
        public DataSet GetItem(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            // This list does not include TotalCount, PayMoney or LastTime. GetItemAll(int) returns
            // every column.
            strSql.Append("select ID,CardID,[Password],[Name],Sex,Mobile,Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,OverCount,State,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime,Email,Remark,CardmianID,EnableBirthday,Birthday,MasterID,PastDay,IDCard,v_zhiwen1,v_zhiwen2,v_zhiwen3,v_lx_name from hy_gl_zl ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID",OleDbType.Integer,4)};
            parameters[0].Value = ID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据会员流水号获得会员全部数据
        /// </summary>
        public DataSet GetItemAll(int ID)
        {
            // SELECT * returns every column, including those that DataRowToModel reads and
            // GetItem(int) does not select.
            return DbHelperOleDb.Query("select * from hy_gl_zl where ID = " + ID.ToString());
        }

        /// <summary>
        /// 指纹验证使用
        /// </summary>
        /// <param name="cardIDOrMobile"></param>
        /// <returns></returns>
        public DataSet GetItemAll(string cardIDOrMobile)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM hy_gl_zl ");
            // A single value is compared against card number, mobile and card-face number. If
            // those values are shared between members, more than one row can come back.
            strSql.Append(" WHERE [CardID]=@CardIDOrMobile or [Mobile]=@CardIDOrMobile or [CardmianID]=@CardIDOrMobile");
            OleDbParameter[] parameters = { new OleDbParameter("@CardIDOrMobile", OleDbType.VarChar, 50) };
            parameters[0].Value = cardIDOrMobile;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据卡号/手机号/卡面号获得会员数据
        /// </summary>
        public DataSet GetItem(string cardIDOrMobile)
        {
            StringBuilder strSql = new StringBuilder();
            // This matches the same three columns as GetItemAll(string), but with a fixed column
            // list that leaves out MasterID, PastDay, TotalCount, PayMoney and LastTime.
            strSql.Append("SELECT ID,CardID,[Password],[Name],Sex,Mobile,Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,OverCount,State,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime ,Email,CardmianID,Remark,EnableBirthday,Birthday,IDCard,v_zhiwen1,v_zhiwen2,v_zhiwen3,v_lx_name from hy_gl_zl ");
            strSql.Append(" WHERE [CardID]=@CardIDOrMobile OR [Mobile]=@CardIDOrMobile OR [CardmianID]=@CardIDOrMobile");
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardIDOrMobile",OleDbType.VarChar,50)};
            parameters[0].Value = cardIDOrMobile;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 会员登录专用
        /// </summary>
        public DataSet NewGetItem(string cardID)
        {
            StringBuilder strSql = new StringBuilder();
            // This matches on CardID only, so a mobile or card-face number finds nothing. Sex is
            // not in the column list.
            strSql.Append("SELECT ID,CardID,[Password],[Name],Mobile,Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,OverCount,State,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime ,Email,CardmianID,Remark,EnableBirthday,Birthday,IDCard,v_zhiwen1,v_zhiwen2,v_zhiwen3,v_lx_name from hy_gl_zl ");
            strSql.Append(" WHERE [CardID]=@cardID");
            OleDbParameter[] parameters = {new OleDbParameter("@cardID",OleDbType.VarChar,50)};
            parameters[0].Value = cardID;
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过查询条件查找会员，不区分大小写
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * ");
            // The walk-in card '0' is always excluded, and the caller's condition is ANDed after
            // it.
            strSql.Append(" FROM hy_gl_zl WHERE CardID <> '0'");
            // strWhere must not be null, because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" AND " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询过期会员
        /// </summary>
        /// <returns></returns>
        public DataSet GetDeadlineMember()
        {
            DateTime now = DateTime.Now;
            // The comparison is against today's date at midnight, so a PastTime of today with any
            // time of day after midnight is not selected here.
            string yNow = now.ToString("yyyy-MM-dd");
            // Only members with isPast = 1 are considered. UpdatePastMemState uses a strict <
            // against a full timestamp instead.
            string strWhere = "  isPast=1 and PastTime<=#" + yNow + "#";
            return GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // number is placed directly after TOP, and the walk-in card is excluded.
            strSql.Append("SELECT TOP " + number + " ID,CardID,[Name],LevelID,Point,[Money],TotalMoney from hy_gl_zl where CardID <> '0'");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" AND " + strWhere + " ");
            }
            // sort is inserted verbatim as the ORDER BY column, and isAsc only chooses the
            // direction.
            strSql.Append("ORDER BY " + sort + (isAsc ? " ASC " : " DESC "));
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 会员积分查询
        /// </summary>
        public DataSet GetList(string cardId, string memName, string mobile)
        {
            StringBuilder strSql = new StringBuilder();
            // An empty or null argument becomes '%%', which matches every non-null value in that
            // column. Because the three conditions are ORed, one empty argument returns almost
            // every member.
            strSql.Append("SELECT ID,CardID,[Name],LevelID,Point,[Money],TotalMoney from hy_gl_zl where CardID like '%" + EscapeSql(cardId) + "%' or [Name] like '%" + EscapeSql(memName) + "%' or Mobile like '%" + EscapeSql(mobile) + "%'");
           
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 自定义查询条件连接的会员列表分页显示
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            string sqlWhere = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string wherek = strWhere[i];
                    // The fragments are joined with " and ", the same way as in GetListss.
                    sqlWhere = sqlWhere + (sqlWhere == "" ? "" : " and ") + wherek;
                }
            }
            string strWhereStr = "select * from hy_gl_zl";
            string sqlWheres = sqlWhere == "" ? "" : " where " + sqlWhere;
            int topCount = -1;
            // All columns are returned, ordered by ID descending, so the newest members come
            // first.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", strWhereStr, sqlWheres, "ID desc", ref topCount, ref resCount);
        }

      

        /// <summary>
        /// 查询推荐用户
        /// </summary>
        public DataSet GetMemRecommendList(string sql)
        {
            StringBuilder strSql = new StringBuilder();
            // sql must be a non-empty condition. Without one, the text ends in a bare "where ".
            strSql.Append("select * from hy_gl_zl where " + sql + "");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询会员消费金额总和
        /// </summary>
        /// <returns></returns>
        public DataSet GetMemTotalMoney(int MemID)
        {
            // This sums DisCountMoney over the member's orders with paytype 1. With no such
            // orders, SUM yields a null value in the single result row.
            return DbHelperOleDb.Query("select Sum(DisCountMoney) as sumTotalMoney from hy_dd_t where paytype=1 and memid=" + MemID);
        }

        /// <summary>
        /// 读取某条会员卡记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetMemCardInfo(string cardID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM hy_gl_zl ");
            // Unlike GetItem(string), this also matches an exact Name, so a lookup by name can
            // return several rows.
            strSql.Append(" WHERE [CardID]=@CardIDOrMobile or [Name]=@CardIDOrMobile or [Mobile]=@CardIDOrMobile or [CardmianID]=@CardIDOrMobile");
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardIDOrMobile", OleDbType.VarChar,50)};
            parameters[0].Value = cardID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取會員列表用於通訊錄
        /// </summary>
        /// <returns></returns>
        public DataSet GetMobileList()
        {
            // Only null mobiles are filtered out, so rows with an empty Mobile string are still
            // returned.
            string sql = "select [CardID],[Mobile],[Point],[Money] from hy_gl_zl where [Mobile] is not null";
            return DbHelperOleDb.Query(sql);
        }

        public DataSet GetRefererList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // All member columns are returned plus the same Type 11 point total as GetPoint,
            // defaulting to 0 when no logs exist.
            strSql.Append("select hy_gl_zl.*,(SELECT iif(isnull(sum(hy_jfjl_t.Point)),0,sum(hy_jfjl_t.Point)) from hy_jfjl_t where hy_jfjl_t.CardID=hy_gl_zl.CardID AND Type=11) as GetPoint ");
            strSql.Append(" FROM hy_gl_zl ");
            // strWhere must not be null. A blank string returns every row, including card '0'.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());  
        }

        #endregion

        #region 特殊用法
        public int getPointByCardID(string cardid)
        {
            // The sum is wrapped in iif(isnull(…)) so that a card with no Type 11 logs yields 0
            // instead of null.
            object o = DbHelperOleDb.GetSingle("SELECT iif(isnull(sum(hy_jfjl_t.Point)),0,sum(hy_jfjl_t.Point)) from hy_jfjl_t where hy_jfjl_t.CardID='" + EscapeSql(cardid) + "' AND Type=11 ");
            if (o != null)
            {
                // Convert.ToInt32 rounds a fractional sum to the nearest integer instead of
                // truncating it.
                return Convert.ToInt32(o);
            }
            else
            {
                return 0;
            }            
        }

        /// <summary>
        /// 更新会员过期状态
        /// </summary>
        public void UpdatePastMemState(DateTime NowTime, int state, int isPast)
        {
            // NowTime is written inside #…# using DateTime's default text form. Rows whose
            // PastTime is earlier than it and whose IsPast equals isPast receive the given state.
            string strSql = string.Format("update hy_gl_zl set State={0}  where PastTime<#{1}#  and IsPast={2}", state, NowTime, isPast);
            DbHelperOleDb.ExecuteSql(strSql.ToString());
        }
        #endregion

        #region 内部方法
        public Model.ModelMemCard DataRowToModel(DataRow row)
        {
            // A null row returns a model holding only its default values.
            JaldaLio.CysaLix.Model.ModelMemCard model = new JaldaLio.CysaLix.Model.ModelMemCard();

            // Every column is read by name, so the row must come from a query that returns all of
            // them, including LastTime, TotalCount and PayMoney, as SELECT * does. If a column is
            // missing, the DataRow indexer throws ArgumentException.
            if (row != null)
            {
                // A database null comes back as DBNull, whose ToString() is "". The != "" test
                // therefore leaves numeric and date fields at their model defaults when the column
                // is null.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["CardID"] != null)
                {
                    // Text fields are read without the empty test, so a null column becomes "" on
                    // the model.
                    model.CardID = row["CardID"].ToString();
                }
                if (row["Password"] != null)
                {
                    model.Password = row["Password"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["Sex"] != null && row["Sex"].ToString() != "")
                {
                    model.Sex = int.Parse(row["Sex"].ToString());
                }
                if (row["Mobile"] != null)
                {
                    model.Mobile = row["Mobile"].ToString();
                }
                if (row["v_lx_name"] != null)
                {
                    model.v_lx_name = row["v_lx_name"].ToString();
                }
                // Photo is assigned only when non-empty, so an empty photo keeps the model's
                // default.
                if (row["Photo"] != null && row["Photo"].ToString() != "")
                {
                    model.Photo = row["Photo"].ToString();
                }
                if (row["LevelID"] != null && row["LevelID"].ToString() != "")
                {
                    model.LevelID = int.Parse(row["LevelID"].ToString());
                }
                if ((row["Birthday_Month"] != null) && (row["Birthday_Month"].ToString() != ""))
                {
                    model.Birthday_Month = int.Parse(row["Birthday_Month"].ToString());
                }
                if ((row["Birthday_Day"] != null) && (row["Birthday_Day"].ToString() != ""))
                {
                    model.Birthday_Day = int.Parse(row["Birthday_Day"].ToString());
                }
                if ((row["BirthdayType"] != null) && (row["BirthdayType"].ToString() != ""))
                {
                    model.BirthdayType = int.Parse(row["BirthdayType"].ToString());
                }
                if ((row["IsPast"] != null) && (row["IsPast"].ToString() != ""))
                {
                    model.IsPast = int.Parse(row["IsPast"].ToString());
                }
                if (row["PastTime"] != null && row["PastTime"].ToString() != "")
                {
                    model.PastTime = Convert.ToDateTime(row["PastTime"].ToString());
                }
                if (row["Point"] != null && row["Point"].ToString() != "")
                {
                    model.Point = int.Parse(row["Point"].ToString());
                }
                if (row["Money"] != null && row["Money"].ToString() != "")
                {
                    model.Money = decimal.Parse(row["Money"].ToString());
                }
                if (row["TotalMoney"] != null && row["TotalMoney"].ToString() != "")
                {
                    model.TotalMoney = decimal.Parse(row["TotalMoney"].ToString());
                }
                if (row["TotalCount"] != null && row["TotalCount"].ToString() != "")
                {
                    model.TotalCount = int.Parse(row["TotalCount"].ToString());
                }
                if (row["OverCount"] != null && row["OverCount"].ToString() != "")
                {
                    model.OverCount = int.Parse(row["OverCount"].ToString());
                }
                if (row["State"] != null && row["State"].ToString() != "")
                {
                    // The stored integer is cast to CardState. A value that is not a defined
                    // member of the enum still casts without error.
                    model.State = (CardState)(int.Parse(row["State"].ToString()));
                }
                if (row["IsPointAuto"] != null && row["IsPointAuto"].ToString() != "")
                {
                    model.IsPointAuto = int.Parse(row["IsPointAuto"].ToString());
                }
                if (row["RefererID"] != null && row["RefererID"].ToString() != "")
                {
                    model.RefererID = int.Parse(row["RefererID"].ToString());
                }
                if (row["RefererCard"] != null)
                {
                    model.RefererCard = row["RefererCard"].ToString();
                }
                if (row["RefererName"] != null)
                {
                    model.RefererName = row["RefererName"].ToString();
                }
                if (row["CreateTime"] != null && row["CreateTime"].ToString() != "")
                {
                    model.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                }
                if (row["PayMoney"] != null && row["PayMoney"].ToString() != "")
                {
                    model.PayMoney = decimal.Parse(row["PayMoney"].ToString());
                }
                if (row["Remark"] != null)
                {
                    model.Remark = row["Remark"].ToString();
                }
                if (row["Email"] != null)
                {
                    model.Email = row["Email"].ToString();
                }
                if (row["CardmianID"] != null)
                {
                    model.CardmianID = row["CardmianID"].ToString();
                }
                if (row["Birthday"] != null && row["Birthday"].ToString() != "")
                {
                    model.Birthday = DateTime.Parse(row["Birthday"].ToString());
                }
                if (row["EnableBirthday"] != null && row["EnableBirthday"].ToString() != "")
                {
                    model.EnableBirthday = int.Parse(row["EnableBirthday"].ToString());
                }
                if (row["MasterID"] != null && row["MasterID"].ToString() != "")
                {
                    model.MasterID = int.Parse(row["MasterID"].ToString());
                }
                if (row["LastTime"] != null && row["LastTime"].ToString() != "")
                {
                    model.LastTime = DateTime.Parse(row["LastTime"].ToString());
                }
                if (row["PastDay"] != null && row["PastDay"].ToString() != "")
                {
                    model.PastDay = int.Parse(row["PastDay"].ToString());
                }
                if (row["IDCard"] != null)
                {
                    model.IDCard = row["IDCard"].ToString();
                }
                if (row["v_zhiwen1"] != null)
                {
                    model.v_zhiwen1 = row["v_zhiwen1"].ToString();
                }
                if (row["v_zhiwen2"] != null)
                {
                    model.v_zhiwen2 = row["v_zhiwen2"].ToString();
                }
                if (row["v_zhiwen3"] != null)
                {
                    model.v_zhiwen3 = row["v_zhiwen3"].ToString();
                }

            }
            return model;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Each single quote is doubled so the value can sit inside a quoted SQL literal, for
            // example it's becomes it''s. A null value returns null, which string concatenation
            // treats as empty, so the literal becomes ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        #endregion
    }
}
