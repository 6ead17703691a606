// Stand-in for the outside ZenrarenCommonFunction library: the names of the pay type codes the
// program stores with an order.
namespace ZenrarenCommonFunction
{
    /// <summary>Names a stored pay type code (the values of the program's OrderPayType).</summary>
    public static class ZenrarenPayTypeHelper
    {
        public static string GetPayTypeName(string payType)
        {
            switch (payType)
            {
                case "1": return "余额";
                case "2": return "现金";
                case "3": return "挂账";
                case "4": return "代金券";
                case "5": return "银联";
                case "6": return "微信";
                case "7": return "支付宝";
                case "8": return "探账鲜";
                case "10": return "挂账";
                case "11": return "挂单";
                case "100": return "计次";
                default: return "组合支付";
            }
        }
    }
}
