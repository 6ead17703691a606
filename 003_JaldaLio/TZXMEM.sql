-- TZXMEM.sql: schema of the program's database (TZXMEM.dll), SQLite dialect.
-- The Jet replacement (stubs/JetOleDb) runs this file to create a new database when
-- the database file is missing. It holds every table and column that the SQL of
-- 003_JaldaLio/src reads or writes, with types from the models and the OleDbType of
-- the parameters, and only the seed rows a first start needs (see the end of the file).
-- Column types map like Jet's: INT = Long Integer, TINYINT = Byte, DECIMAL(18,2) =
-- Currency/Decimal, DATETIME = Date/Time, VARCHAR/TEXT = Text/Memo.
-- DEFAULT 0 is given (as Access does for number fields) to the number columns that some
-- INSERT of the program leaves out.

-- ===== Members =====

-- 会员资料 (ModelMemCard)
CREATE TABLE hy_gl_zl (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID VARCHAR(50),
    [Password] VARCHAR(50),
    [Name] VARCHAR(50),
    Sex INT DEFAULT 0,
    Mobile VARCHAR(50),
    Photo VARCHAR(255),
    LevelID INT DEFAULT 0,
    Birthday_Month INT DEFAULT 0,
    Birthday_Day INT DEFAULT 0,
    BirthdayType INT DEFAULT 0,
    IsPast INT DEFAULT 0,
    PastTime DATETIME,
    Point INT DEFAULT 0,
    [Money] DECIMAL(18,2) DEFAULT 0,
    TotalMoney DECIMAL(18,2) DEFAULT 0,
    TotalCount INT DEFAULT 0,
    OverCount INT DEFAULT 0,
    State INT DEFAULT 0,
    IsPointAuto INT DEFAULT 0,
    RefererID INT DEFAULT 0,
    RefererCard VARCHAR(50),
    RefererName VARCHAR(50),
    CreateTime DATETIME,
    LastTime DATETIME,
    PayMoney DECIMAL(18,2) DEFAULT 0,
    Remark VARCHAR(1000),
    Email VARCHAR(50),
    CardmianID VARCHAR(50),
    Birthday DATETIME,
    EnableBirthday INT DEFAULT 0,
    MasterID INT DEFAULT 0,
    PastDay INT DEFAULT 0,
    IDCard VARCHAR(50),
    v_zhiwen1 TEXT,
    v_zhiwen2 TEXT,
    v_zhiwen3 TEXT,
    v_lx_name VARCHAR(50)
);

-- 会员等级 (ModelCardLevel; NeedPoint is text in the model)
CREATE TABLE hy_lx_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LevelName VARCHAR(50),
    NeedPoint VARCHAR(50),
    Point DECIMAL(18,2),
    [Percent] DECIMAL(18,2),
    LevelPastDay INT
);

-- 充值记录 (ModelRechargeLog)
CREATE TABLE hy_czjl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID INT,
    CardID VARCHAR(50),
    MemName VARCHAR(50),
    [Type] INT,
    [Money] DECIMAL(18,2),
    MoneyInfo VARCHAR(200),
    CountInfo VARCHAR(200),
    MasterID INT,
    MasterName VARCHAR(50),
    Remark VARCHAR(255),
    CreateTime DATETIME,
    ReCode VARCHAR(50),
    GiveMoney DECIMAL(18,2) DEFAULT 0
);

-- 计次消费项目 (ModelCardByCount)
CREATE TABLE hy_jc_xf_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID VARCHAR(50),
    GoodsID INT,
    ClassID INT,
    ComboID INT DEFAULT 0,
    Msg VARCHAR(50),
    [Money] DECIMAL(18,2) DEFAULT 0,
    StartTime DATETIME,
    EndTime DATETIME,
    TotalCount INT DEFAULT 0,
    OverCount INT,
    CreateTime DATETIME,
    ReCountCode VARCHAR(50),
    IsClass INT DEFAULT 0
);

-- 积分记录 (ModelPointLog)
CREATE TABLE hy_jfjl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID VARCHAR(50),
    MemName VARCHAR(50),
    Point DECIMAL(18,2),
    [Type] INT,
    Info VARCHAR(255),
    CreateTime DATETIME,
    MasterID INT,
    MasterName VARCHAR(50),
    OrderCode VARCHAR(50),
    GiveCardID VARCHAR(50)
);

