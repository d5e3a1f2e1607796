/*
 * Static helpers with no shared state. The JSON pair converts between the serializer's
 * \/Date(ms+offset)\/ form and yyyy-MM-dd HH:mm:ss text. The rest are a form-encoded POST client,
 * a merchant existence lookup, app-setting reads and the request-signing steps. For signing,
 * GetPropertyValue turns an object's public properties into a name-to-text map, getParamSrc sorts
 * and joins it without sign, and Md5 hashes the result to hex.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace WebApi.Service
{
    public static class ApiTestService
    {

        #region Json 转换

        #region Object2Json
        public static string ObjectToJson<T>(T t)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
                ser.WriteObject(stream, t);
                stream.Position = 0;
                using (StreamReader sr = new StreamReader(stream))
                {
                    string json = sr.ReadToEnd();
                    #region 将json数据形式改为普通字符串日期格式
                    // Matches only the escaped form with a plus offset, e.g.
                    // \/Date(1394101461000+0800)\/; dates without an offset or with a minus offset
                    // stay as they are.
                    const string replaceDatePattern = @"\\/Date\((\d+)\+\d+\)\\/";
                    MatchEvaluator matchEvaluator = new MatchEvaluator(ConvertJsonDataToDataString);
                    Regex reg = new Regex(replaceDatePattern);
                    json = reg.Replace(json, matchEvaluator);
                    #endregion

                    return json;
                }
            }
        }

        private static string ConvertJsonDataToDataString(Match m)
        {
            DateTime dt = new DateTime(1970, 1, 1);
            // Group 1 is the milliseconds since 1970 UTC, and the offset digits are ignored.
            // ToLocalTime treats this unspecified-kind value as UTC, so the text shows the
            // server's local time.
            dt = dt.AddMilliseconds(long.Parse(m.Groups[1].Value));
            dt = dt.ToLocalTime();
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion


        #region Json2Object
        public static T JsonToObject<T>(string json)
        {
            #region 将json字符串形式 “2014-03-06 18:24:21” 改为 json数据形式： “\/Date(1364635757180+0800)\/”格式

            // Any substring shaped like 2014-03-06 18:24:21 is replaced, wherever it sits in the
            // JSON, including inside other string values.
            const string re_dataTimePattern = @"\d{4}-\d{2}-\d{2}\s\d{2}:\d{2}:\d{2}";
            MatchEvaluator matchEvaluator = new MatchEvaluator(ConvertDateStringToJsonDate);
            Regex reg = new Regex(re_dataTimePattern);
            json = reg.Replace(json, matchEvaluator);

            #endregion
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
                return (T)ser.ReadObject(stream);
            }
        }
        private static string ConvertDateStringToJsonDate(Match m)
        {
            DateTime dt = DateTime.Parse(m.Groups[0].Value);



            // Parse yields an unspecified kind, which ToUniversalTime treats as local. On a UTC+8
            // server, 2014-03-06 18:24:21 becomes 10:24:21 UTC, which is 1394101461000 ms since
            // 1970.
            dt = dt.ToUniversalTime();

            TimeSpan ts = dt - DateTime.Parse("1970-01-01");
            // The +0800 suffix is fixed text, written whatever the server's zone is.
            return string.Format("\\/Date({0}+0800)\\/", ts.TotalMilliseconds);
        }



        #endregion

        #endregion

        #region 模拟post请求

        /// <summary>
        /// Sends dic as a UTF-8 form-urlencoded body and returns the response body read as UTF-8.
        /// HttpWebRequest throws WebException on error statuses and network failures.
        /// </summary>
        public static string Post(string url, Dictionary<string, string> dic)
        {
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";

            #region 添加Post 参数
            StringBuilder builder = new StringBuilder();
            int i = 0;
            foreach (var item in dic)
            {
                if (i > 0)
                    builder.Append("&");
                // Keys and values are URL-encoded, so spaces become +. The counter places & only
                // between pairs, e.g. a=1&b=x+y.
                builder.AppendFormat("{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value));
                i++;
            }
            byte[] data = Encoding.UTF8.GetBytes(builder.ToString());
            req.ContentLength = data.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }
            #endregion

            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            //获取响应内容
            Stream stream = resp.GetResponseStream();
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion

        #region 检验商户数据是否已存在

        /// <summary>
        /// 检验商户数据是否已存在
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="company_name"></param>

        /// <returns>
        /// 0、检验通过。商户手机号都不存在
        /// 2、已存在。手机号已存在
        /// 1、已存在。商户名称已存在
        /// </returns>
        public static int checkExist(string company_name,string mobile)
        {
            using (var db = new ORM.DBDatabase())
            {
                // The company name is checked first, so when both the name and the mobile exist
                // the result is 1.
                if (db.ExecuteScalar<int>("SELECT COUNT(1) FROM m_basic WHERE company_name=@0", company_name) > 0)
                {
                    return 1;
                }
                return db.ExecuteScalar<int>("SELECT COUNT(1) FROM m_basic WHERE mobile=@0", mobile) > 0 ? 2 : 0;
            }
        }

        #endregion

        //获取配置文件
        public static string GetAppSetting(string key, string defaultValue = "")
        {
            // A missing key and an empty value are treated alike, and both return defaultValue.
            string value = ConfigurationManager.AppSettings[key];
            return (string.IsNullOrEmpty(value) ? defaultValue : value);
        }

        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {

            // Pairs are ordered by key with the default string comparer. Values are appended raw,
            // without URL encoding.
            var objArray = paramsMap.OrderBy(objDic => objDic.Key);
            StringBuilder query = new StringBuilder();
            foreach (var obj in objArray)
            {
                string key = obj.Key;
                if (key == "sign")
                {
                    continue;
                }
                string value = obj.Value;
                query.Append(key + "=" + value + "&");

            }
            // Drops the trailing &, so {b=2, sign=X, a=1} gives a=1&b=2. An empty map, or one
            // holding only sign, makes the length -1, and Substring throws
            // ArgumentOutOfRangeException.
            return query.ToString().Substring(0, query.ToString().Length - 1);

        }

        //获取对象相应的属性以及值
        public static Dictionary<string, string> GetPropertyValue<T>(T obj)
        {
            // A null object returns null, and passing that to getParamSrc makes OrderBy throw
            // ArgumentNullException.
            if (obj == null) return null;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            Type type = obj.GetType();



            PropertyInfo[] pi = type.GetProperties();
            foreach (PropertyInfo p in pi)
            {
                // Each public property becomes an entry, with null mapped to an empty string so it
                // still appears in the signature text.
                dic.Add(p.Name, (p.GetValue(obj, null) == null) ? "" : p.GetValue(obj, null).ToString());
            }


            return dic;
        }

        #region MD5加密

        public static string Md5(string input)
        {
            return Md5(input, 32);
        }

        public static string Md5(string input, int length)
        {
            var md5 = new MD5CryptoServiceProvider();
            var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
            var sb = new StringBuilder();
            for (var i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString(format: "x2"));
            }

            // Each byte is written as two lowercase hex digits, giving 32 characters. Length 16
            // keeps characters 8 through 23, and any other length returns all 32.
            if (length == 16) //返回16位md5
            {
                return sb.ToString().Substring(startIndex: 8, length: 16);
            }
            if (length == 32) //返回32位md5
            {
                return sb.ToString().ToLower();
            }
            return sb.ToString();
        }

        #endregion


        #region 毫秒数转时间

        /// <summary>
        /// 毫秒数转时间
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(double d)
        {
            // Adds d milliseconds to the Unix epoch shown in machine local time, the same base
            // ApiResult.DateTimeToStamp subtracts. For example, 0 gives 08:00 on 1970-01-01 on a
            // UTC+8 server.
            return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddMilliseconds(d);
        }



        #endregion


    }

}
