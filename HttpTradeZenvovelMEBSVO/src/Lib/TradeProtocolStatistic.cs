/*
 * Records call timings per protocol and address, and saves or loads them as binary files. A
 * TradeProtocolStatisticContainer holds one TradeProtocolStatistic per key, plus a begin time and
 * an end time. Each call is fed into its entry through Add, which keeps a running minimum,
 * maximum, total and counts, so the average comes out on read without storing each sample.
 * StorageController writes a whole object graph with BinaryFormatter and reads it back as object,
 * so every type in that graph must stay [Serializable].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 一段时间内各协议的访问统计
    /// </summary>
    [Serializable]
    public class TradeProtocolStatisticContainer
    {
        /// <summary>
        /// Both times start at the moment the container is built, and nothing in the class moves
        /// them afterwards, so a caller must set EndTime to close the window.
        /// </summary>
        private DateTime m_dtBeginTime = DateTime.Now;
        private DateTime m_dtEndTime = DateTime.Now;
        /// <summary>
        /// Handed out as IDictionary with no wrapping, so callers create and insert entries
        /// themselves; a lookup of a missing key is not filled in for them.
        /// </summary>
        private Dictionary<string, TradeProtocolStatistic> m_dicStatistic = new Dictionary<string, TradeProtocolStatistic>();

        public DateTime BeginTime
        {
            get { return m_dtBeginTime; }
            set { m_dtBeginTime = value; }
        }

        public DateTime EndTime
        {
            get { return m_dtEndTime; }
            set { m_dtEndTime = value; }
        }

        /// <summary>
        /// 键为 "协议名 地址"
        /// </summary>
        public IDictionary<string, TradeProtocolStatistic> TradeProtocolStatistic
        {
            get { return m_dicStatistic; }
        }
    }

    /// <summary>
    /// 一个协议在一个地址上的访问统计(时间单位：毫秒)；属性即统计表的列
    /// </summary>
    [Serializable]
    public class TradeProtocolStatistic
    {
        private string m_szProtocolName;
        private string m_szServerName;
        private string m_szProtocolAddress;
        private long m_lFastestTime;
        private long m_lSlowestTime;
        private long m_lTotalTime;
        private int m_iSuccessCount;
        private int m_iFailCount;
        private DateTime m_dtLastTime;

        public TradeProtocolStatistic(string protocolName, string url)
        {
            m_szProtocolName = protocolName;
            m_szProtocolAddress = url;
            Uri uri;
            // An absolute URL yields its Authority, the host plus any non-default port, so entries
            // at different paths on one server share a ServerName; text that is not an absolute
            // URL, such as a relative path, is kept whole.
            m_szServerName = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Authority : url;
        }

        public string ProtocolName { get { return m_szProtocolName; } }
        public string ServerName { get { return m_szServerName; } }
        public string ProtocolAddress { get { return m_szProtocolAddress; } }
        public long FastestTime { get { return m_lFastestTime; } }
        public long SlowestTime { get { return m_lSlowestTime; } }
        /// <summary>
        /// Integer division over successes only, so failures never pull it down: a total of 250
        /// over 2 successes gives 125, and with no successes it returns 0 instead of dividing by
        /// zero.
        /// </summary>
        public long AverageTime { get { return m_iSuccessCount == 0 ? 0 : m_lTotalTime / m_iSuccessCount; } }
        public int SuccessCount { get { return m_iSuccessCount; } }
        public int FailCount { get { return m_iFailCount; } }
        public int AccessCount { get { return m_iSuccessCount + m_iFailCount; } }
        public DateTime LastTime { get { return m_dtLastTime; } }

        /// <summary>
        /// 记一次访问；耗时只统计成功的访问
        /// </summary>
        public void Add(long elapsed, bool success)
        {
            // Stamped before the success test, so LastTime also moves for failed calls.
            m_dtLastTime = DateTime.Now;
            if (!success)
            {
                m_iFailCount++;
                return;
            }
            // The zero-count test is needed because the field starts at 0, which no positive time
            // would ever undercut; for example Add(120,true) then Add(80,true) leaves fastest 80,
            // slowest 120, total 200, average 100.
            if (m_iSuccessCount == 0 || elapsed < m_lFastestTime)
            {
                m_lFastestTime = elapsed;
            }
            if (elapsed > m_lSlowestTime)
            {
                m_lSlowestTime = elapsed;
            }
            m_lTotalTime += elapsed;
            m_iSuccessCount++;
        }
    }

    /// <summary>
    /// 访问统计的存档：TradeLibrary.Dispose 把本次的统计存入 DirectoryPath，统计窗口列出并读取
    /// </summary>
    public class StorageController
    {
        public static string DirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeProtocolStatistic");

        public static object LoadFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                // The result is a plain object that the caller must cast, for example to
                // TradeProtocolStatisticContainer.
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public static void SaveFile(object value, string fileName)
        {
            // Creating the folder first lets the first save work when it is absent; File.Create
            // then replaces any file of the same name.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (FileStream stream = File.Create(fileName))
            {
                new BinaryFormatter().Serialize(stream, value);
            }
        }
    }
}
