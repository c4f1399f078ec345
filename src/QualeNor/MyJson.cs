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

        //JSON字符串缩进格式化，不是JSON的原样返回
        public static string JsonStringIndented(string str)
        {
            try
            {
                return JToken.Parse(str).ToString(Formatting.Indented);
            }
            catch (Exception)
            {
                return str;
            }
        }
    }
}
