// Stand-in for the outside ZENRARENCommonFunction library: the shared resources the program sets
// at start, its database connection and its common data interface.
namespace ZENRARENCommonFunction
{
    public static class ZenrarenCommonResource
    {
        public static object mainConnect;

        public static ICommonInterface mainCommonInterface;
    }
}
