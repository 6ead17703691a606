/*
 * Provides the member-card business layer: enums and fixed display names for card kinds, media,
 * states, discounts, points and limits, plus query methods that build SQL filter text and pass it
 * to the card-level and member-card data-access objects. Each list query reads the first table of
 * the returned DataSet and turns its rows into models, dropping rows the data layer maps to null.
 * A query returns null when no DataSet or no table comes back, and an empty list when the table
 * has no rows, so callers must handle both. Free-text and fingerprint values go through
 * EscapeSqlValue before they are formatted into SQL. OperateExpiredMemberData loads normal members
 * through getZLListByStatus and writes a new state, one member at a time, for each one whose
 * expiry time has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    ///会员资料管理类
    /// </summary>
    public class MemberProfileManager
    {
        #region 会员卡类型
        /// <summary>
        ///会员卡类型
        /// </summary>
        public static string[] m_strMemberCardKind = new string[]{ 
            MemberCardKind_youhui,
            MemberCardKind_chuzhi,
            MemberCardKind_guazhang
        };
        /// <summary>
        /// The array above lists these three names in the same order as MemberCardKind's values 0,
        /// 1 and 2, so an index into it equals the enum value; MemberCardKindFromString and
        /// getCardKindName depend on that same order.
        /// </summary>
        public const string MemberCardKind_youhui = "优惠卡";
        public const string MemberCardKind_chuzhi = "储值卡";
        public const string MemberCardKind_guazhang = "挂账卡";
        #endregion

        #region 计算方式
        /// <summary>
        ///计算方式
        /// </summary>
        public enum MemberCardKind
        {
            /// <summary>
            /// The Description texts are not read by the name-lookup methods below, which hardcode
            /// the same strings, so a changed display text must be edited in both places.
            /// </summary>
            [Description("优惠卡")]
            MemberCardKindDiscounts = 0, //优惠卡
            [Description("储值卡")]
            MemberCardKindStored, //储值卡
            [Description("挂账卡")]
            MemberCardKindCredit  //挂账卡
        };

        #endregion

        #region 会员操作类型
        /// <summary>
        ///会员操作类型
        /// </summary>
        public enum MemberOperationType
        {
            /// <summary>
            /// Values start at 0 and count up in declaration order, so inserting a member in the
            /// middle changes the integer of every member after it.
            /// </summary>
            [Description("正常")]
            MemberOperationTypeNormal = 0, //正常 
            [Description("挂失")]
            MemberOperationTypeLoss,   //挂失 
            [Description("作废")]
            MemberOperationTypeInvalid,  //作废
            [Description("止付")]
            MemberOperationTypeStop,   //止付
            [Description("退现")]
            MemberOperationTypeRefund,  //退现
            [Description("取款")]
            MemberOperationTypeWithdrawal,  //取款

            [Description("退卡")]
            MemberOperationTypeCancelCard,  //退卡
            [Description("补卡")]
            MemberOperationTypeReMakeCard,    //补卡

            [Description("冲红")]
            MemberOperationTypeRushRed,     //冲红
            [Description("充值")]
            MemberOperationTypePayment,     //充值
            [Description("欠款充值")]
            MemberOperationTypeQKPayment,     //欠款充值

        };
        #endregion

        #region 会员卡介质类型
        /// <summary>
        ///会员卡介质类型
        /// </summary>
        public enum MemberCardMediumTypes
        {
            [Description("磁卡")]
            MemberCardMediumTypesMagcard = 0, //磁卡 
            [Description("IC卡")]
            MemberCardMediumTypesICCard,      //IC卡 
            [Description("指纹卡")]
            MemberCardMediumTypesFingerprintsCard   //指纹卡
        };
        #endregion

        #region 会员卡状态
        /// <summary>
        ///会员卡状态
        /// </summary>
        public enum MemberCardStatus
        {
            /// <summary>
            /// getCardStatusName takes these values as plain integers 0 to 3.
            /// </summary>
            [Description("未制卡")]
            MemberCardStatusNoCard = 0,  //未制卡
            [Description("已制卡")]
            MemberCardStatusHaveCard,         //已制卡
            [Description("已发卡")]
            MemberCardStatusSendCard,         //已发卡
            [Description("已退卡")]
            MemberCardStatusCancelCard       //已退卡
        };
        #endregion

        #region 会员状态
        /// <summary>
        ///会员状态
        /// </summary>
        public enum MemberStatus
        {
            /// <summary>
            /// OperateExpiredMemberData loads members by MemberStatusNormal (0) and writes state 1,
            /// which is the integer of MemberStatusLock.
            /// </summary>
            [Description("正常")]
            MemberStatusNormal = 0,  //正常
            [Description("锁住")]
            MemberStatusLock,         //锁住
            [Description("挂失")]
            MemberStatusLoss         //挂失
        };
        #endregion

        #region 会员消费时价格
        /// <summary>
        ///会员消费时价格
        /// </summary>
        public enum EMemberPrice
        {
            [Description("会员价1")]
            MemberPrice1 = 0,  //会员价1
            [Description("会员价2")]
            MemberPrice2,   //会员价2
            [Description("会员价3")]
            MemberPrice3    //会员价3
        };
        #endregion

        #region 密码类型
        /// <summary>
        ///密码类型
        /// </summary>
        public enum EMemberPasswordType
        {
            [Description("没有密码")]
            None = 0,  //没有密码
            [Description("普通密码")]
            OrdinaryPwd,   //普通密码
            [Description("指纹密码")]
            FingerPwd    //指纹密码
        };

        #endregion
        #region 会员优惠类型
        /// <summary>
        ///会员优惠类型
        /// </summary>
        public enum MemberDiscountsTypes
        {
            /// <summary>
            /// getYouhuiKindName lists its cases in a different order from this declaration, but
            /// each case matches by name, so 2 still yields the fixed-discount text and 3 the
            /// plan-discount text.
            /// </summary>
            [Description("无")]
            MemberDiscountsTypesNone = 0,  //无
            [Description("会员特价")]
            MemberDiscountsTypesSpecialOffer,   //会员特价
            [Description("固定折扣")]
            MemberDiscountsTypesFixedDiscount,    //固定折扣
            [Description("方案折扣")]
            MemberDiscountsTypesPlanDiscount    //方案折扣
        };
        #endregion
        #region 会员积分类型
        /// <summary>
        ///会员积分类型
        /// </summary>
        public enum MemberIntegralTypes
        {
            /// <summary>
            /// getYouhuiKindName handles MemberDiscountsTypes, but no name lookup in this class
            /// covers these integral values.
            /// </summary>
            [Description("不积分")]
            IntegralNone = 0,  //不积分
            [Description("按照消费积分")]
            IntegralByMoney,   //按照消费积分
            [Description("按照菜品大类积分")]
            IntegralByDishesBigClass,    //按照菜品大类积分
            [Description("按照菜品小类积分")]
            IntegralByDishesSmallClass    //按照菜品小类积分
        };
        #endregion
        #region 会员消费限制
        /// <summary>
        ///会员消费限制
        /// </summary>
        public enum EConsumptionLimitMode
        {
            /// <summary>
            /// The trailing comma after LimitByRate is allowed by C# and adds no member, so the
            /// values are 0 to 2.
            /// </summary>
            [Description("无限制")]
            LimitNone = 0,  //无限制
            [Description("按金额限制")]
            LimitByMoney,   //按金额限制
            [Description("按比例限制")]
            LimitByRate,    //按比例限制
        };
        #endregion

        #region 单例
        /// <summary>
        /// The single shared instance is built by the static field initializer, which runs its
        /// constructor and so creates both data-access objects; the constructor stays public, so
        /// callers can still create separate instances that have their own data-access objects.
        /// </summary>
        private static MemberProfileManager instance = new MemberProfileManager();
        /// <summary>
        /// 静态实例
        /// </summary>
        public static MemberProfileManager Instance
        {
            get { return instance; }
        }
        #endregion

        #region 转换

        /// <summary>
        /// 根据枚举获得级别字符串
        /// </summary>
        /// <param name="strKardStatus"></param>
        /// <returns></returns>
        public static int MemberCardKindFromString(string strKardStatus)
        {
            // String == compares by value and is ordinal; null or any unknown text falls through
            // to 0, so an unrecognised name gives the same result as the discount card. Example:
            // "储值卡" returns 1.
            if (strKardStatus == MemberCardKind_youhui)
                return 0;
            if (strKardStatus == MemberCardKind_chuzhi)
                return 1;
            if (strKardStatus == MemberCardKind_guazhang)
                return 2;
            return 0;
        }
        #endregion

        #region 类成员方法

        /// <summary>
        ///  构造函数
        /// </summary>
        public MemberProfileManager()
        {
            // Field initializers set both fields to null before the constructor body runs, so
            // these assignments are the values the query methods actually use.
            cardDal = new DAL.CardLevel();
            memberDal = new DAL.MemCard();
        }
        #endregion

        #region 类成员变量
        private DAL.CardLevel cardDal = null;
        private DAL.MemCard memberDal = null;
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null comes back as null, and string.Format renders a null argument as
        /// empty text. Characters such as % and _ are not changed, so inside a LIKE they still act
        /// as wildcards.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        #region 查询所有会员类型
        /// <summary>
        /// 查询所有会员类型
        /// </summary>
        /// <returns>ModelCardLevel列表</returns>
        public List<ModelCardLevel> getAllLXModel()
        {
            // The no-argument GetList is used, so every card level the data layer returns is
            // mapped.
            DataSet ds = cardDal.GetList();
            if (ds == null || ds.Tables.Count == 0)
                return null;

            List<ModelCardLevel> lstOutCardLevel = new List<ModelCardLevel>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Rows that the data layer maps to null are skipped, so the list can be shorter
                // than the row count.
                ModelCardLevel temp = cardDal.DataRowToModel(row);
                if (temp != null)
                {
                    lstOutCardLevel.Add(temp);
                }
            }
            return lstOutCardLevel;
        }

        #endregion

        #region 查询所有会员
        /// <summary>
        /// 查询所有会员
        /// </summary>
        /// <returns>ModelMemCard列表</returns>
        public List<ModelMemCard> getZLListByStatus(int status)
        {
            string sql = "";

            // A status of -1, or any other negative value, adds no State condition and leaves the
            // filter empty; 0 produces "State=0".
            if (status > -1)
            {
                sql = string.Format("State={0}", status);
            }

            DataSet ds = memberDal.GetList(sql);
            if (ds == null || ds.Tables.Count == 0)
                return null;

            ModelMemCard outmodel = null;
            List<ModelMemCard> lst = new List<ModelMemCard>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                outmodel = memberDal.DataRowToModel(row);
                if (outmodel != null)
                {
                    lst.Add(outmodel);
                }
            }
            return lst;
        }

        #endregion

        #region 从会员类型参数查询所有会员
        /// <summary>
        /// 从会员类型参数查询所有会员
        /// </summary>
        /// <param name="lxPK">会员类型主健</param>
        /// <returns>ModelMemCard列表</returns>
        public List<ModelMemCard> getZLModelListByLxPK(int lxPK, int status)
        {
            // Example: lxPK 3 with status -1 gives "LevelID = 3"; with status 0 the branch below
            // replaces it with "State=0 and LevelID = 3".
            string sql = string.Format("LevelID = {0}", lxPK);

            if (status > -1)
            {
                sql = string.Format("State={0} and LevelID = {1}", status, lxPK);
            }

            DataSet ds = memberDal.GetList(sql);
            if (ds == null || ds.Tables.Count == 0)
                return null;

            ModelMemCard outmodel = null;
            List<ModelMemCard> lst = new List<ModelMemCard>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                outmodel = memberDal.DataRowToModel(row);
                if (outmodel != null)
                {
                    lst.Add(outmodel);
                }
            }
            return lst;
        }

        #endregion

        #region 从关键参数查询所有会员
        /// <summary>
        /// 从关键参数查询所有会员
        /// </summary>
        /// <param name="keyName">关键参数</param>
        /// <returns>ModelMemCard列表</returns>
        public List<ModelMemCard> getZLModelListByKey(string keyName, int status)
        {
            // The escaped key is placed in all four LIKE patterns, each wrapped in %, so matching
            // is by substring: a key of "13" matches any card number, name, mobile or ID number
            // that contains "13". A null key becomes empty text, which gives the pattern '%%'.
            string safeKey = EscapeSqlValue(keyName);
            string sql = string.Format("CardID like '%{0}%' or Name like '%{0}%' or Mobile like '%{0}%' or IDCard  like '%{0}%'", safeKey);

            if (status > -1)
            {
                // The parentheses around the OR group make the State condition apply to all four
                // columns; without them AND binds tighter than OR, and the state test would only
                // restrict the CardID match.
                sql = string.Format("State={0} and (CardID like '%{1}%' or Name like '%{1}%' or Mobile like '%{1}%' or IDCard  like '%{1}%') ", status, safeKey);
            }

            DataSet ds = memberDal.GetList(sql);
            if (ds == null || ds.Tables.Count == 0)
                return null;

            List<ModelMemCard> lst = new List<ModelMemCard>();
            ModelMemCard outmodel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                outmodel = memberDal.DataRowToModel(row);
                if (outmodel != null)
                {
                    lst.Add(outmodel);
                }
            }
            return lst;
        }

        #endregion

        #region 从关键参数和类型主键查询所有会员
        /// <summary>
        /// 从关键参数查询所有会员
        /// </summary>
        /// <param name="keyName">关键参数</param>
        /// <returns>ModelMemCard列表</returns>
        public List<ModelMemCard> getZLModelListByKeyAndLXPK(string keyName, int status, int lxPK)
        {
            string safeKey = EscapeSqlValue(keyName);
            // Same search as getZLModelListByKey, with a LevelID condition added; the text ends
            // with an order by ID clause in both branches, so results come back sorted by ID
            // ascending.
            string sql = string.Format("(CardID like '%{0}%' or Name like '%{0}%' or Mobile like '%{0}%' or IDCard  like '%{0}%') and LevelID = '{1}' order by ID", safeKey, lxPK);

            if (status > -1)
            {
                sql = string.Format("State={0} and  (CardID like '%{1}%' or Name like '%{1}%' or Mobile like '%{1}%' or IDCard  like '%{1}%')  and LevelID = '{2}'  order by ID asc ", status, safeKey, lxPK);
            }

            DataSet ds = memberDal.GetList(sql);
            if (ds == null || ds.Tables.Count == 0)
                return null;

            List<ModelMemCard> lst = new List<ModelMemCard>();
            ModelMemCard outmodel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                outmodel = memberDal.DataRowToModel(row);
                if (outmodel != null)
                {
                    lst.Add(outmodel);
                }
            }
            return lst;
        }

        #endregion

        #region 从指纹查询会员
        /// <summary>
        /// 从指纹查询会员
        /// </summary>
        /// <param name="finger">指纹</param>
        /// <returns>ModelMemCard</returns>
        public ModelMemCard getZLModelByFinger(string finger)
        {
            // The patterns have no surrounding %, so each fingerprint column must match the whole
            // value, with % or _ in the value still acting as wildcards; any one of the three
            // columns is enough.
            string sql = string.Format("v_zhiwen1 like '{0}' or v_zhiwen2 like '{0}' or v_zhiwen3 like '{0}'", EscapeSqlValue(finger));

            DataSet ds = memberDal.GetList(sql);
            if (ds == null)
                return null;

            if (ds.Tables.Count == 0)
                return null;

            ModelMemCard outmodel = null;

            // Only the first row that maps to a non-null model is kept: once outmodel is set, the
            // next pass breaks. If the first row maps to null, the following row is tried. An
            // empty table returns null.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (outmodel == null)
                {
                    outmodel = memberDal.DataRowToModel(row);
                }
                else
                {
                    break;
                }
            }
            return outmodel;
        }
        #endregion

        #region 从会员类型参数查询所有会员
        /// <summary>
        /// 从会员类型参数查询所有会员
        /// </summary>
        /// <param name="levelID">会员类型</param>
        /// <returns>ModelMemCard列表</returns>
        public List<ModelMemCard> getAllMemberModel(int levelID)
        {
            // Only members with State 0 are returned. A levelID of -1 means all levels, while
            // other negative values are used as a literal level, e.g. -2 gives "LevelID=-2 and
            // State=0"; 5 gives "LevelID=5 and State=0".
            string sql = string.Format("LevelID={0} and State=0", levelID);
            if (levelID == -1)
            {
                sql = "State=0";
            }
            DataSet ds = memberDal.GetList(sql);
            if (ds == null || ds.Tables.Count == 0)
                return null;

            ModelMemCard outmodel = null;
            List<ModelMemCard> lst = new List<ModelMemCard>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                outmodel = memberDal.DataRowToModel(row);
                if (outmodel != null)
                {
                    lst.Add(outmodel);
                }
            }
            return lst;
        }
        #endregion
        #region 查询所有会员指纹信息
        /// <summary>
        /// 查询所有会员指纹信息
        /// </summary>
        /// <returns>指纹列表</returns>
        public List<string> getFingerMemberFingerList()
        {
            // A separate MemCard object is created here instead of using memberDal, and its own
            // member query is called with -1.
            MemCard mcard = new MemCard();
            List<ModelMemCard> lstMember = mcard.getAllPhoneOfMemberByStatus(-1);
            if (lstMember == null || lstMember.Count == 0)
                return null;


            List<string> outfingers = new List<string>();
            // Each member adds up to three non-empty fingerprint strings, in column order 1 to 3,
            // to one flat list. Position in the list does not identify the member, and duplicate
            // fingerprints are kept. An empty member list returns null rather than an empty list.
            foreach (ModelMemCard member in lstMember)
            {
                if (!string.IsNullOrEmpty(member.v_zhiwen1))
                {
                    outfingers.Add(member.v_zhiwen1);
                }
                if (!string.IsNullOrEmpty(member.v_zhiwen2))
                {
                    outfingers.Add(member.v_zhiwen2);
                }
                if (!string.IsNullOrEmpty(member.v_zhiwen3))
                {
                    outfingers.Add(member.v_zhiwen3);
                }
            }
            return outfingers;

        }

        #endregion

        #region 处理到期过期的会员数据
        public void OperateExpiredMemberData()
        {
            // Only members in the normal state are loaded, so cards that are already locked or
            // reported lost keep their state.
            List<ModelMemCard> lstMemberALL = getZLListByStatus((int)MemberStatus.MemberStatusNormal);
            if (lstMemberALL == null)
                return;
            if (lstMemberALL.Count <= 0)
                return;
            // Only members flagged IsPast == 1 are considered for expiry; other normal members are
            // never changed here.
            List<ModelMemCard> lstMember = lstMemberALL.Where(m => m.IsPast == 1).ToList();
            if (lstMember == null)
                return;
            if (lstMember.Count <= 0)
                return;
            foreach (ModelMemCard model in lstMember)
            {
                // The comparison is strict and uses local time from DateTime.Now, so a card whose
                // PastTime equals the current moment is not yet locked; members still inside their
                // period hit continue and are not written.
                if (model.PastTime < DateTime.Now)
                {
                    model.State = CardState.Locked;
                }
                else
                {
                    continue;
                }
                // The database row is updated by ID with state 1, one call per expired member. The
                // State set on the model above only changes the in-memory object, and the list
                // holding it is dropped when the method returns.
                memberDal.UpdateState(model.ID, 1);
            }
        }
        #endregion
        /// <summary>
        /// 根据枚举获得级别字符串
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        public string getCardName(int cardType)
        {
            // The cast accepts any integer; values outside 0 to 2 match no case and keep the
            // default. Example: 1 gives "IC卡", 7 gives "磁卡".
            string name = "磁卡";
            MemberCardMediumTypes kind = (MemberCardMediumTypes)cardType;
            switch (kind)
            {
                case MemberCardMediumTypes.MemberCardMediumTypesMagcard:
                    name = "磁卡";
                    break;
                case MemberCardMediumTypes.MemberCardMediumTypesICCard:
                    name = "IC卡";
                    break;
                case MemberCardMediumTypes.MemberCardMediumTypesFingerprintsCard:
                    name = "指纹卡";
                    break;

                default:
                    break;
            }
            return name;
        }


        /// <summary>
        /// 根据枚举获得级别字符串
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        public string getCardKindName(int kind)
        {
            // Unknown values and the default both give the discount-card name, so
            // getCardKindName(MemberCardKindFromString(x)) returns the discount-card name for any
            // unrecognised x.
            string name = MemberCardKind_youhui;
            MemberCardKind cardKind = (MemberCardKind)kind;
            switch (cardKind)
            {
                case MemberCardKind.MemberCardKindDiscounts:
                    name = MemberCardKind_youhui;
                    break;
                case MemberCardKind.MemberCardKindStored:
                    name = MemberCardKind_chuzhi;
                    break;
                case MemberCardKind.MemberCardKindCredit:
                    name = MemberCardKind_guazhang;
                    break;
                default:
                    name = MemberCardKind_youhui;
                    break;
            }
            return name;
        }




        /// <summary>
        /// 根据枚举获得级别字符串
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        public string getYouhuiKindName(int kind)
        {
            // Example: 2 gives "固定折扣" and 3 gives "方案折扣"; anything outside 0 to 3 gives "无".
            string name = "无";
            MemberDiscountsTypes cardKind = (MemberDiscountsTypes)kind;
            switch (cardKind)
            {
                case MemberDiscountsTypes.MemberDiscountsTypesNone:
                    name = "无";
                    break;
                case MemberDiscountsTypes.MemberDiscountsTypesSpecialOffer:
                    name = "会员特价";
                    break;
                case MemberDiscountsTypes.MemberDiscountsTypesPlanDiscount:
                    name = "方案折扣";
                    break;
                case MemberDiscountsTypes.MemberDiscountsTypesFixedDiscount:
                    name = "固定折扣";
                    break;

                default:
                    name = "无";
                    break;
            }
            return name;
        }





        /// <summary>
        /// 根据枚举获得级别字符串
        /// </summary>
        /// <param name="cardStatus"></param>
        /// <returns></returns>
        public string getCardStatusName(int cardStatus)
        {
            // Values outside 0 to 3 fall to the default and show as "未制卡", the same as 0.
            string name = "未制卡";
            MemberCardStatus kardStatus = (MemberCardStatus)cardStatus;
            switch (kardStatus)
            {
                case MemberCardStatus.MemberCardStatusNoCard:
                    name = "未制卡";
                    break;
                case MemberCardStatus.MemberCardStatusHaveCard:
                    name = "已制卡";
                    break;
                case MemberCardStatus.MemberCardStatusSendCard:
                    name = "已发卡";
                    break;
                case MemberCardStatus.MemberCardStatusCancelCard:
                    name = "已退卡";
                    break;

                default:
                    name = "未制卡";
                    break;
            }
            return name;
        }

        /// <summary>
        /// 根据枚举获得会员状态字符串
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public string getMemberStatusName(int status)
        {
            // There is no default branch; the initial value covers anything outside 0 to 2, so 5
            // returns "正常", the same as 0.
            string name = "正常";
            MemberStatus memberStatus = (MemberStatus)status;
            switch (memberStatus)
            {
                case MemberStatus.MemberStatusNormal:
                    name = "正常";
                    break;
                // MemberStatusLock maps to its Description "锁住".
                case MemberStatus.MemberStatusLock:
                    name = "锁住";
                    break;
                case MemberStatus.MemberStatusLoss:
                    name = "挂失";
                    break;
            }
            return name;
        }


        /// <summary>
        /// 根据枚举获得充值方式名字
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public string getMemberChongzhiName(int status)
        {
            // The payment-method codes 0 to 3 exist only in this switch, with no enum behind them;
            // any other code, such as 4, keeps the initial text and shows the same name as 0.
            string name = "现金";
            switch (status)
            {
                case 0:
                    name = "现金";
                    break;
                case 1:
                    name = "银行卡";
                    break;
                case 2:
                    name = "微信";
                    break;
                case 3:
                    name = "支付宝";
                    break;
            }
            return name;
        }
    }
}
