/*
 * Keeps records in a per-user XML file. Each record is one element under the Context root, and
 * each field is a child element with string text. CreateFile must be called first; it fixes the
 * file path and the record element name used by every other method. Each read or write reloads the
 * whole file, and each change saves it back, so nothing is cached between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 用户目录（Global.UserOutPath）下的预警文件：根节点 Context，每条记录一个节点，字段为其子节点。
    /// 记录节点名取文件名去掉用户代码与扩展名：预警 yj{用户}.xml 为 yj，预警消息 yjmessage{用户}.xml 为 yjmessage；
    /// 读出的表以它为表名
    /// </summary>
    public class CreateXmlFile
    {
        private const string ROOT = "Context";

        /// <summary>
        /// Stays "yj" until CreateFile sets it.
        /// </summary>
        private string m_szRow = "yj";
        /// <summary>
        /// Empty until CreateFile runs, so Load cannot find a file before then.
        /// </summary>
        private string m_szFilePath = string.Empty;

        /// <summary>
        /// 以后的操作针对文件 fileName；文件不在时建一个空的
        /// </summary>
        public void CreateFile(string fileName)
        {
            // Example: with UserID "1001", "yjmessage1001.xml" gives "yjmessage". The length test
            // stops a file named only by the user code from becoming an empty element name.
            m_szRow = Path.GetFileNameWithoutExtension(fileName);
            if (Global.UserID.Length > 0 && m_szRow.Length > Global.UserID.Length && m_szRow.EndsWith(Global.UserID))
            {
                m_szRow = m_szRow.Substring(0, m_szRow.Length - Global.UserID.Length);
            }
            m_szFilePath = Path.Combine(Global.UserOutPath, fileName);
            if (!File.Exists(m_szFilePath))
            {
                // Creates the user directory only when the file is missing; the call does nothing
                // if the directory already exists.
                Directory.CreateDirectory(Global.UserOutPath);
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(ROOT));
                doc.Save(m_szFilePath);
            }
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(m_szFilePath);
            return doc;
        }

        /// <summary>
        /// 全部记录，按文件中的顺序；filter 不空时按它筛选，keyField 不空时为表的主键
        /// </summary>
        public DataTable GetDataByXml(string filter, string keyField)
        {
            XmlDocument doc = Load();
            DataTable table = new DataTable(m_szRow);
            foreach (XmlNode node in doc.DocumentElement.SelectNodes(m_szRow))
            {
                DataRow row = table.NewRow();
                // Columns are added as string columns the first time a field name appears. A
                // record that lacks a field gets DBNull in that column.
                foreach (XmlNode field in node.ChildNodes)
                {
                    if (!table.Columns.Contains(field.Name))
                    {
                        table.Columns.Add(field.Name, typeof(string));
                    }
                    row[field.Name] = field.InnerText;
                }
                table.Rows.Add(row);
            }
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter uses DataView row-filter syntax, and ToTable keeps the record name as
                // the table name.
                table = new DataView(table, filter, string.Empty, DataViewRowState.CurrentRows).ToTable(m_szRow);
            }
            if (!string.IsNullOrEmpty(keyField) && table.Columns.Contains(keyField))
            {
                // The key column must hold unique, non-null values, or setting PrimaryKey throws.
                table.PrimaryKey = new DataColumn[] { table.Columns[keyField] };
            }
            return table;
        }

        /// <summary>
        /// 删除第 index 条记录（从 0 起）
        /// </summary>
        public bool DeleteXmlRowByIndex(int index)
        {
            try
            {
                XmlDocument doc = Load();
                XmlNodeList rows = doc.DocumentElement.SelectNodes(m_szRow);
                // An out-of-range index returns false instead of throwing.
                if (index < 0 || index >= rows.Count)
                {
                    return false;
                }
                // The index counts record elements in file order, which matches the row order of
                // an unfiltered GetDataByXml.
                doc.DocumentElement.RemoveChild(rows[index]);
                doc.Save(m_szFilePath);
                return true;
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
                return false;
            }
        }

        /// <summary>
        /// 字段 keyField 为 keyValue 的记录，把字段 fields 改为 values；没有这样的记录时返回 false
        /// </summary>
        public bool UpdateXmlData(string[] fields, string[] values, string keyField, string keyValue)
        {
            try
            {
                XmlDocument doc = Load();
                bool found = false;
                foreach (XmlNode node in doc.DocumentElement.SelectNodes(m_szRow))
                {
                    // Every record whose key matches is updated, not just the first.
                    XmlNode key = node.SelectSingleNode(keyField);
                    if (key == null || key.InnerText != keyValue)
                    {
                        continue;
                    }
                    found = true;
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Fields and values are paired by position, so values must be at least as
                        // long as fields.
                        SetField(doc, node, fields[i], values[i]);
                    }
                }
                // The file is written only when at least one record matched.
                if (found)
                {
                    doc.Save(m_szFilePath);
                }
                return found;
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
                return false;
            }
        }

        /// <summary>
        /// 加一条记录；replace 为 true 时先删去第一个字段值相同的记录
        /// </summary>
        public bool WriteXmlData(string[] fields, string[] values, bool replace)
        {
            try
            {
                XmlDocument doc = Load();
                if (replace)
                {
                    // Every existing record whose first field equals values[0] is removed before
                    // the new one is added.
                    foreach (XmlNode node in doc.DocumentElement.SelectNodes(m_szRow))
                    {
                        XmlNode key = node.SelectSingleNode(fields[0]);
                        if (key != null && key.InnerText == values[0])
                        {
                            doc.DocumentElement.RemoveChild(node);
                        }
                    }
                }
                // New records are always appended, so they come last in file order.
                XmlNode row = doc.CreateElement(m_szRow);
                for (int i = 0; i < fields.Length; i++)
                {
                    SetField(doc, row, fields[i], values[i]);
                }
                doc.DocumentElement.AppendChild(row);
                doc.Save(m_szFilePath);
                return true;
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
                return false;
            }
        }

        private static void SetField(XmlDocument doc, XmlNode row, string name, string value)
        {
            XmlNode field = row.SelectSingleNode(name);
            if (field == null)
            {
                // A missing field element is created. A null value is stored as empty text, which
                // reads back as an empty string, not null.
                field = row.AppendChild(doc.CreateElement(name));
            }
            field.InnerText = value ?? string.Empty;
        }
    }
}
