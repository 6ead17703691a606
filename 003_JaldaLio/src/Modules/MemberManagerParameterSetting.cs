/*
 * Seeds default member-management settings into a key/value table through the
 * MemberParameterSettingManager singleton, then loads them into one static dictionary that serves
 * all later reads and writes. InitAllMemberManagerSettingToDatabase runs four seeding passes. Each
 * pass inserts an hy_jccs row only when its key is absent, so stored values survive repeated runs.
 * The method then rebuilds the cache. GetMemberManagerSettingForKey reads only from that cache.
 * SetMemberManagerSettingForKey writes a row through the manager and then copies the new value
 * into the cache, so the cache must be built before any setting is written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENCommonFunction;
using ZENRARENCommonFunction.DevControl;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.Modules
{
    /// <summary>
    /// Holds only static members, so the key names, default SMS templates and settings cache are
    /// shared across the whole process and no instance is ever needed.
    /// </summary>
    class MemberManagerParameterSetting
    {
        #region 设备及模板信息

        //IC卡设备类型
        public static string[] m_strICCardArray = new string[] { "明华澳汉", "明泰URF-35H-MEM", "明泰URF-R330" };
        //IC卡连接接口
        public static string[] m_strICCardInterfaceArray = new string[] { "COM1", "COM2", "COM3", "COM4", "COM5", "COM6", "USB" };
        //IC卡类型
        public static string[] m_strICCardTypes1Array = new string[] { "SLE4428", "SLE4442" };
        //IC卡类型
        public static string[] m_strICCardTypes2Array = new string[] { "M1" };
        //指纹识别仪类型
        public static string[] m_strFingerprintCardArray = new string[] { "中控智慧Live 20R" };
        //指纹识别仪连接接口
        public static string[] m_strFingerprintCardInterfaceArray = new string[] { "USB" };

        //发卡短信模板
        public static string m_strSendCardNotifyTemplateContent = "尊敬的<姓名>先生/女士您好，您的会员卡已经发卡，卡号：<卡号>。【<短信签名>】";
        //充值短信模板
        public static string m_strChongZhiNotifyTemplateContent = "尊敬的<姓名>先生/女士您好，您的会员卡：<卡号>，此次充值金额：<充值金额>元，当前剩余金额：<剩余金额>元。【<短信签名>】";
        //消费短信模板
        public static string m_strXiaoFeiNotifyTemplateContent = "尊敬的<姓名>先生/女士您好，您的会员卡：<卡号>，此次消费金额：<消费金额>元，当前剩余金额：<剩余金额>元；本次消费积分：<本次积分>，累计总积分：<累计积分>。【<短信签名>】";

        #endregion

        //会员管理参数配置缓存
        private static Dictionary<string, string> m_dictMemberManagerSetting = null;

        #region 参数唯一标识

        /// <summary>
        /// Each key constant holds a string equal to its own field name. That string is stored as
        /// v_key in the table and used as the dictionary key by the getter and setter. Changing the
        /// text here would leave rows already stored under the old text unreachable.
        /// </summary>
        public static string i_enable_allow_shishou_momey_is_ling = "i_enable_allow_shishou_momey_is_ling";
        public static string i_enable_preferred_consumer_shishou_momey = "i_enable_preferred_consumer_shishou_momey";
        public static string i_enable_chong_zhi_zeng_song = "i_enable_chong_zhi_zeng_song";
        public static string i_chong_zhi_zeng_song_mode_index = "i_chong_zhi_zeng_song_mode_index";
        public static string s_chongzhi_max_momey = "s_chongzhi_max_momey";
        public static string s_chongzhi_print_count = "s_chongzhi_print_count";
        public static string i_enable_hide_member_number = "i_enable_hide_member_number";
        public static string i_enable_member_birthday_reminder = "i_enable_member_birthday_reminder";
        public static string i_member_birthday_advance_reminder_days = "i_member_birthday_advance_reminder_days";
        public static string i_enable_consume_usable_capital_preservation_amount = "i_enable_consume_usable_capital_preservation_amount";
        public static string i_enable_cancel_card_capital_preservation_amount = "i_enable_cancel_card_capital_preservation_amount";
        public static string i_enable_ic_card = "i_enable_ic_card";
        public static string i_enable_ic_card_use_fingerprint_password = "i_enable_ic_card_use_fingerprint_password";
        public static string i_ic_card_device_name_index = "i_ic_card_device_name_index";
        public static string i_ic_card_device_interface_index = "i_ic_card_device_interface_index";
        public static string i_ic_card_device_types_index = "i_ic_card_device_types_index";
        public static string s_ic_card_device_baud_rate = "s_ic_card_device_baud_rate";
        public static string s_ic_card_device_read_write_password = "s_ic_card_device_read_write_password";
        public static string i_enable_magcard = "i_enable_magcard";
        public static string i_enable_magcard_use_fingerprint_password = "i_enable_magcard_use_fingerprint_password";
        public static string i_enable_magcard_manual_input_num = "i_enable_magcard_manual_input_num";
        public static string i_enable_magcard_create_auto_send = "i_enable_magcard_create_auto_send";
        public static string i_enable_fingerprint_card = "i_enable_fingerprint_card";
        public static string i_fingerprint_card_device_name_index = "i_fingerprint_card_device_name_index";
        public static string i_fingerprint_card_device_interface_index = "i_fingerprint_card_device_interface_index";
        public static string i_member_print_type_index = "i_member_print_type_index";
        public static string v_member_printer_name = "v_member_printer_name";
        public static string i_member_receipt_page_index = "i_member_receipt_page_index";
        public static string v_member_jxt_sms_account = "v_member_jxt_sms_account";
        public static string v_member_jxt_sms_password = "v_member_jxt_sms_password";
        public static string v_member_jxt_sms_message_signatures = "v_member_jxt_sms_message_signatures";
        public static string i_enable_send_card_notify = "i_enable_send_card_notify";
        public static string v_send_card_sms_content = "v_send_card_sms_content";
        public static string i_enable_chong_zhi_notify = "i_enable_chong_zhi_notify";
        public static string v_chong_zhi_sms_content = "v_chong_zhi_sms_content";
        public static string i_enable_xiao_fei_notify = "i_enable_xiao_fei_notify";
        public static string v_xiao_fei_sms_content = "v_xiao_fei_sms_content";

        #endregion

        /// <summary>
        /// 获取所有会员管理参数配置信息
        /// </summary>
        public static void InitAllMemberManagerSettingToDatabase()
        {
            // Seeding must finish before the cache is rebuilt by the last call. Otherwise, keys
            // inserted on this run would be missing from the dictionary, and the getter would
            // return null for them until the next reload.
            LogHelper.WriteInfoLog(typeof(MemberManagerParameterSetting),"InitAllMemberManagerSettingToDatabase()");
            //初始化会员管理参数配置
            InitMemberManagerParameterSettingToDatabase();
            //初始化会员相关打印设置参数配置
            InitMemberManagerPrintSettingToDatabase();
            //初始化会员短信平台相关设置参数配置
            InitMemberManagerSMSSettingToDatabase();
            //初始化会员短信提醒相关设置参数配置
            InitMemberManagerSMSReminderToDatabase();
            //从数据库更新会员管理参数配置
            UpdateMemberManagerParameterSettingFromDatabase();
        }

        /// <summary>
        /// 初始化会员管理参数设置
        /// </summary>
        private static void InitMemberManagerParameterSettingToDatabase()
        {
            // Every block below uses the same guard. It checks for the key and inserts a default
            // row only when the key is absent, so this method never overwrites a saved value and
            // can run on every start.
            LogHelper.WriteInfoLog(typeof(MemberManagerParameterSetting), "InitMemberManagerSettingToDatabase()");
            //实例化会员参数设置业务逻辑类
            MemberParameterSettingManager memberParameterSettingManager = MemberParameterSettingManager.Instance;

            #region 所有会员管理参数配置信息

            #region 其他管理参数配置信息

            //1、是否允许现金实收金额为零【充值/消费之实收金额不得为零】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_allow_shishou_momey_is_ling))
            {
                // An hy_jccs row carries the key, its value as text and a v_mac value. Here v_mac
                // is the literal "ALL", unlike the print rows, which store the current machine's
                // MAC address.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_allow_shishou_momey_is_ling;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }


            //2、优先使用会员本人【充值/消费之实收金额为零】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_preferred_consumer_shishou_momey))
            {
                // The default "0" is stored as text, the same as every other switch in this
                // method. Callers must parse the string returned by the getter themselves.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_preferred_consumer_shishou_momey;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //3、是否启用会员充值赠送
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_chong_zhi_zeng_song))
            {
                // The recharge bonus switch is seeded off as "0". The rule that applies when it is
                // on comes from the separate mode key seeded next.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_chong_zhi_zeng_song;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //4、充值赠送规则【按充值次数、按充值金额】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_chong_zhi_zeng_song_mode_index))
            {
                // The rule choice is seeded as "0". Like every value in this table, it is stored
                // as a string rather than a number.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_chong_zhi_zeng_song_mode_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //5、允许会员充值最大额度
            if (!memberParameterSettingManager.jccsIsExistDataByKey(s_chongzhi_max_momey))
            {
                // The recharge ceiling defaults to "999999". This is text, so any comparison
                // against an amount needs a numeric parse by the caller.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = s_chongzhi_max_momey;
                //设置参数值
                m.v_value = "999999";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //充值小票打印份数
            if (!memberParameterSettingManager.jccsIsExistDataByKey(s_chongzhi_print_count))
            {
                // The receipt copy count defaults to "1" and is stored under its own key. It is
                // separate from the per-machine receipt page key seeded by the print method.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = s_chongzhi_print_count;
                //设置参数值
                m.v_value = "1";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //6、隐藏会员卡号
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_hide_member_number))
            {
                // The card-number hiding switch is seeded off as "0".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_hide_member_number;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //7、启用会员生日提醒
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_member_birthday_reminder))
            {
                // The birthday reminder switch is seeded off. The advance-days key below holds the
                // lead time used with it.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_member_birthday_reminder;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //8、会员生日提前提示【YYYY-天数】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_member_birthday_advance_reminder_days))
            {
                // This block uses a different variable name but follows the same check-then-add
                // pattern as the others.
                hy_jccs model = new hy_jccs();

                model.v_key = i_member_birthday_advance_reminder_days;//唯一性标识

                // The lead time defaults to "3", stored as text like the other numeric defaults.
                model.v_value = "3";//参数值

                model.v_mac = "ALL";//操作员 

                // This insert runs only when the key was reported absent, so a lead time the user
                // already saved is kept.
                memberParameterSettingManager.jccsAdd(model);
            }

            #endregion

            #region 消费优先使用储值金额配置信息

            //消费优先使用储值金额【消费优先使用储值金额】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_consume_usable_capital_preservation_amount))
            {
                // The switch for spending stored balance first is seeded off as "0" and applies to
                // all machines through "ALL".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_consume_usable_capital_preservation_amount;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //注销卡片优先退还储值金额【注销卡片优先退还储值金额】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_cancel_card_capital_preservation_amount))
            {
                // The card-cancellation refund switch is seeded off as "0".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_cancel_card_capital_preservation_amount;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            #endregion

            #region 集成设备配置信息

            //启用IC卡【启用IC卡】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_ic_card))
            {
                // The device section starts here. All IC card, magnetic card and fingerprint rows
                // use "ALL", so they are not stored per machine.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_ic_card;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //每次写卡使用指纹识别验证操作员【确认身份-每次写卡使用指纹识别验证操作员】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_ic_card_use_fingerprint_password))
            {
                // This fingerprint check switch for IC card writes has a separate key from the
                // magnetic card switch further down. The two can be set independently.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_ic_card_use_fingerprint_password;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //IC卡设备类型【IC卡设备类型】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_ic_card_device_name_index))
            {
                // The device name defaults to "0", which is the first position of m_strICCardArray
                // if the value is read as an index into it.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_ic_card_device_name_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //IC卡连接接口【IC卡连接接口】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_ic_card_device_interface_index))
            {
                // The default "6" is the last valid position of the seven-entry
                // m_strICCardInterfaceArray, which holds "USB". Position 0 would be "COM1".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_ic_card_device_interface_index;
                //设置参数值
                m.v_value = "6";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //IC卡类型【IC卡类型】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_ic_card_device_types_index))
            {
                // The default "0" is the first position of both m_strICCardTypes1Array and
                // m_strICCardTypes2Array. Nothing here chooses which of the two arrays applies.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_ic_card_device_types_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //IC卡波特率【IC卡波特率】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(s_ic_card_device_baud_rate))
            {
                // The baud rate is stored as the string "9600", not as an integer.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = s_ic_card_device_baud_rate;
                //设置参数值
                m.v_value = "9600";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //IC卡读写密码【IC卡读写密码】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(s_ic_card_device_read_write_password))
            {
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = s_ic_card_device_read_write_password;
                //设置参数值
                m.v_value = "";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //启用磁条卡【启用磁条卡】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_magcard))
            {
                // The magnetic card switch is seeded off. Its three related switches below are
                // seeded and stored independently of it.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_magcard;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //每次写卡使用指纹识别验证操作员【确认身份-每次写卡使用指纹识别验证操作员】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_magcard_use_fingerprint_password))
            {
                // This switch uses the same check-then-add pattern as the IC card fingerprint
                // switch, but its key is different.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_magcard_use_fingerprint_password;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //启用每次新增会员写卡手工输入编号【启用每次新增会员写卡手工输入编号】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_magcard_manual_input_num))
            {
                // The manual number input switch is seeded off as "0".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_magcard_manual_input_num;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //新增会员自动发卡【新增会员自动发卡】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_magcard_create_auto_send))
            {
                // The automatic card issue switch is seeded off as "0".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_magcard_create_auto_send;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //启用指纹识别卡【启用指纹识别卡】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_fingerprint_card))
            {
                // The fingerprint card switch is seeded off. Its device name and interface keys
                // follow it.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_fingerprint_card;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //指纹识别仪类型【指纹识别仪类型】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_fingerprint_card_device_name_index))
            {
                // The default "0" is the only position in the one-entry m_strFingerprintCardArray.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_fingerprint_card_device_name_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //指纹识别仪连接接口【指纹识别仪连接接口】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_fingerprint_card_device_interface_index))
            {
                // The default "0" is the only position in m_strFingerprintCardInterfaceArray,
                // which holds "USB".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_fingerprint_card_device_interface_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            #endregion

            #endregion
        }
        /// <summary>
        /// 初始化会员管理打印设置
        /// </summary>
        private static void InitMemberManagerPrintSettingToDatabase()
        {
            //实例化会员参数设置业务逻辑类
            MemberParameterSettingManager memberParameterSettingManager = MemberParameterSettingManager.Instance;

            #region 会员管理小票打印配置信息

            //当前计算机的MAC地址
            string strMac = GetSystemInfo.GetMacAddress();

            //会员业务小票打印方式
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_member_print_type_index))
            {
                // Print rows carry this machine's MAC address instead of "ALL". This is the same
                // value that the load and update paths pass to jccsGetModelList. The address is
                // fetched once and shared by all three blocks.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_member_print_type_index;
                //设置参数值
                m.v_value = "1";
                //设置操作员
                m.v_mac = strMac;
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //会员开卡预览小票打印机名称
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_member_printer_name))
            {
                // The printer name is taken from the system default printer only when the row is
                // first created. Because existing keys are skipped, a later change of the system
                // default does not update the stored name.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_member_printer_name;
                //设置参数值
                m.v_value = LocalSystemPrinter.DefaultPrinter();
                //设置操作员
                m.v_mac = strMac;
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //会员业务小票打印份数
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_member_receipt_page_index))
            {
                // This per-machine receipt key is seeded as "0". It is separate from
                // s_chongzhi_print_count, which defaults to "1" and is shared through "ALL".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_member_receipt_page_index;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = strMac;
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }
            #endregion
        }
        /// <summary>
        /// 初始化会员短信接口设置
        /// </summary>
        private static void InitMemberManagerSMSSettingToDatabase()
        {
            //实例化会员参数设置业务逻辑类
            MemberParameterSettingManager memberParameterSettingManager = MemberParameterSettingManager.Instance;

            #region 会员短信接口设置

            //短信平台的账户
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_member_jxt_sms_account))
            {
                // The SMS account and password rows are seeded with empty strings and are shared
                // through "ALL".
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_member_jxt_sms_account;
                //设置参数值
                m.v_value = "";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //短信平台的登录密码
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_member_jxt_sms_password))
            {
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_member_jxt_sms_password;
                //设置参数值
                m.v_value = "";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //短信平台的账户签名【短信签名】
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_member_jxt_sms_message_signatures))
            {
                // The signature defaults to "【】". The templates wrap their <短信签名> placeholder in
                // the same brackets.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_member_jxt_sms_message_signatures;
                //设置参数值
                m.v_value = "【】";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            #endregion
        }
        /// <summary>
        /// 初始化会员短信提醒设置
        /// </summary>
        private static void InitMemberManagerSMSReminderToDatabase()
        {
            //实例化会员参数设置业务逻辑类
            MemberParameterSettingManager memberParameterSettingManager = MemberParameterSettingManager.Instance;

            #region 会员短信提醒设置

            //发卡短信提醒设置   
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_send_card_notify))
            {
                // Each notification is stored as a pair of keys: an on/off switch seeded as "0"
                // and a content key holding its template text.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_send_card_notify;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }
           
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_send_card_sms_content))
            {
                // The template is copied from the static field only when the row is created.
                // Editing m_strSendCardNotifyTemplateContent later does not change a stored
                // template, and the cache returns the stored text.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_send_card_sms_content;
                //设置参数值
                m.v_value = m_strSendCardNotifyTemplateContent;
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //充值短信提醒设置
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_chong_zhi_notify))
            {
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_chong_zhi_notify;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }           
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_chong_zhi_sms_content))
            {
                // The recharge template is seeded with placeholders for name, card number,
                // recharge amount and remaining balance. Replacing them is left to the caller that
                // sends the message.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_chong_zhi_sms_content;
                //设置参数值
                m.v_value = m_strChongZhiNotifyTemplateContent;
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }

            //消费短信提醒设置
            if (!memberParameterSettingManager.jccsIsExistDataByKey(i_enable_xiao_fei_notify))
            {
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = i_enable_xiao_fei_notify;
                //设置参数值
                m.v_value = "0";
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }
            if (!memberParameterSettingManager.jccsIsExistDataByKey(v_xiao_fei_sms_content))
            {
                // The consumption template adds placeholders for points earned this time and total
                // points, on top of the amount and balance placeholders.
                hy_jccs m = new hy_jccs();
                //设置唯一标识
                m.v_key = v_xiao_fei_sms_content;
                //设置参数值
                m.v_value = m_strXiaoFeiNotifyTemplateContent;
                //设置操作员
                m.v_mac = "ALL";
                //添加
                memberParameterSettingManager.jccsAdd(m);
            }
            #endregion
        }

        /// <summary>
        /// 从数据库更新所有会员管理系统参数配置信息
        /// </summary>
        /// <returns>void</returns>
        public static void UpdateMemberManagerParameterSettingFromDatabase()
        {
            // The cache is rebuilt only from rows returned for the current MAC address. Whether
            // rows stored with "ALL" are included depends on jccsGetModelList.
            LogHelper.WriteInfoLog(typeof(MemberManagerParameterSetting), "UpdateMemberManagerSettingFromDatabase()");
            //定义一个List集合来存放从Model或表中查询出来的对象集合
            List<hy_jccs> list = null;
            //定义一个实例对象接收jccs的所有参数
            Dictionary<string, string> dicTemps = null;
            // Creating or clearing the dictionary first means stale values are gone even when the
            // query below returns nothing.
            if (m_dictMemberManagerSetting == null)
            {
                m_dictMemberManagerSetting = new Dictionary<string, string>();
            }
            else
            {
                m_dictMemberManagerSetting.Clear();
            }
            //获取当前计算机的Mac地址
            string strMac = GetSystemInfo.GetMacAddress();
            //通过集合来获取所有会员管理设置
            list = MemberParameterSettingManager.Instance.jccsGetModelList(strMac);
            // When the query gives null or an empty list, the cache stays as the empty dictionary.
            // Every getter call then returns null, while the setter can still add to it.
            if (list != null && list.Count > 0)
            {
                // The new values are built in a separate dictionary and swapped in by reference at
                // the end. Until the swap, the cleared dictionary is what readers see.
                dicTemps = new Dictionary<string, string>();
                //遍历集合，将所有配置添加到字典类
                foreach (hy_jccs m in list)
                {
                    // Rows with a null key are skipped because Dictionary throws on a null key.
                    if (m.v_key == null) continue;
                    // Rows with a null value are skipped, so the getter's null result always means
                    // the key is missing.
                    if (m.v_value == null) continue;
                    // When two rows share a key, the first one in list order wins and later ones
                    // are ignored. For example, rows ("k","1") then ("k","2") leave "1" in the
                    // cache.
                    if (dicTemps.ContainsKey(m.v_key)) continue;
                    dicTemps.Add(m.v_key, m.v_value);
                }
                //将批量查询出的参数赋值给静态变量
                m_dictMemberManagerSetting = dicTemps;
            }
        }
                
        /// <summary>   
        /// 根据作为标识的key值来获取所对应的字符串值参数
        /// </summary>
        /// <param name="strKey">会员管理配置的Key唯一标识</param>
        /// <returns>参数值</returns>
        public static string GetMemberManagerSettingForKey(object strKey)
        {
            // The result stays null when the cache was never loaded, is empty or lacks the key.
            // Callers cannot tell these cases apart.
            string result = null;
            try
            {                
                // An empty cache returns null before the key is cast, so a wrong key type only
                // throws once the cache has entries.
                if (m_dictMemberManagerSetting != null && m_dictMemberManagerSetting.Count > 0)
                {
                    // The cast throws InvalidCastException for a non-string key, and ContainsKey
                    // throws ArgumentNullException for a null key. Both reach the catch block.
                    if (m_dictMemberManagerSetting.ContainsKey((string)strKey)) result = m_dictMemberManagerSetting[(string)strKey];
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the key text, then rethrown with "throw;" so the
                // original stack trace is kept.
                LogHelper.WriteErrorLog(typeof(MemberManagerParameterSetting), "GetMemberManagerSettingForKey(strKey = " + strKey + ")", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// 根据作为标识的key值来设置所对应的参数值
        /// </summary>
        /// <param name="strKey">会员管理配置的Key唯一标识</param>
        /// <param name="strValue">会员管理配置参数所对应的字符串值</param>
        /// <returns>bool:true	操作成功/false	操作不成功</returns>
        public static bool SetMemberManagerSettingForKey(object strKey, object strValue)
        {
            //定义返回值
            bool result = false;
            //当前计算机的MAC地址
            string strMac = GetSystemInfo.GetMacAddress();
            // The rows are read fresh from the database rather than from the cache. Only keys
            // already stored for this machine can be changed, and an unknown key returns false
            // without inserting a row.
            List<hy_jccs> list = MemberParameterSettingManager.Instance.jccsGetModelList(strMac);
            if (list != null && list.Count > 0)
            {
                //遍历会员管理配置列表集合
                foreach (hy_jccs m in list)
                {
                    //判断是否是想要的配置项
                    if (m.v_key == (string)strKey)
                    {
                        // The row object from the list is changed in place and passed to
                        // jccsUpdate. A non-string value makes this cast throw, and that exception
                        // is not caught here.
                        m.v_value = (string)strValue;
                        //更新到数据库
                        if (MemberParameterSettingManager.Instance.jccsUpdate(m))
                        {
                            // The cache is touched only after jccsUpdate reports success, so a
                            // failed write leaves the old cached value. The dictionary must
                            // already exist here, so a load has to run before any write.
                            if (!m_dictMemberManagerSetting.ContainsKey((string)strKey))
                            {
                                //添加设定参数的唯一标识和参数值
                                m_dictMemberManagerSetting.Add((string)strKey, (string)strValue);
                            }
                            else
                            {
                                m_dictMemberManagerSetting[(string)strKey] = (string)strValue;
                            }
                            //返回操作成功状态
                            result = true;
                        }
                        // The loop stops at the first matching row whether or not the update
                        // succeeded. A false result can therefore mean either a missing key or a
                        // failed write.
                        break;
                    }
                }
            }
            //返回操作状态结果
            return result;
        }
    }
}
