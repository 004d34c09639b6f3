/*
 * Turns the version string a server reports into an emServerProtocolVersion value that code can
 * compare by number. Assigning Version stores the string and at once maps it through GetVersion,
 * and enumVersion then reads the result. GlobalInfo keeps one shared instance in g_oServerVersion.
 */
using System;

namespace ToolsLibrary
{
   /// <summary>
   /// 服务器端的协议版本
   /// </summary>
    public class ServerProtocolVersion
    {
        public ServerProtocolVersion()
        { 
        }

        public string Version
        {
            set 
            {
                // Version must not be null: GetVersion calls Equals on the stored string, so null
                // throws after this field has already changed.
                m_szVersion = value;
                // Every assignment to Version recomputes enumVersion. A direct enumVersion set can
                // therefore be overwritten by the next Version assignment.
                GetVersion();
            }

            get
            {
                return m_szVersion;
            }
        }

        private string m_szVersion = string.Empty;

        public emServerProtocolVersion enumVersion
        {
            get
            {
                return m_enVersion;
            }
            set
            {
                m_enVersion = value;
            }
        }

        /// <summary>
        /// Protocol_Null lasts only until the first Version assignment, because GetVersion never
        /// maps anything back to it.
        /// </summary>
        private emServerProtocolVersion m_enVersion = emServerProtocolVersion.Protocol_Null;

        /// <summary>
        /// 匹配版本
        /// </summary>
        private void GetVersion()
        {
            // Strings must match exactly. "0.9", "1.6" and anything unknown all fall through to
            // Protocol_2_0. Only the Protocol_Null default at construction means "not set".
            if (m_szVersion.Equals("1.0"))
            {
                // The string numbers run behind the enum names: "1.0" gives Protocol_2_6 (value
                // 2), "1.4" gives Protocol_2_7_1 (value 6) and "1.8" gives Protocol_2_7_8 (value
                // 9).
                m_enVersion = emServerProtocolVersion.Protocol_2_6;
            }
            else if (m_szVersion.Equals("1.1"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_6_6;
            }
            else if (m_szVersion.Equals("1.2"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_6_8;
            }
            else if (m_szVersion.Equals("1.3"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_7_0;
            }
            else if (m_szVersion.Equals("1.4"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_7_1;
            }
            else if (m_szVersion.Equals("1.5"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_7_2;
            }
            else if (m_szVersion.Equals("1.7"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_7_5;
            }
            //2.7.8手机绑定
            else if (m_szVersion.Equals("1.8"))
            {
                m_enVersion = emServerProtocolVersion.Protocol_2_7_8;
            }
            else
            {
                // This branch also catches an empty string, so assigning string.Empty yields
                // Protocol_2_0.
                m_enVersion = emServerProtocolVersion.Protocol_2_0;
            }
        }

        /// <summary>
        /// 转换编码
        /// </summary>
        private string VersionTOString()
        {
            // Returns the stored string as it is, without mapping back from the enum.
            string strEnVersion = m_szVersion;
            return strEnVersion;
        }
    }
}
