/*
 * Reads and rewrites a whole XML data file for each operation, typing its columns from a companion
 * .xsd schema. Every changing method loads the file through GetDataSetByXml, changes the first
 * table (or the second table for the counter), and writes it back with Save. One static lock
 * covers all instances, so operations on any file run one at a time. Because the lock is
 * re-entrant, GetDataSetByXml can lock again inside a caller that already holds it.
 */
using System;
using System.Data;
using System.IO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 一个 XML 数据文件及其架构文件（XML 路径第一个 '.' 之前的部分加 ".xsd"）的读写
    /// </summary>
    public class XmlDataSet
    {
        private static readonly object m_lock = new object();

        private string m_szXmlPath;
        private string m_szXsdPath;

        public XmlDataSet(string xmlPath)
        {
            m_szXmlPath = xmlPath;
            m_szXsdPath = XsdPath(xmlPath);
        }

        /// <summary>
        /// Cuts at the first dot anywhere in the path, so orders.xml and orders.bak.xml both give
        /// orders.xsd, and a path without a dot just gains .xsd.
        /// </summary>
        private static string XsdPath(string xmlPath)
        {
            int i = xmlPath.IndexOf(".");
            return (i < 0 ? xmlPath : xmlPath.Substring(0, i)) + ".xsd";
        }

        /// <summary>
        /// 按架构读入数据
        /// </summary>
        public DataSet GetDataSetByXml()
        {
            lock (m_lock)
            {
                DataSet ds = new DataSet();
                // The schema is read before the data so columns get their declared types. With
                // neither file present the DataSet has no tables, and callers that index Tables[0]
                // throw.
                if (File.Exists(m_szXsdPath))
                {
                    ds.ReadXmlSchema(m_szXsdPath);
                }
                if (File.Exists(m_szXmlPath))
                {
                    ds.ReadXml(m_szXmlPath);
                }
                return ds;
            }
        }

        /// <summary>
        /// 第一个表按条件过滤、排序后的视图
        /// </summary>
        public DataView GetDataViewByXml(string rowFilter, string sort)
        {
            // Filter and sort use DataView expression syntax, and an empty string applies none.
            return new DataView(GetDataSetByXml().Tables[0], rowFilter, sort, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// 删除第一个表的全部行
        /// </summary>
        public void DeleteXmlAllRows()
        {
            lock (m_lock)
            {
                DataSet ds = GetDataSetByXml();
                ds.Tables[0].Rows.Clear();
                Save(ds);
            }
        }

        /// <summary>
        /// 在第一个表追加一行（Flag 等布尔列由 "true"/"false" 转换）
        /// </summary>
        public void WriteBoolXml(string[] cols, string[] values)
        {
            lock (m_lock)
            {
                DataSet ds = GetDataSetByXml();
                ds.Tables[0].Rows.Add(NewRow(ds.Tables[0], cols, values));
                Save(ds);
            }
        }

        /// <summary>
        /// 把键列等于 keyValue 的各行的 cols 列改为 values
        /// </summary>
        public void UpdateXmlRow(string[] cols, string[] values, string keyCol, string keyValue)
        {
            lock (m_lock)
            {
                DataSet ds = GetDataSetByXml();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Every matching row is updated, and with no match the file is still rewritten
                    // unchanged.
                    if (row[keyCol].ToString() == keyValue)
                    {
                        SetValues(row, cols, values);
                    }
                }
                Save(ds);
            }
        }

        /// <summary>
        /// 删除键列值在 ids 中的行；成功返回 "true"，否则返回错误信息
        /// </summary>
        public string DeleteXmlRows(string keyCol, string[] ids)
        {
            lock (m_lock)
            {
                try
                {
                    DataSet ds = GetDataSetByXml();
                    DataTable table = ds.Tables[0];
                    // Walks backwards so that RemoveAt does not shift rows that are still to be
                    // checked.
                    for (int i = table.Rows.Count - 1; i >= 0; i--)
                    {
                        if (Array.IndexOf(ids, table.Rows[i][keyCol].ToString()) >= 0)
                        {
                            table.Rows.RemoveAt(i);
                        }
                    }
                    Save(ds);
                    return "true";
                }
                catch (Exception ex)
                {
                    // Errors come back as the exception message instead of being thrown.
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 第二个表第一行第一列存放最大编号
        /// </summary>
        public void UpdateXmlCounter(int counter)
        {
            lock (m_lock)
            {
                DataSet ds = GetDataSetByXml();
                DataTable table = ds.Tables[1];
                // An empty counter table gets one row first so that index 0 exists.
                if (table.Rows.Count == 0)
                {
                    table.Rows.Add(table.NewRow());
                }
                table.Rows[0][0] = counter;
                Save(ds);
            }
        }

        /// <summary>
        /// 在第一个表追加一行；成功返回 "true"，否则返回错误信息
        /// </summary>
        public string WriteXmlByDataSet(string[] cols, string[] values)
        {
            lock (m_lock)
            {
                try
                {
                    DataSet ds = GetDataSetByXml();
                    ds.Tables[0].Rows.Add(NewRow(ds.Tables[0], cols, values));
                    Save(ds);
                    return "true";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 由模板生成新文件（连同架构文件）；新文件已存在时保留原内容
        /// </summary>
        public void WriteNewXml(string templatePath, string newPath)
        {
            lock (m_lock)
            {
                // An existing target is never overwritten, and the schema is copied only when the
                // template has one.
                if (!File.Exists(newPath))
                {
                    File.Copy(templatePath, newPath);
                }
                string newXsd = XsdPath(newPath);
                if (!File.Exists(newXsd) && File.Exists(XsdPath(templatePath)))
                {
                    File.Copy(XsdPath(templatePath), newXsd);
                }
            }
        }

        private static DataRow NewRow(DataTable table, string[] cols, string[] values)
        {
            DataRow row = table.NewRow();
            SetValues(row, cols, values);
            return row;
        }

        private static void SetValues(DataRow row, string[] cols, string[] values)
        {
            // cols and values pair by index, so values must be at least as long as cols.
            for (int i = 0; i < cols.Length; i++)
            {
                DataColumn col = row.Table.Columns[cols[i]];
                if (col.DataType == typeof(bool))
                {
                    // bool.Parse accepts true or false in any case, and any other text throws
                    // FormatException.
                    row[col] = bool.Parse(values[i]);
                }
                else if (string.IsNullOrEmpty(values[i]) && col.DataType != typeof(string))
                {
                    // Empty text in a non-string column stores DBNull, because an empty string
                    // cannot be converted to a type such as an integer.
                    row[col] = DBNull.Value;
                }
                else
                {
                    // The string is assigned as it is, and DataRow converts it to the column type.
                    row[col] = values[i];
                }
            }
        }

        private void Save(DataSet ds)
        {
            // No schema is written into the XML, so on the next read the types again come from the
            // .xsd.
            ds.WriteXml(m_szXmlPath, XmlWriteMode.IgnoreSchema);
        }
    }
}
