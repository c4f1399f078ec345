/*
 * Wraps Newtonsoft.Json to serialize objects and to pretty-print JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Json
{
    public class MyJson
    {
        //对象转JSON字符串
        public static string GetJsonStringByObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        //JSON字符串缩进格式化（时间等字符串原样保留），不是JSON的原样返回
        public static string JsonStringIndented(string str)
        {
            try
            {
                // With DateParseHandling.None, date-like strings stay strings instead of becoming
                // DateTime values, which would be written back in a different format.
                JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
                return JsonConvert.DeserializeObject<JToken>(str, settings).ToString(Formatting.Indented);
            }
            catch (Exception)
            {
                // Null input and empty input both end up here; null is returned as null and "" as
                // "".
                return str;
            }
        }
    }
}
