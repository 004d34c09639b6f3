/*
 * Keeps the user settings of the [Set] section of Trade.ini as one shared instance. The
 * constructor reads every cached key once through ReadBool and ReadInt, each with its own fallback
 * value, and the getters then return the cached fields without touching the file. Each setter
 * updates its field and then writes the new text back through Write, so memory and file stay in
 * step. DisposeInstance drops the shared instance, and the next GetInstance builds a new one that
 * reads the file again. That is the only way values edited outside the class reach the cached
 * properties.
 */
using System;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 用户设置，保存在 Trade.ini 的 [Set] 节，键名与属性名相同；赋值即写回文件
    /// </summary>
    public class IniData
    {
        private const string SECTION = "Set";

        /// <summary>
        /// Shared instance; null until the first GetInstance call and again after DisposeInstance.
        /// </summary>
        private static IniData m_instance;
        /// <summary>
        /// Guards the creation and clearing of m_instance and is also taken by Write, so a file
        /// write through this class never overlaps an instance swap or another write.
        /// </summary>
        private static readonly object m_lock = new object();

        private IniFile m_iniFile;

        private string m_szLanguage;
        private int m_iCloseMode;
        private bool m_bShowDialog;
        private bool m_bFailShowDialog;
        private bool m_bSuccessShowDialog;
        private bool m_bClearData;
        private bool m_bSetDoubleClick;
        private bool m_bAutoAddBSPQ;
        private bool m_bAutoRefresh;
        private bool m_bLockEnable;
        private int m_iLockTime;
        private bool m_bAutoPrice;
        private bool m_bKeyEnterOrder;
        private bool m_bUpDownFocus;
        private bool m_bLimitFocus;
        private bool m_bHideHQ;

        private IniData(string iniPath)
        {
            m_iniFile = new IniFile(iniPath);
            // Language is read as raw text with no fallback, so whatever IniReadValue returns for
            // a missing key is kept as is.
            m_szLanguage = m_iniFile.IniReadValue(SECTION, "Language");
            // The second argument is the fallback handed to the shared parser, e.g. 1 for
            // CloseMode and 10 for LockTime.
            m_iCloseMode = ReadInt("CloseMode", 1);
            m_bShowDialog = ReadBool("ShowDialog", true);
            m_bFailShowDialog = ReadBool("FailShowDialog", true);
            m_bSuccessShowDialog = ReadBool("SuccessShowDialog", false);
            m_bClearData = ReadBool("ClearData", true);
            m_bSetDoubleClick = ReadBool("SetDoubleClick", true);
            m_bAutoAddBSPQ = ReadBool("AutoAddBSPQ", true);
            m_bAutoRefresh = ReadBool("AutoRefresh", true);
            m_bLockEnable = ReadBool("LockEnable", false);
            m_iLockTime = ReadInt("LockTime", 10);
            m_bAutoPrice = ReadBool("AutoPrice", true);
            m_bKeyEnterOrder = ReadBool("KeyEnterOrder", false);
            m_bUpDownFocus = ReadBool("UpDownFocus", true);
            m_bLimitFocus = ReadBool("LimitFocus", false);
            m_bHideHQ = ReadBool("HideHQ", false);
        }

        /// <summary>
        /// 取得唯一实例（首次调用时读取 Trade.ini）
        /// </summary>
        public static IniData GetInstance()
        {
            // Creation happens inside the lock, so two threads calling at once still get the same
            // instance and the file is read only once per instance.
            lock (m_lock)
            {
                if (m_instance == null)
                {
                    m_instance = new IniData("Trade.ini");
                }
                return m_instance;
            }
        }

        /// <summary>
        /// 释放实例，下次 GetInstance 时重新读取 Trade.ini
        /// </summary>
        public static void DisposeInstance()
        {
            lock (m_lock)
            {
                // Callers that still hold the old instance keep using it and its cached values;
                // only later GetInstance calls see the re-read file.
                m_instance = null;
            }
        }

        /// <summary>
        /// 浮动提示窗口（公告、成交回报）停留的秒数
        /// </summary>
        public int FloatAlertWindowStayTime
        {
            // Unlike the other properties this one is not cached: every get reads the file again
            // with 5 as the fallback, so an edit to the key applies without re-creating the
            // instance.
            get { return ReadInt("FloatAlertWindowStayTime", 5); }
        }

        /// <summary>
        /// 语言："0" 或空为中文，其它为英文
        /// </summary>
        public string Language
        {
            get { return m_szLanguage; }
            // The field is changed first, then the text is written to the file unchanged.
            set { m_szLanguage = value; Write("Language", value); }
        }

        /// <summary>
        /// 平仓方式：1 一般平仓 2 按时间平仓 3 指定价平仓
        /// </summary>
        public int CloseMode
        {
            get { return m_iCloseMode; }
            // Numbers are stored as their ToString text, e.g. 3 as "3"; the bool setters below
            // write "True" or "False".
            set { m_iCloseMode = value; Write("CloseMode", value.ToString()); }
        }

        /// <summary>
        /// 下单前确认
        /// </summary>
        public bool ShowDialog
        {
            get { return m_bShowDialog; }
            set { m_bShowDialog = value; Write("ShowDialog", value.ToString()); }
        }

        /// <summary>
        /// 下单失败时弹出提示
        /// </summary>
        public bool FailShowDialog
        {
            get { return m_bFailShowDialog; }
            set { m_bFailShowDialog = value; Write("FailShowDialog", value.ToString()); }
        }

        /// <summary>
        /// 成交时弹出提示
        /// </summary>
        public bool SuccessShowDialog
        {
            get { return m_bSuccessShowDialog; }
            set { m_bSuccessShowDialog = value; Write("SuccessShowDialog", value.ToString()); }
        }

        /// <summary>
        /// 下单后清空输入
        /// </summary>
        public bool ClearData
        {
            get { return m_bClearData; }
            set { m_bClearData = value; Write("ClearData", value.ToString()); }
        }

        /// <summary>
        /// 双击行情或持仓时带入下单
        /// </summary>
        public bool SetDoubleClick
        {
            get { return m_bSetDoubleClick; }
            set { m_bSetDoubleClick = value; Write("SetDoubleClick", value.ToString()); }
        }

        /// <summary>
        /// 自动填入买卖价格
        /// </summary>
        public bool AutoAddBSPQ
        {
            get { return m_bAutoAddBSPQ; }
            set { m_bAutoAddBSPQ = value; Write("AutoAddBSPQ", value.ToString()); }
        }

        /// <summary>
        /// 自动刷新委托、成交
        /// </summary>
        public bool AutoRefresh
        {
            get { return m_bAutoRefresh; }
            set { m_bAutoRefresh = value; Write("AutoRefresh", value.ToString()); }
        }

        /// <summary>
        /// 空闲时自动锁屏
        /// </summary>
        public bool LockEnable
        {
            get { return m_bLockEnable; }
            set { m_bLockEnable = value; Write("LockEnable", value.ToString()); }
        }

        /// <summary>
        /// 锁屏前的空闲分钟数
        /// </summary>
        public int LockTime
        {
            get { return m_iLockTime; }
            set { m_iLockTime = value; Write("LockTime", value.ToString()); }
        }

        /// <summary>
        /// 选中商品时价格取自行情
        /// </summary>
        public bool AutoPrice
        {
            // This and the following four properties have no setter: they change only by editing
            // Trade.ini and take effect after DisposeInstance and a new GetInstance.
            get { return m_bAutoPrice; }
        }

        /// <summary>
        /// 回车直接下单（否则回车把焦点移到下单按钮）
        /// </summary>
        public bool KeyEnterOrder
        {
            get { return m_bKeyEnterOrder; }
        }

        /// <summary>
        /// 上下键切换输入框（否则用左右键）
        /// </summary>
        public bool UpDownFocus
        {
            get { return m_bUpDownFocus; }
        }

        /// <summary>
        /// 输入焦点只在买卖方向、数量、价格与下单按钮间循环，不回到商品框
        /// </summary>
        public bool LimitFocus
        {
            get { return m_bLimitFocus; }
        }

        /// <summary>
        /// 收起右侧的行情区
        /// </summary>
        public bool HideHQ
        {
            get { return m_bHideHQ; }
        }

        /// <summary>
        /// Reads the key's text from [Set] and leaves both parsing and the fallback to
        /// Tools.StrToBool; ReadInt does the same with StrToInt.
        /// </summary>
        private bool ReadBool(string key, bool defaultValue)
        {
            return ToolsLibrary.util.Tools.StrToBool(m_iniFile.IniReadValue(SECTION, key), defaultValue);
        }

        private int ReadInt(string key, int defaultValue)
        {
            return ToolsLibrary.util.Tools.StrToInt(m_iniFile.IniReadValue(SECTION, key), defaultValue);
        }

        /// <summary>
        /// Only the file write is locked; the calling setter has already updated its field before
        /// this runs.
        /// </summary>
        private void Write(string key, string value)
        {
            lock (m_lock)
            {
                m_iniFile.IniWriteValue(SECTION, key, value);
            }
        }
    }
}