-- 转账记录 (ModelTransferLog)
CREATE TABLE hy_zzjl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID INT,
    CardID VARCHAR(50),
    MemName VARCHAR(50),
    GaveMemID INT,
    GaveCardID VARCHAR(50),
    GaveMemName VARCHAR(50),
    [Money] DECIMAL(18,2),
    CreateTime DATETIME,
    MasterID INT,
    MasterName VARCHAR(50),
    Remark VARCHAR(255)
);

-- 签到记录 (ModelQianDao)
CREATE TABLE hy_qd_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID VARCHAR(50),
    [Name] VARCHAR(50),
    [Time] DATETIME,
    GetPoint INT
);

-- 电话记录 (ModelPhoneLog)
CREATE TABLE hy_dhjl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID VARCHAR(50),
    [Name] VARCHAR(50),
    Phone VARCHAR(50),
    [Type] INT,
    State VARCHAR(50),
    CreateTime DATETIME,
    PhoneRemark VARCHAR(255)
);

-- 办卡提成 (ModelCardStaffMoney)
CREATE TABLE hy_bktc_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    StaffID INT,
    CreateTime DATETIME,
    StaffMoney DECIMAL(18,2),
    CardID VARCHAR(50),
    MemName VARCHAR(50)
);

-- ===== Orders =====

-- 消费订单 (ModelOrderLog)
CREATE TABLE hy_dd_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    OrderType TINYINT,
    MemID INT,
    CardID VARCHAR(50),
    MemName VARCHAR(50),
    TotalNumber DECIMAL(18,2),
    TotalMoney DECIMAL(18,2),
    DiscountMoney DECIMAL(18,2),
    PayInfo VARCHAR(255),
    GavePoint INT,
    CreateTime DATETIME,
    MasterID INT,
    MasterName VARCHAR(50),
    PayType INT,
    ActIDs VARCHAR(50),
    Remark VARCHAR(255),
    Recash DECIMAL(18,2) DEFAULT 0
);

-- 订单商品明细 (ModelOrderDetail)
CREATE TABLE hy_dd_sp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    GoodsID INT,
    GoodsCode VARCHAR(50),
    GoodsName VARCHAR(50),
    Price DECIMAL(18,2),
    DiscountPrice DECIMAL(18,2),
    [Number] DECIMAL(18,2),
    [Percent] DECIMAL(18,2) DEFAULT 0,
    AreaID INT DEFAULT 0,
    CreateTime DATETIME,
    GoodsType INT DEFAULT 0
);

-- 订单套餐明细 (OrderComboDetailLog)
CREATE TABLE hy_dd_tcsp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    ComboCode VARCHAR(50),
    GoodsCode VARCHAR(50),
    [Name] VARCHAR(50),
    [Number] DECIMAL(18,2),
    Price DECIMAL(18,2)
);

-- 计时消费 (ModelOrderTime)
CREATE TABLE hy_dd_jsxf_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(255),
    CardID VARCHAR(255),
    CardName VARCHAR(255),
    CardType INT,
    MarchTime DATETIME,
    State INT,
    OutTime DATETIME,
    StartID INT,
    StartName VARCHAR(255),
    OutID INT DEFAULT 0,
    OutName VARCHAR(255),
    Remark VARCHAR(255),
    CreateTime DATETIME,
    TimeRuleID INT,
    OrderState INT
);

-- 计时规则 (ModelTimeRule)
CREATE TABLE hy_jsgz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TimeRuleName VARCHAR(100),
    TimeUnit INT,
    UnitMoney DECIMAL(18,2),
    OverTime INT,
    TimeRuleRemark VARCHAR(255),
    RuleCreateTime DATETIME,
    TimeRule VARCHAR(255)
);

-- ===== Goods and stock =====

