// Stand-in for the outside ZENRARENCommonFunction library: objects to JSON text and back (public
// properties by name, dictionaries as objects), by the framework's JavaScriptSerializer.
using System.Web.Script.Serialization;

namespace ZENRARENCommonFunction.Common
{
    public static class JsonHelper
    {
        public static string ToJson(object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        public static T FromJson<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
