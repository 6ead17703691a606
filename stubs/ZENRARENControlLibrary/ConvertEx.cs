// Stand-in for the outside ZENRARENControlLibrary: its conversion helper; text that is not a number gives 0.
namespace ZENRARENControlLibrary.Common
{
    public static class ConvertEx
    {
        public static decimal ToDecimal(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString(), out result) ? result : 0m;
        }

        public static int ToInt32(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
        }
    }
}
