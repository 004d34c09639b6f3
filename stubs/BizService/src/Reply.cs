// Stand-in for the business service: the reply helpers its query handlers share.
using System;
using System.Collections.Generic;
using System.Data;
using ToolsLibrary;

namespace BizService
{
    internal static class Reply
    {
        /// <summary>A request field as text; a missing or empty one fails the request.</summary>
        internal static string Text(Dictionary<string, object> req, string key)
        {
            object value;
            if (!req.TryGetValue(key, out value) || string.IsNullOrEmpty(Convert.ToString(value)))
            {
                throw new BizException(-2, "请求缺少 " + key);
            }
            return Convert.ToString(value);
        }

        internal static DataTable Table(params string[] columns)
        {
            DataTable dt = new DataTable();
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            return dt;
        }

        /// <summary>A successful reply holding the result list.</summary>
        internal static MyDictionary<string, object> Result(DataTable dt)
        {
            MyDictionary<string, object> result = new MyDictionary<string, object>();
            result[SystemKey.xml_resp_resultlist] = dt;
            return result;
        }
    }
}