-- 商品 (ModelGoods; GoodsType and IsPoint are byte in the model)
CREATE TABLE hy_sp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    GoodsCode VARCHAR(50),
    ClassID INT,
    [Name] VARCHAR(50),
    NameCode VARCHAR(50),
    Unit VARCHAR(10),
    [Number] DECIMAL(18,2),
    SaleNumber DECIMAL(18,2),
    Price DECIMAL(18,2),
    Point INT,
    MinPercent DECIMAL(18,2),
    GoodsType TINYINT,
    IsPoint TINYINT,
    CreateTime DATETIME,
    BuyPrice DECIMAL(18,2),
    MoneyType INT,
    MoneyLimit DECIMAL(18,2),
    MemPrice DECIMAL(18,2) DEFAULT 0
);

-- 商品类别 (ModelGoodsClass)
CREATE TABLE hy_hplb_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassName VARCHAR(50),
    ParentID INT
);

-- 套餐商品 (ModelComboGoods)
CREATE TABLE hy_tcsp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ComboCode VARCHAR(50),
    GoodsID INT,
    GoodsCode VARCHAR(50),
    [Name] VARCHAR(50),
    [Number] DECIMAL(18,2),
    Price DECIMAL(18,2)
);

-- 商品会员折扣 (ModelGoodsDiscount)
CREATE TABLE hy_spdz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    GoodsID INT,
    LevelID INT,
    Discount DECIMAL(18,2)
);

-- 商品提成 (ModelProductKickback)
CREATE TABLE hy_sphk_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductCode VARCHAR(50),
    DepId INT,
    MoneyType INT,
    MoneyLimit DECIMAL(18,2)
);

-- 商品盘点 (ModelGoodsCheck)
CREATE TABLE hy_sppd_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    GoodsCode VARCHAR(50),
    GoodsName VARCHAR(50),
    [Number] DECIMAL(18,2),
    Price DECIMAL(18,2),
    OldNumber DECIMAL(18,2),
    CheckTime DATETIME,
    Remarks VARCHAR(255)
);

-- 采购/退货单 (ModelOrderGoods)
CREATE TABLE hy_cg_sp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    SupplierID INT,
    OrderType INT,
    TotalNumber DECIMAL(18,2),
    TotalMoney DECIMAL(18,2),
    StockAddTime DATETIME,
    CreateTime DATETIME,
    MasterID INT,
    Remark VARCHAR(255),
    OldOrderCode VARCHAR(50),
    OrderState INT
);

-- 采购/退货单明细 (ModelOrderGoodsDetail)
CREATE TABLE hy_cg_spxq_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    GoodsID INT,
    GoodsCode VARCHAR(50),
    GoodsName VARCHAR(50),
    GoodsUnit VARCHAR(50),
    BuyPrice DECIMAL(18,2),
    DetailNumbers DECIMAL(18,2),
    DetailMoneys DECIMAL(18,2),
    ReturnNumber DECIMAL(18,2) DEFAULT 0,
    CreateTime DATETIME,
    SupplierID INT DEFAULT 0,
    ClassID INT DEFAULT 0
);

-- 供应商 (ModelSupplier)
CREATE TABLE hy_gys_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SupplierCode VARCHAR(32),
    SupplierName VARCHAR(32),
    PhoneNumber VARCHAR(32),
    NetNumber VARCHAR(32),
    Address VARCHAR(255),
    CreatTime DATETIME,
    EndTime DATETIME,
    TotalMoney DECIMAL(18,2),
    Remarks VARCHAR(255)
);

-- ===== Gifts =====

-- 礼品 (ModelExchangGift)
CREATE TABLE hy_lp_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    GiftCode VARCHAR(50),
    GiftName VARCHAR(50),
    Photo VARCHAR(255),
    Point INT,
    [Number] INT,
    ExchangNum INT
);

-- 礼品兑换记录 (ModelExchangLog)
CREATE TABLE hy_lpdh_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID INT,
    MemCardID VARCHAR(50),
    MemName VARCHAR(50),
    GoodsID INT,
    GoodsCode VARCHAR(50),
    GoodsName VARCHAR(50),
    [Number] INT,
    Point INT,
    MasterID INT,
    MasterName VARCHAR(50),
    CreateTime DATETIME,
    ExchangCode VARCHAR(50)
);

-- ===== Rules, reminders, logs =====

