// Stand-in for the outside TZXCommonFunction library: JSON text to an object of the given type
// (public properties by name), by the framework's JavaScriptSerializer.
using System.Web.Script.Serialization;

namespace TZXCommonFunction.Common
{
    public static class JsonHelper
    {
        public static T FromJson<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
