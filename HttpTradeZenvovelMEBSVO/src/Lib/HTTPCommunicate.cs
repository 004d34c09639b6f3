/*
 * Turns a request object into XML by reading its private string fields, posts it as UTF-8, and
 * fills a response object by matching reply element names to private fields, recursing into nested
 * classes and lists. Communicate is the entry point: it calls ToXml, sends, then FromXml, which
 * checks the root and hands the reply element to Fill. Every call, successful or not, ends in
 * Record, which adds its timing to a process-wide table shared by all instances and guarded by
 * LockTradeProtocolStatistic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using ToolsLibrary;
using ToolsLibrary.IO;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 把请求写成 MELNOTOR/REQ 格式的 XML，以 HTTP POST 发给交易服务器，再把应答的 REP 元素
    /// 填入应答对象；同时按协议统计每次访问的耗时与成败。
    /// </summary>
    public class HTTPCommunicate
    {
        /// <summary>
        /// 访问统计及其锁(TradeProtocolStatisticForm 读取)
        /// </summary>
        public static object LockTradeProtocolStatistic = new object();
        /// <summary>
        /// Static, so one table collects calls from every instance; rows are only touched inside
        /// the lock.
        /// </summary>
        public static TradeProtocolStatisticContainer _TradeProtocolStatisticContainer = new TradeProtocolStatisticContainer();

        /// <summary>
        /// 超时(毫秒)
        /// </summary>
        private int m_iTimeout = 30000;
        private bool m_bIsWriteLog;

        public bool IsWriteLog
        {
            get { return m_bIsWriteLog; }
            set { m_bIsWriteLog = value; }
        }

        /// <summary>
        /// 发送请求并填充应答；通讯失败或应答不是 MELNOTOR/REP 时抛出异常
        /// </summary>
        public void Communicate(string url, ReqVO req, RepVO rep)
        {
            string szReq = ToXml(req);
            if (m_bIsWriteLog)
            {
                WriteLog.WriteMsg("REQ " + url + " " + szReq);
            }
            // Timing starts before connecting, so the recorded time covers connecting, sending,
            // reading and parsing.
            Stopwatch watch = Stopwatch.StartNew();
            bool bSuccess = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=UTF-8";
                // HttpWebRequest.Timeout bounds GetRequestStream and GetResponse, here 30 seconds,
                // not the reading of the body.
                request.Timeout = m_iTimeout;
                byte[] body = Encoding.UTF8.GetBytes(szReq);
                // ContentLength is the UTF-8 byte count, not the string length, since non-ASCII
                // characters take several bytes.
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                string szRep;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    szRep = reader.ReadToEnd();
                }
                if (m_bIsWriteLog)
                {
                    WriteLog.WriteMsg("REP " + szRep);
                }
                // Parsing counts as part of the call: an unexpected reply leaves bSuccess false
                // and the exception reaches the caller.
                FromXml(szRep, rep);
                bSuccess = true;
            }
            finally
            {
                // Runs on every exit, so failures are recorded before the exception propagates.
                Record(req.Name.ToString(), url, watch.ElapsedMilliseconds, bSuccess);
            }
        }

        /// <summary>
        /// &lt;MELNOTOR&gt;&lt;REQ name="协议名"&gt;&lt;字段名&gt;值&lt;/字段名&gt;...&lt;/REQ&gt;&lt;/MELNOTOR&gt;
        /// </summary>
        public static string ToXml(ReqVO req)
        {
            // Children follow WireFields order, base class first: a UserReqVO with UserID "u1" and
            // SessionID 5 yields USER_ID u1, then SESSION_ID 5.
            XElement reqElement = new XElement(SystemKey.xml_req_req,
                new XAttribute(SystemKey.xml_req_req_name, req.Name.ToString()));
            foreach (FieldInfo field in WireFields(req.GetType()))
            {
                object value = field.GetValue(req);
                // Only non-null string fields are sent; fields of any other type are never
                // written, so request classes must hold sent values as strings.
                if (field.FieldType == typeof(string) && value != null)
                {
                    reqElement.Add(new XElement(field.Name, value));
                }
            }
            // The declaration is prepended by hand because XElement.ToString omits it;
            // DisableFormatting keeps the body on one line.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + new XElement(SystemKey.xml_req_melnotor, reqElement).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// 读取 &lt;MELNOTOR&gt;&lt;REP&gt;...&lt;/REP&gt;&lt;/MELNOTOR&gt; 填入应答对象
        /// </summary>
        public static void FromXml(string xml, RepVO rep)
        {
            XElement root = XElement.Parse(xml);
            XElement repElement = root.Element(SystemKey.xml_resp_rep);
            // Only LocalName is compared, so a namespace on the root is ignored; XElement.Parse
            // has already thrown on malformed text.
            if (root.Name.LocalName != SystemKey.xml_resp_melnotor || repElement == null)
            {
                throw new FormatException("应答不是 " + SystemKey.xml_resp_melnotor + "/" + SystemKey.xml_resp_rep);
            }
            Fill(repElement, rep);
        }

        /// <summary>
        /// 按字段名(不分大小写)取同名子元素：String 取内容，List 取全部同名子元素，其它类递归填充
        /// </summary>
        private static void Fill(XElement element, object target)
        {
            // Only direct children are matched; a field with no matching child keeps its current
            // value, null on a fresh object.
            foreach (FieldInfo field in WireFields(target.GetType()))
            {
                List<XElement> children = new List<XElement>();
                foreach (XElement child in element.Elements())
                {
                    // Case is ignored, so a field RETCODE also takes an element named RetCode.
                    if (string.Equals(child.Name.LocalName, field.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        children.Add(child);
                    }
                }
                if (children.Count == 0)
                {
                    continue;
                }
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(target, children[0].Value);
                }
                else if (typeof(IList).IsAssignableFrom(field.FieldType))
                {
                    // The list type needs a parameterless constructor, and its first generic
                    // argument is the record type, each record filled from one matching child.
                    IList list = (IList)Activator.CreateInstance(field.FieldType);
                    Type recType = field.FieldType.GetGenericArguments()[0];
                    foreach (XElement child in children)
                    {
                        object rec = Activator.CreateInstance(recType);
                        Fill(child, rec);
                        list.Add(rec);
                    }
                    field.SetValue(target, list);
                }
                else
                {
                    // Any other type is treated as a nested class with a parameterless
                    // constructor, filled from the first matching child.
                    object value = Activator.CreateInstance(field.FieldType);
                    Fill(children[0], value);
                    field.SetValue(target, value);
                }
            }
        }

        /// <summary>
        /// 私有实例字段，基类的在前；ReqVO 自身的协议名不算
        /// </summary>
        private static List<FieldInfo> WireFields(Type type)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            // Stopping below ReqVO and RepVO keeps their own private fields, such as the protocol
            // name, out of the elements; other types walk up to object.
            for (Type t = type; t != null && t != typeof(ReqVO) && t != typeof(RepVO) && t != typeof(object); t = t.BaseType)
            {
                // Inserting each level at the front puts ancestor fields before derived ones.
                fields.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            }
            return fields;
        }

        /// <summary>
        /// 记入访问统计：按协议名与地址分行
        /// </summary>
        private static void Record(string protocolName, string url, long elapsed, bool success)
        {
            lock (LockTradeProtocolStatistic)
            {
                IDictionary<string, TradeProtocolStatistic> rows = _TradeProtocolStatisticContainer.TradeProtocolStatistic;
                // The same protocol sent to two addresses gives two separate rows.
                string key = protocolName + " " + url;
                TradeProtocolStatistic row;
                if (!rows.TryGetValue(key, out row))
                {
                    row = new TradeProtocolStatistic(protocolName, url);
                    rows[key] = row;
                }
                row.Add(elapsed, success);
                _TradeProtocolStatisticContainer.EndTime = DateTime.Now;
            }
        }
    }
}