-- 活动规则 (ModelActivityRule)
CREATE TABLE hy_hdgz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title VARCHAR(50),
    Target INT,
    DeadlineType INT,
    Deadline VARCHAR(200),
    [Type] INT,
    [Rule] TEXT,
    Remark TEXT,
    CreateTime DATETIME
);

-- 提醒规则 (ModelRemindRule; Type is byte in the model)
CREATE TABLE hy_txgz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title VARCHAR(50),
    Content VARCHAR(200),
    MemID VARCHAR(255),
    [Type] TINYINT,
    [Date] VARCHAR(50),
    [Rule] TEXT,
    RuleSql TEXT,
    CreateTime DATETIME,
    TypeID INT DEFAULT 0
);

-- 提醒记录 (ModelRemindLog)
CREATE TABLE hy_txjl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INT,
    [Type] INT DEFAULT 0,
    Title VARCHAR(50),
    Content VARCHAR(255),
    CreateTime DATETIME,
    IsRead INT DEFAULT 0
);

-- 提醒类型 (ModelRemindType)
CREATE TABLE hy_txlx_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TypeName VARCHAR(50)
);

-- 系统日志 (ModelSysLog)
CREATE TABLE hy_xtrz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MasterID INT,
    MasterAccount VARCHAR(20),
    MasterName VARCHAR(20),
    Area VARCHAR(20),
    [Type] INT,
    Detail VARCHAR(255),
    CreateTime DATETIME
);

-- 节日 (ModelFestival)
CREATE TABLE hy_jr_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    [Type] INT,
    [Name] VARCHAR(50),
    AreaClassId INT,
    FestivalInfo TEXT,
    CreateTime DATETIME,
    RuleId INT
);

-- ===== Stations (rooms) =====

-- 场所类型 (ModelAreaClass)
CREATE TABLE hy_fj_lx_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaName VARCHAR(50),
    StandardRule INT,
    CreateTime DATETIME
);

-- 场所 (ModelArea)
CREATE TABLE hy_fj_zl_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaCode VARCHAR(50),
    AreaClassID INT,
    AreaStatus INT,
    IsExistRent INT,
    CreateTime DATETIME,
    AreaRent DECIMAL(18,2),
    AreaName VARCHAR(50)
);

-- 场所消费 (ModelAreaInfo)
CREATE TABLE hy_fj_xf_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode VARCHAR(50),
    CardID VARCHAR(50),
    MemName VARCHAR(50),
    AreaID INT,
    State INT DEFAULT 0,
    Deposit DECIMAL(18,2),
    StartTime DATETIME,
    EndTime DATETIME,
    Remark VARCHAR(255)
);

-- 开台消费规则 (ModelRule)
CREATE TABLE hy_kt_xfgz_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ruleName VARCHAR(50),
    ruleChargeType INT,
    ruleChargeTime INT,
    ruleCreateTime DATETIME
);

-- 开台消费规则详情 (ModelRuleInfo; start/stop are text in the model)
CREATE TABLE hy_kt_xfgz_xfxq_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    [start] VARCHAR(50),
    [stop] VARCHAR(50),
    unit INT,
    price DECIMAL(18,2),
    ruleId INT,
    sort INT,
    createTime DATETIME
);

-- ===== Staff =====

-- 员工班组 (ModelStaffClass)
CREATE TABLE cyvanorbm_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassName VARCHAR(50),
    MoneyType TINYINT,
    MoneyLimit DECIMAL(18,2),
    Remark VARCHAR(255)
);

-- 员工提成 (ModelStaffMoney)
CREATE TABLE cyvanortc_t (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    StaffID INT,
    StaffName VARCHAR(50),
    ClassID INT,
    ClassName VARCHAR(50),
    MoneyLimit DECIMAL(18,2),
    [Money] DECIMAL(18,2),
    OrderCode VARCHAR(50),
    GoodsID INT,
    GoodsName VARCHAR(50),
    CreateTime DATETIME,
    ChangeType INT,
    Remark VARCHAR(255)
);

