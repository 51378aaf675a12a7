/*
 * Turns any object into a JSON string and back into a reference type of type T, using
 * Newtonsoft.Json's JsonConvert with its default settings.
 */
using Newtonsoft.Json;

namespace RfidDemo.AssignUtils
{
    public class JsonHelper
    {
        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
