/*
 * Wraps one shared JavaScriptSerializer to read JSON text into dictionaries. Each method catches
 * every exception, so bad input gives "" or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace SmsPlatClient.Helper
{
    /// <summary>
    /// JSON辅助类
    /// </summary>
    class JsonHelper
    {
        /// <summary>
        /// JSON序列化对象
        /// </summary>
        private static JavaScriptSerializer serializer = new JavaScriptSerializer();

        /// <summary>
        /// 获取Json中某key的值
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetJsonValue(string json, string key)
        {
            try
            {
                // A root that is not a JSON object makes the cast yield null, and the ContainsKey
                // call then throws; the catch below turns this into "".
                var jlist = serializer.DeserializeObject(json) as Dictionary<string, object>;
                if (jlist.ContainsKey(key))
                {
                    // Strings are returned as they are. Other values are re-serialized and
                    // stripped of quotes: 5 gives "5", true gives "true", and a nested object
                    // gives its JSON text.
                    return (jlist[key] as string) ?? serializer.Serialize(jlist[key]).Trim('"');
                }

            }
            catch (Exception)
            {

            }
            return "";
        }

        /// <summary>
        /// JSON反序列化
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Dictionary<string, object> DeserializeObject(string json)
        {
            try
            {
                // Returns null both for invalid JSON and for valid JSON whose root is not an
                // object, such as an array.
                return serializer.DeserializeObject(json) as Dictionary<string, object>;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// JSON数组反序列化
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<Dictionary<string, object>> DeserializeObjectArray(string json)
        {
            try
            {
                // Each array element must be an object; any mismatch throws and yields null.
                return serializer.Deserialize<List<Dictionary<string, object>>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