-- 员工 (cyvanor)
CREATE TABLE cyvanor (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    i_class_id INT,
    v_name VARCHAR(255),
    v_sex VARCHAR(255),
    v_phone VARCHAR(255),
    v_address VARCHAR(255),
    v_remark VARCHAR(255),
    v_class_name VARCHAR(255),
    v_pwd VARCHAR(255),
    v_no VARCHAR(255),
    t_birthday DATETIME,
    t_create_time DATETIME,
    v_operator_name VARCHAR(255),
    i_operator_pk INT,
    i_operator INT
);

-- 系统-用户账号 (zenraren_xtgl_account); t_login_time is written at login only
CREATE TABLE zenraren_xtgl_account (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    i_account_pk INT,
    v_user_account VARCHAR(255),
    v_password VARCHAR(255),
    t_create_time DATETIME,
    v_auth TEXT,
    i_delete INT,
    t_login_time DATETIME
);

-- ===== Settings =====

-- 会员基础参数 (hy_jccs); the program seeds its own default rows
CREATE TABLE hy_jccs (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_key VARCHAR(255),
    v_value TEXT,
    t_create_time DATETIME,
    v_mac VARCHAR(255)
);

-- 公司信息 (xtgl_gsxx)
CREATE TABLE xtgl_gsxx (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_no VARCHAR(255),
    v_name VARCHAR(255),
    v_people VARCHAR(255),
    v_phone VARCHAR(255),
    v_email VARCHAR(255),
    v_address VARCHAR(255),
    t_create_time DATETIME,
    v_detail TEXT
);

-- 注册信息 (fw_register); LoginForm seeds the trial row on first start
CREATE TABLE fw_register (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    t_time DATETIME,
    v_client_amount VARCHAR(255),
    v_out_date VARCHAR(255),
    v_dog_id VARCHAR(255),
    v_dog_status VARCHAR(255)
);

-- 注册信息 (RegisterSoftManager.InitRegInfo builds an insert into it)
CREATE TABLE t_System (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    untilserver VARCHAR(255),
    xiyiserver VARCHAR(255),
    servernum VARCHAR(255),
    beiyong VARCHAR(255),
    beiyong2 VARCHAR(255)
);

-- 参数表 (data clearing resets the activity data of the row with ID 0)
CREATE TABLE Arguments (
    ID INTEGER PRIMARY KEY,
    Activity_TodayOrder TEXT,
    Activity_TodayMoney TEXT
);

-- 操作员 (data clearing keeps the account 'admin')
CREATE TABLE Master (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Account VARCHAR(50)
);

-- 自定义字段 (Type 1 = member, 2 = goods)
CREATE TABLE CustomField (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    [Type] INT
);

-- ===== SMS and online payment =====

-- 短信模板 (ModelSmsTemplate); SmsTemplate.UpdateSmsTemp writes the templates 1-7 itself
CREATE TABLE SmsTemplate (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TempName VARCHAR(50),
    TempContent TEXT
);

-- 短信参数(会员变量) (sms_cs)
CREATE TABLE sms_cs (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_code VARCHAR(255),
    v_name VARCHAR(255),
    v_description VARCHAR(255)
);

-- 短信常用短语 (sms_cydy)
CREATE TABLE sms_cydy (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_title VARCHAR(255),
    v_content TEXT,
    v_operator_name VARCHAR(255),
    i_type INT,
    i_operator_pk INT,
    t_create_time DATETIME,
    i_delete INT
);

-- 短信发送日志 (sms_rzjl)
CREATE TABLE sms_rzjl (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_hy_no VARCHAR(255),
    v_hy_name VARCHAR(255),
    v_hy_phone VARCHAR(255),
    v_sms_msg_title VARCHAR(255),
    v_sms_msg_content TEXT,
    i_sms_send_status INT,
    t_sms_send_time DATETIME,
    t_create_time DATETIME,
    v_operator_name VARCHAR(255),
    i_operator_pk INT,
    i_delete INT
);

-- 在线支付基础数据 (zenraren_zf_jcsj)
CREATE TABLE zenraren_zf_jcsj (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    v_merchant_no VARCHAR(255),
    v_terminal_id VARCHAR(255),
    v_lp_no VARCHAR(255),
    i_pt_type INT,
    t_create_time DATETIME,
    v_operator_name VARCHAR(255),
    i_operator_pk INT,
    v_mac VARCHAR(255)
);

