// Stand-in for the business service: the notices (制度, 20005 list / 20006 read) and agreements (协议, 45008 list /
// 45009 sign / 45010 status) shown at the trade window's start. Each list holds what the user has not yet read
// or signed, from the Institution and Protocal elements of the data file; reading and signing are kept in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ToolsLibrary;
using static BizService.Reply;

namespace BizService
{
    public class NoticeQueries
    {
        private readonly List<XElement> m_lstInstitution;
        private readonly List<XElement> m_lstProtocal;
        private readonly HashSet<string> m_setRead = new HashSet<string>();
        private readonly Dictionary<string, string> m_dicSigned = new Dictionary<string, string>();

        private NoticeQueries(string szDataFile)
        {
            XElement root = XElement.Load(szDataFile);
            m_lstInstitution = root.Elements("Institution").ToList();
            m_lstProtocal = root.Elements("Protocal").ToList();
        }

        public static void Register(string szDataFile, Dictionary<int, Func<Dictionary<string, object>, MyDictionary<string, object>>> handlers)
        {
            NoticeQueries queries = new NoticeQueries(szDataFile);
            handlers[(int)MessageID.ID_Institution_Get] = queries.Institutions;
            handlers[(int)MessageID.ID_Institution_Set] = queries.ReadInstitution;
            handlers[(int)MessageID.ID_Client_Signturn_Agreement_Quey] = queries.Protocals;
            handlers[(int)MessageID.ID_Sign_Client_Signturn_Agreement] = queries.SignProtocal;
            handlers[(int)MessageID.ID_Signturn_Agreement_Status_Quey] = queries.ProtocalStatus;
        }

        /// <summary>20005: the notices the user has not read.</summary>
        private MyDictionary<string, object> Institutions(Dictionary<string, object> req)
        {
            string user = Text(req, SystemKey.Key_Institution_Req_UserId);
            DataTable dt = new DataTable();
            foreach (string column in new string[] { SystemKey.Key_Institution_ID, SystemKey.Key_Institution_Title, SystemKey.Key_Institution_Content, SystemKey.Key_Institution_Publish, SystemKey.Key_Institution_SendTime })
            {
                dt.Columns.Add(column);
            }
            foreach (XElement item in m_lstInstitution.Where(i => !m_setRead.Contains(user + "|" + (string)i.Attribute("ID"))))
            {
                dt.Rows.Add((string)item.Attribute("ID"), (string)item.Attribute("Title"), item.Value.Trim(), (string)item.Attribute("Publish"), (string)item.Attribute("SendTime"));
            }
            return Result(dt);
        }

        /// <summary>20006: the user has read the notices whose IDs the request lists.</summary>
        private MyDictionary<string, object> ReadInstitution(Dictionary<string, object> req)
        {
            string user = Text(req, SystemKey.Key_InstitutionSet_Req_UserId);
            object ids;
            req.TryGetValue(SystemKey.Key_InstitutionSet_Req_ID, out ids);
            List<string> lstId = ids as List<string> ?? new List<string>() { Text(req, SystemKey.Key_InstitutionSet_Req_ID) };
            foreach (string id in lstId)
            {
                if (!m_lstInstitution.Any(i => (string)i.Attribute("ID") == id))
                {
                    throw new BizException(-3, "制度不存在: " + id);
                }
            }
            lstId.ForEach(id => m_setRead.Add(user + "|" + id));
            return new MyDictionary<string, object>();
        }

        /// <summary>45008: the agreements the user has not signed.</summary>
        private MyDictionary<string, object> Protocals(Dictionary<string, object> req)
        {
            string user = Text(req, SystemKey.Key_Bulletin_req_UserID);
            DataTable dt = new DataTable();
            foreach (string column in new string[] { "PROTOCAL_ID", "PROTOCAL_NAME", "PROTOCAL_CONTENT", "PROTOCAL_TYPE" })
            {
                dt.Columns.Add(column);
            }
            foreach (XElement item in m_lstProtocal.Where(p => !m_dicSigned.ContainsKey(user + "|" + (string)p.Attribute("ID"))))
            {
                dt.Rows.Add((string)item.Attribute("ID"), (string)item.Attribute("Name"), (string)item.Attribute("Content"), (string)item.Attribute("Type"));
            }
            return Result(dt);
        }

        /// <summary>45009: the user signs (PROTOCAL_S "1") or refuses an agreement; a refused one is asked again.</summary>
        private MyDictionary<string, object> SignProtocal(Dictionary<string, object> req)
        {
            string user = Text(req, "USER_ID");
            string id = Text(req, "PROTOCAL_ID");
            if (!m_lstProtocal.Any(p => (string)p.Attribute("ID") == id))
            {
                throw new BizException(-3, "协议不存在: " + id);
            }
            if (Text(req, "PROTOCAL_S") == "1")
            {
                m_dicSigned[user + "|" + id] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return new MyDictionary<string, object>();
        }

        /// <summary>45010: each agreement with the user's signing time (empty when unsigned).</summary>
        private MyDictionary<string, object> ProtocalStatus(Dictionary<string, object> req)
        {
            string user = Text(req, "USER_ID");
            DataTable dt = new DataTable();
            dt.Columns.Add("PROTOCAL_ID");
            dt.Columns.Add("SIGN_TIME");
            foreach (XElement item in m_lstProtocal)
            {
                string time;
                m_dicSigned.TryGetValue(user + "|" + (string)item.Attribute("ID"), out time);
                dt.Rows.Add((string)item.Attribute("ID"), time ?? string.Empty);
            }
            return Result(dt);
        }
    }
}
