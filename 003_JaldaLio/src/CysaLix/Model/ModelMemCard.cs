/*
 * Holds one membership card's data as a serializable object: owner identity and contact details,
 * balance and points, birthday settings, referrer, expiry and level. Every member is a private
 * field behind a plain get/set property with no checks, so any assigned value is kept exactly as
 * given and nothing is recomputed when a related field changes. The only conversion is State,
 * which casts between the stored int and Common.CardState. Related values are stored separately,
 * so callers keep them consistent: LevelID against the CardLevel object, and the Birthday date
 * against the month, day and type fields.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员卡
    /// </summary>
    [Serializable]
    public class ModelMemCard:BaseModel
    {
        /// <summary>
        /// Because the class is [Serializable], runtime serializers that work on fields see these
        /// private names, so renaming one can make previously serialized data unreadable.
        /// </summary>
        private int _id;
        private string _cardid;
        private string _password;
        private string _name;
        private int _sex;
        private string _mobile;
        private string _photo;
        private int _levelid;
        private int _birthday_month;
        private int _birthday_day;
        private int _birthdaytype;
        /// <summary>
        /// Flags such as _ispast, _enablebirthday and _ispointauto are stored as int rather than
        /// bool, and no property limits them to 0 or 1.
        /// </summary>
        private int _ispast;
        /// <summary>
        /// A DateTime field that is never assigned holds DateTime.MinValue, so a MinValue expiry
        /// means no time was set rather than a real date.
        /// </summary>
        private DateTime _pasttime;
        private int _point;
        /// <summary>
        /// Money, TotalMoney and PayMoney are decimal, so an amount like 0.10 added three times
        /// gives exactly 0.30; no property here rejects a negative value.
        /// </summary>
        private decimal _money;
        private decimal _totalmoney;
        private int _totalcount;
        private int _overcount;
        /// <summary>
        /// Kept as a raw int; the State property casts it to and from Common.CardState without a
        /// range check, so an int with no matching enum member is stored and returned unchanged.
        /// </summary>
        private int _state;
        private int _ispointauto;
        private int _refererid;
        private string _referercard;
        private string _referername;
        private DateTime _createtime;
        private DateTime _lastTime;
        /// <summary>
        /// These level values sit on the card itself and are not read from CardLevel, so they keep
        /// whatever was last assigned even if the level changes.
        /// </summary>
        private decimal _levelpercent;
        private decimal _levelpoint;
        private int _pastday;
        private int _masterid;
        private decimal _paymoney;
        private string _remark;
        private string _email;
        private string _cardmianid;
        /// <summary>
        /// _birthday is independent of _birthday_month, _birthday_day and _birthdaytype; setting
        /// the date does not split it into those fields, and setting them does not rebuild the
        /// date.
        /// </summary>
        private DateTime _birthday;
        private int _enablebirthday;
        private string _idcard;

        private string _v_zhiwen1;
        private string _v_zhiwen2;
        private string _v_zhiwen3;
        private string _v_lx_name;

        public string v_lx_name { get { return _v_lx_name; } set { _v_lx_name = value; } }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string  IDCard { get { return _idcard; } set { _idcard = value; } }
         /// <summary>
        /// 过期后倒退的天数
        /// </summary>
        public int  PastDay { get { return _pastday; } set { _pastday = value; } }
         /// <summary>
        /// 所属总店ID
        /// </summary>
        public int MasterID {get { return _masterid; } set { _masterid = value; } }
         /// <summary>
        /// 启用生日优惠
        /// </summary>
        public int EnableBirthday { get { return _enablebirthday; } set { _enablebirthday = value; } }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime  Birthday { get { return _birthday; } set { _birthday = value; } }
         /// <summary>
        /// 本次充值卡的消费金额
        /// </summary>
        public decimal  PayMoney {get { return _paymoney; } set { _paymoney = value; } }

        /// <summary>
        /// 卡面ID
        /// </summary>
        public string CardmianID { get { return _cardmianid; } set { _cardmianid = value; } }
         /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get { return _remark; } set { _remark = value; } }

        /// <summary>
        /// No constructor is declared, so a new card starts with ID 0, null strings, zero amounts
        /// and MinValue dates until the caller fills them.
        /// </summary>
        public int ID { get { return _id; } set { _id = value; } }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardID { get { return _cardid; } set { _cardid = value; } }
        /// <summary>
        /// 卡密码
        /// </summary>
        public string Password { get { return _password; } set { _password = value; } }
        /// <summary>
        /// 卡名
        /// </summary>
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex { get { return _sex; } set { _sex = value; } }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get { return _mobile; } set { _mobile = value; } }
        /// <summary>
        /// 照片
        /// </summary>
        public string Photo { get { return _photo; } set { _photo = value; } }
        /// <summary>
        /// 级别
        /// </summary>
        public int LevelID { get { return _levelid; } set { _levelid = value; } }
        /// <summary>
        /// 月
        /// </summary>
        public int Birthday_Month { get { return _birthday_month; } set { _birthday_month = value; } }
        /// <summary>
        /// 日
        /// </summary>
        public int Birthday_Day { get { return _birthday_day; } set { _birthday_day = value; } }
        /// <summary>
        /// 0--阴历 1--阳历
        /// </summary>
        public int BirthdayType { get { return _birthdaytype; } set { _birthdaytype = value; } }
        /// <summary>
        /// 是否过期
        /// </summary>
        public int IsPast { get { return _ispast; } set { _ispast = value; } }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime  PastTime { get { return _pasttime; } set { _pasttime = value; } }
        /// <summary>
        /// 积分
        /// </summary>
        public int  Point { get { return _point; } set { _point = value; } }
        /// <summary>
        /// 卡里余额
        /// </summary>
        public decimal Money { get { return _money; } set { _money = value; } }
        /// <summary>
        /// 总充值额
        /// </summary>
        public decimal TotalMoney { get { return _totalmoney; } set { _totalmoney = value; } }
        /// <summary>
        /// 消费次数
        /// </summary>
        public int TotalCount { get { return _totalcount; } set { _totalcount = value; } }
        /// <summary>
        /// 欠款次数
        /// </summary>
        public int OverCount { get { return _overcount; } set { _overcount = value; } }
        /// <summary>
        /// 状态
        /// </summary>
        public Common.CardState State { get { return (Common.CardState)_state; } set { _state = (int)value; } }
        /// <summary>
        /// 累计积分方法
        /// </summary>
        public int IsPointAuto { get { return _ispointauto; } set { _ispointauto = value; } }
        /// <summary>
        /// 推荐人ID
        /// </summary>
        public int RefererID { get { return _refererid; } set { _refererid = value; } }
        /// <summary>
        /// 推荐人会员卡号
        /// </summary>
        public string RefererCard { get { return _referercard; } set { _referercard = value; } }
        /// <summary>
        /// 推荐人名
        /// </summary>
        public string RefererName { get { return _referername; } set { _referername = value; } }
        /// <summary>
        /// 会员卡创建时间
        /// </summary>
        public DateTime CreateTime { get { return _createtime; } set { _createtime = value; } }
        /// <summary>
        /// 最后一次消费时间
        /// </summary>
        public DateTime LastTime { get { return _lastTime; } set { _lastTime = value; } }
        /// <summary>
        /// 折扣百分比
        /// </summary>
        public decimal LevelPercent { get { return _levelpercent; } set { _levelpercent = value; } }
        /// <summary>
        /// 规定积分
        /// </summary>
        public decimal LevelPoint { get { return _levelpoint; } set { _levelpoint = value; } }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get { return _email; } set { _email = value; } }
        /// <summary>
        /// 指纹1
        /// </summary>
        public string v_zhiwen1 { get { return _v_zhiwen1; } set { _v_zhiwen1 = value; } }
        /// <summary>
        /// 指纹2
        /// </summary>
        public string v_zhiwen2 { get { return _v_zhiwen2; } set { _v_zhiwen2 = value; } }
        /// <summary>
        /// 指纹3
        /// </summary>
        public string v_zhiwen3 { get { return _v_zhiwen3; } set { _v_zhiwen3 = value; } }
        /// <summary>
        /// cardLevel starts null and is neither loaded nor checked against LevelID by this class,
        /// so code reading CardLevel must handle null.
        /// </summary>
        private ModelCardLevel cardLevel;
        /// <summary>
        /// 会员卡级别
        /// </summary>
        public ModelCardLevel CardLevel
        {
            get { return cardLevel; }
            // Assigning CardLevel leaves LevelID, LevelPercent and LevelPoint untouched; they keep
            // their old values unless set separately.
            set { cardLevel = value; }
        }

    }
}
