// Stand-in for the outside ZENRARENCommonFunction library: its language table is not shipped, so
// a text id reads as a placeholder made from the id alone ("#2000001").
namespace ZENRARENCommonFunction
{
    public static class Multilanguage
    {
        public static string getStr(int id)
        {
            return "#" + id.ToString("X");
        }
    }
}
