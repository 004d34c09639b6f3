namespace TradeClientApp.Library
{
    /// <summary>
    /// Each field holds the inner text of the child element of the same name under a yj node, as
    /// read by FilterAlarm.loadAlarmFileOrig. All fields start as empty strings, never null, and ID
    /// must parse as an int there.
    /// </summary>
    class AlarmInfo
    {
        /// <summary>
        /// ID;
        /// </summary>
        public string ID = string.Empty;
        /// <summary>
        /// 预警类型;
        /// </summary>
        public string YJLX = string.Empty;
        /// <summary>
        /// 预警项;
        /// </summary>
        public string YJX = string.Empty;
        /// <summary>
        /// 比较;
        /// </summary>
        public string GPS = string.Empty;
        /// <summary>
        /// 条件;
        /// </summary>
        public string YJTJ = string.Empty;
        /// <summary>
        /// 值;
        /// </summary>
        public string YJFZ = string.Empty;
        /// <summary>
        /// 预警方式;
        /// </summary>
        public string YJFS = string.Empty;
        /// <summary>
        /// 声音提示;
        /// </summary>
        public string SYDZ = string.Empty;
        /// <summary>
        /// 最近触发时间;
        /// </summary>
        public string ZJCFSJ = string.Empty;
        /// <summary>
        /// 预警有效时段;
        /// </summary>
        public string YJYXSD = string.Empty;
        /// <summary>
        /// 是否有效;
        /// </summary>
        public string SFYX = string.Empty;
        /// <summary>
        /// 下单时间段;
        /// </summary>
        public string XDSJD = string.Empty;
        /// <summary>
        /// 触发次数
        /// </summary>
        public string CFCS = string.Empty;
    }
}