-- 在线支付订单 (zenraren_zf_dd; i_pay_type is text in the model)
CREATE TABLE zenraren_zf_dd (
    pk INTEGER PRIMARY KEY AUTOINCREMENT,
    i_status INT,
    i_operator_pk INT,
    v_operator_name VARCHAR(255),
    v_dd_no VARCHAR(255),
    v_return_no VARCHAR(255),
    v_zf_no VARCHAR(255),
    i_pay_type VARCHAR(255),
    t_create_time DATETIME,
    v_merchant_name VARCHAR(255),
    v_merchant_no VARCHAR(255),
    v_terminal_id VARCHAR(255),
    f_total_money DECIMAL(18,2),
    t_end_time DATETIME,
    v_out_trade_no VARCHAR(255),
    v_channel_trade_no VARCHAR(255),
    v_channel_order_no VARCHAR(255),
    v_user_id VARCHAR(255)
);

-- ===== Saved queries of the Access file (OrderLog.GetReportList / GetGoodsOrderReportList) =====

-- 消费追踪: orders with the member's card face number and mobile
CREATE VIEW View_OrderReport AS
    SELECT hy_dd_t.*, hy_gl_zl.CardmianID, hy_gl_zl.Mobile
    FROM hy_dd_t LEFT JOIN hy_gl_zl ON hy_dd_t.CardID = hy_gl_zl.CardID;

-- 按商品汇总: order lines with their order's data
CREATE VIEW View_GoodsOrderReport AS
    SELECT hy_dd_sp_t.ID, hy_dd_sp_t.OrderCode, hy_dd_sp_t.GoodsID, hy_dd_sp_t.GoodsCode,
           hy_dd_sp_t.GoodsName, hy_dd_sp_t.Price, hy_dd_sp_t.DiscountPrice, hy_dd_sp_t.[Number],
           hy_dd_t.OrderType, hy_dd_t.MemID, hy_dd_t.CardID, hy_dd_t.MemName, hy_dd_t.PayType,
           hy_dd_t.MasterID, hy_dd_t.MasterName, hy_dd_t.CreateTime
    FROM hy_dd_sp_t INNER JOIN hy_dd_t ON hy_dd_sp_t.OrderCode = hy_dd_t.OrderCode;

-- ===== Seed rows for a first start =====

-- Administrator operator: account 000 (LoginManager treats "000" as the administrator and
-- grants every right), password 000 stored as the program stores operator passwords
-- (Common.DEncrypt.DESEncrypt.Encrypt("000"), see SystemManager/StaffDepartmentSet.cs).
INSERT INTO zenraren_xtgl_account (i_account_pk, v_user_account, v_password, t_create_time, v_auth, i_delete) VALUES (0, '000', 'DDD1A34763A27CB7', '2020-01-01 00:00:00', '', 0);

-- Goods classes the screens name by ID: 1 the root of the goods classes (ProductCheck lists it
-- and the classes below it), 3 the combo class (ProductComboPrint lists it and its children and
-- saves combos in it).
INSERT INTO hy_hplb_t (ID, ClassName, ParentID) VALUES (1, '商品', 0);
INSERT INTO hy_hplb_t (ID, ClassName, ParentID) VALUES (3, '套餐', 0);

-- SMS member variables: the codes SMSFunctionManager.ReplaceSmsParameterToMemberData fills in.
-- Nothing in the program creates them, so they ship with the database.
INSERT INTO sms_cs (v_code, v_name, v_description) VALUES ('<姓名>', '姓名', '会员姓名');
INSERT INTO sms_cs (v_code, v_name, v_description) VALUES ('<性别>', '性别', '会员性别(先生/女士)');
INSERT INTO sms_cs (v_code, v_name, v_description) VALUES ('<卡号>', '卡号', '会员卡号');
INSERT INTO sms_cs (v_code, v_name, v_description) VALUES ('<剩余金额>', '剩余金额', '会员卡剩余金额');
INSERT INTO sms_cs (v_code, v_name, v_description) VALUES ('<累计积分>', '累计积分', '会员累计积分');
