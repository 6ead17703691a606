/*
 * Holds fixed lookup tables that map payment, recharge, order, billing and area-status codes to
 * their Chinese display labels. A static constructor fills all five dictionaries once, before any
 * field is first read, so callers only read them by key. The payment, recharge and order tables
 * use string keys such as "1", while the billing and area-status tables use int keys.
 */
using System.Collections.Generic;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 定义交易类型
    /// </summary>
    static class PaymentType
    {
        /// <summary>
        /// 消费的交易类型
        /// </summary>
        public static Dictionary<string, string> dictionaryXFType = null;

        /// <summary>
        /// 充值的交易类型
        /// </summary>
        public static Dictionary<string, string> dictionaryHyRechargeType = null;

        /// <summary>
        /// 消费的交易类型
        /// </summary>
        public static Dictionary<string, string> dictionaryOrderType = null;

        /// <summary>
        /// 消费计费类型
        /// </summary>
        public static Dictionary<int, string> dictionaryBillingType = null;

        /// <summary>
        /// 场地所在场地状态
        /// </summary>
        public static Dictionary<int, string> dictionaryAreaStatus = null;

        /// <summary>
        /// Runs once, before the first access to any field. Dictionary.Add throws on a repeated
        /// key, so a duplicate entry here would fail the type initializer, and every later access
        /// to the class would then throw TypeInitializationException.
        /// </summary>
        static PaymentType()
        {
            //定义消费交易类型
            dictionaryXFType = new Dictionary<string, string>();
            dictionaryXFType.Add("1", "余额");
            dictionaryXFType.Add("2", "现金");
            dictionaryXFType.Add("3", "银行卡");
            dictionaryXFType.Add("4", "代金券");
            dictionaryXFType.Add("5", "联合");
            dictionaryXFType.Add("6", "微信");
            dictionaryXFType.Add("7", "支付宝");
            dictionaryXFType.Add("8", "星支付");

            // Codes jump from "8" to "10" here, so a lookup of "9" finds nothing. The indexer
            // would throw KeyNotFoundException for it, while TryGetValue returns false.
            dictionaryXFType.Add("10", "挂账");
            dictionaryXFType.Add("11", "挂单");
            dictionaryXFType.Add("100", "计次");


            //定义充值交易类型
            dictionaryHyRechargeType = new Dictionary<string, string>();
            dictionaryHyRechargeType.Add("0", "卡片付费初始化");
            dictionaryHyRechargeType.Add("1", "现金充值");
            dictionaryHyRechargeType.Add("2", "现金充次");
            dictionaryHyRechargeType.Add("3", "储值卡扣款");
            dictionaryHyRechargeType.Add("4", "积分返余额");
            dictionaryHyRechargeType.Add("5", "登记储值卡初始化");
            dictionaryHyRechargeType.Add("6", "银联充值");
            dictionaryHyRechargeType.Add("7", "银联充次");
            dictionaryHyRechargeType.Add("8", "微信充值");
            dictionaryHyRechargeType.Add("9", "微信充次");
            dictionaryHyRechargeType.Add("10", "支付宝充值");
            dictionaryHyRechargeType.Add("11", "支付宝充次");
            dictionaryHyRechargeType.Add("12", "联合充值");
            dictionaryHyRechargeType.Add("13", "联合充次");
            dictionaryHyRechargeType.Add("14", "余额充次");
            dictionaryHyRechargeType.Add("15", "星支付充值");
            dictionaryHyRechargeType.Add("16", "星支付充次");


            //定义消费交易类型
            dictionaryOrderType = new Dictionary<string, string>();
            // Order codes are also strings but skip "4" through "7", so only the seven listed
            // codes resolve. This table is separate from the payment table even though both carry
            // the same summary.
            dictionaryOrderType.Add("0", "储值消费");
            dictionaryOrderType.Add("1", "计次消费");
            dictionaryOrderType.Add("2", "产品退货");
            dictionaryOrderType.Add("3", "快速消费");
            dictionaryOrderType.Add("8", "积分返现");
            dictionaryOrderType.Add("9", "计时消费");
            dictionaryOrderType.Add("10", "开台消费");


            //定义消费计费类型
            dictionaryBillingType = new Dictionary<int, string>();
            // Keyed by int rather than string, so a lookup must pass 1, not "1"; passing a string
            // key to this table will not compile.
            dictionaryBillingType.Add(1, "按一个计费单位计费");
            dictionaryBillingType.Add(2, "不进行计费");
            dictionaryBillingType.Add(3, "按计费时间片进行计费");

            //定义场地所在场地状态
            dictionaryAreaStatus = new Dictionary<int, string>();
            dictionaryAreaStatus.Add(0, "空闲");
            dictionaryAreaStatus.Add(1, "占用");
            dictionaryAreaStatus.Add(2, "预定");
            dictionaryAreaStatus.Add(3, "停用");

        }//end of 构造函数
    }//end of 定义交易类型
}
