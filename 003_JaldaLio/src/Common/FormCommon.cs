using System;
using JaldaLio.FormsConsume;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.Common
{
    /// <summary>
    /// 枚举：订单类型
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// These values are stored with each order, so changing a number breaks the match with
        /// orders already saved. The gaps at 4 to 7 and 9 are not members.
        /// </summary>
        OrderTypeNormal = 0,                    //系统正常消费单(结账单)
        OrderTypeJCXF = 1,                      //系统寄存消费单(预约点划入账的单)
        OrderTypeReturnGoods = 2,               //系统退货单
        OrderTypeKSXF = 3,                      //系统闪客消费单(没有会员卡)
        /// <summary>
        /// Cash back paid from points.
        /// </summary>
        OrderTypeJFFX = 8 ,                     //积分返现单
        OrderTypeKTXF = 10,                     //包厢租金消费单
        /// <summary>
        /// Held bill account.
        /// </summary>
        OrderTypeGuaDanZhang = 11               //挂单账
    }

    /// <summary>
    /// 枚举：区域计费类型
    /// </summary>
    public enum AreaClassCharge
    {
        /// <summary>
        /// The values start at 1, so a default of zero matches no billing type.
        /// </summary>
        FestivalOne = 1,    // 节日一
        FestivalTwo = 2,    // 节日二
        Holiday = 3,        // 假日
        StandardRule = 4    // 标准规则
    }

    /// <summary>
    /// 枚举：区域状态
    /// </summary>
    public enum AreaStatus
    {
        /// <summary>
        /// UseIng starts at 1 and the next members count up from it, so adding one in the middle
        /// shifts Stop, Leisure and ErrorStatus.
        /// </summary>
        UseIng = 1,     // 使用区域中
        Reserve,        // 预约
        Stop,           // 停牌
        Leisure,        // 空闲
        ErrorStatus,    // 无
    }

    /// <summary>
    /// 数据库连接方式
    /// </summary>
    [Serializable]
    public enum DBConnectionType
    {
        SqlDAL,         // Sql连接方式
        OleDbDal        // Ole连接方式
    }

    /// <summary>
    /// 枚举：IC卡的类型，现可用的有Normal和IC4442两种
    /// </summary>
    [Serializable]
    public enum ICCardType
    {
        /// <summary>
        /// These values may be stored, so keep them as they are.
        /// </summary>
        Normal = 0,         // 意法半导体的逻辑卡
        IC4442 = 1,         // IC4442卡
        ICM1 = 2            // ICMI卡
    }

    /// <summary>
    /// 枚举：IC卡操作类型，发行，读卡，重新初始化卡
    /// </summary>
    [Serializable]
    public enum ICCardOperationType
    {
        PublishCard = 0,    // 发卡
        ReadCard = 1,       // 读卡
        ReInitCard = 2      // 重新初始化卡
    }

    /// <summary>
    /// 枚举：自定义字段类型，有会员卡字段和商品资料字段两种
    /// </summary>
    [Serializable]
    public enum CustomFieldType
    {
        MemberCard = 1,     // 自定义字段为会员资料字段
        Goods = 2           // 自定义字段为商品资料字段
    }

    /// <summary>
    /// 会员卡状态：正常，锁卡，挂失
    /// </summary>
    [Serializable]
    public enum CardState
    {
        Normal = 0,         // 正常
        Locked = 1,         // 锁卡
        Lossed = 2          // 挂失
    }

    /// <summary>
    /// 会员充值类型
    /// </summary>
    [Serializable]
    public enum RechargeType
    {
        /// <summary>
        /// These numbers are stored as the type of a recharge record, so never renumber them.
        /// Subtract entries may carry a negative amount.
        /// </summary>
        CardInit = 0,       // 发卡，初始设置金额，记录金额为新增
        RechargeCash = 1,   // 充值现金类型
        CountCash = 2,      // 计次现金类型
        Subtract = 3,       // 消费或者扣值：在这里把扣款记录为type=3，新增金额可能为负数
        CardMoney = 4,      // 修改账户金额：type=4
        CardInitMoney = 5,  // 发卡初始化金额：type=5
        RechargeBank = 6,   // 储蓄卡充值：type=6
        CountBank = 7,      // 储蓄卡计次：type=7
        RechangeWchat = 8,  // 微信充值：type=8
        CountWchat = 9,     // 微信计次：type=9
        RechargeAlipay = 10,// 支付宝充值：type=10
        CountAlipay = 11,    // 支付宝计次：type=11
        RechargeUnion = 12, // 银联刷卡充值：type=12
        CountUnion = 13,     // 银联刷卡计次：type=13
        CountCard = 14,     // 计次卡充值：type=14
        /// <summary>
        /// Values 15 and 16 are the Tzxpay counterparts of the other recharge and count pairs.
        /// </summary>
        RechargeTzxpay = 15,//探账鲜充值
        CountTzxpay = 16
    }

    /// <summary>
    /// 积分变动类型
    /// </summary>
    [Serializable]
    public enum PointLogType
    {
        OrderPoint = 1,         // 积分消费导致的系统自动变化
        ExchangPoint = 2,       // 兑换商品导致的积分变化
        CancelPoint = 3,        // 撤消消费积分返回
        InitRegisterPoint = 4,  // 会员注册赠送起始积分
        MasterChangePoint = 5,  // 管理员操作修改积分类型
        /// <summary>
        /// The values jump from 5 to 10 and from 12 to 20, and those numbers are stored as they
        /// are.
        /// </summary>
        RefererRegPoint = 10,   // 推荐人会员卡注册，自动赠送积分
        RefererOrderPoint = 11, // 推荐会员消费时，推荐人得到积分
        MemQianDaoGet=12,//会员签到获得积分
        ShopPoint=20            //初始门店对应的系统销售积分
    }

    #region  枚举：物品交易日志类型
    [Serializable]
    public enum GoodsLogType
    {
        Stock = 1,      //进货
        Offtake = 2     //出货
    }
    #endregion

    #region 枚举：管理日志类型
    [Serializable]
    public enum ManagerType
    {
        ManagerInsert = 1,      //添加操作
        ManagerDelete = 2,      //删除操作
        ManagerEdit = 3,        //编辑操作
        ManagerMember = 4,      //按卡管理操作
        ManagerOther = 5        //其他操作
    }
    #endregion

    #region 枚举：操作返回结果
    public enum ReturnEnum
    {
        /// <summary>
        /// Results start at 256 so they never collide with small counts or ids that a caller might
        /// also return. Failing is 336 and Success is 512.
        /// </summary>
        ParError = 256,         //参数错误
        ObjectExist = 257,      //对象已存在
        ObjectNoExist = 258,    //对象不存在
        OtherError = 259,       //其他错误
        Failing = 336,          //失败
        Success = 512           //成功
    }
    #endregion

    public delegate void TransProcess(int index);      //数据处理进度委托

    #region 枚举：版本类型
    [Serializable]
    public enum VersionType
    {
        Try = 0,                //试用版
        DogKey = 1              //狗版
    }

    [Serializable]                                                  //枚举：软件当前状态（待机，注册，加密注册，系统故障）
    public enum SoftState
    {
        /// <summary>
        /// Tryin has the value 0, so an unset state reads as Tryin.
        /// </summary>
        Tryin = 0,                                                 //待机状态
        Register = 1,                                              //注册状态
        EncryptDog = 2,                                            //加密狗状态
        Fault = 3                                                  //系统故障
    }

    [Serializable]                                                  //枚举：支付类型
    public enum OrderPayType
    {
        /// <summary>
        /// CountPay is 100, so it sits apart from the money payment types. The values 9 and 12 to
        /// 99 are unused.
        /// </summary>
        CardPay = 1,                                                //会员卡余额支付
        CashPay = 2,                                                //现金支付
        CreditPay = 3,                                              //挂账支付
        VoucherPay = 4 ,                                            //代金劵支付   
        UnionPay = 5,                                               //银联                                                        
        Wechat=6,                                                   //微信
        Alipay = 7,                                                 //支付宝
        TzxPay = 8,                                                 //探账鲜支付
        /// <summary>
        /// LendMoney and EmptyBills are both unpaid settlements but are kept as separate codes.
        /// </summary>
        LendMoney=10,                                               //欠款
        EmptyBills=11,                                              //赊账
        CountPay = 100                                              //会员卡次数支付
    }
    #endregion
}
