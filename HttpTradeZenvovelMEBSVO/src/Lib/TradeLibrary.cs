/*
 * Implements the trading interface on top of HTTPCommunicate: each public call copies the caller's
 * request into a wire request by member name, sends it through Send to the address chosen by
 * m_iCurrentServerNo, and copies the reply's result line and records into the caller's response
 * types. Send is the single place that stamps the session number, turns every communication error
 * into RetCode_CommunicateFail and copies the result line. Logon and Logoff set and clear the
 * session, GetSysTime advances the heartbeat counters, and Initialize resets all of it; the fields
 * are used without locking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using HttpTrade.Zenvovel.MEBS.VO;
using ToolsLibrary;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 交易通讯组件：把请求数据类转成协议请求发给交易服务器，再把应答转成返回数据类。
    /// 请求数据类的字段与协议请求的同名属性对应，应答的同名属性与返回数据类的字段对应。
    /// 登录成功后记下会话号，之后的请求都带上它。
    /// </summary>
    public partial class TradeLibrary : ITradeLibrary, IDisposable
    {
        /// <summary>
        /// 通讯失败(连不上、超时、应答格式不对)时的返回码
        /// </summary>
        public const long RetCode_CommunicateFail = -1;

        /// <summary>
        /// One HTTP client per instance; its logging flag is exposed as this class's IsWriteLog.
        /// </summary>
        private HTTPCommunicate m_oHttp = new HTTPCommunicate();
        private string m_szCommunicationUrl = string.Empty;
        /// <summary>
        /// Index into the ';'-separated address list; out-of-range values fall back to the first
        /// address in CurrentUrl rather than failing.
        /// </summary>
        private int m_iCurrentServerNo;
        /// <summary>
        /// Set at logon from the caller's request; the parameterless order queries send it.
        /// </summary>
        private string m_szUserID = string.Empty;
        /// <summary>
        /// Zero until Logon succeeds and again after Logoff, Initialize or Dispose; Send copies it
        /// into every UserReqVO.
        /// </summary>
        private long m_lSessionID;
        /// <summary>
        /// 心跳已取回的最新公告号与成交号；成交号 -1 表示还没取过，服务器只告诉当前的最新号
        /// </summary>
        private long m_lLastID;
        private long m_lLastTradeID = -1;

        public string CommunicationUrl
        {
            get { return m_szCommunicationUrl; }
            // A null list is stored as empty so CurrentUrl can split it without a null check.
            set { m_szCommunicationUrl = value ?? string.Empty; }
        }

        public bool IsWriteLog
        {
            get { return m_oHttp.IsWriteLog; }
            set { m_oHttp.IsWriteLog = value; }
        }

        /// <summary>
        /// 回到未登录状态，线路从 0 号起
        /// </summary>
        public void Initialize()
        {
            // The address list itself is kept; only the chosen line returns to the first one.
            m_iCurrentServerNo = 0;
            m_szUserID = string.Empty;
            m_lSessionID = 0;
            m_lLastID = 0;
            m_lLastTradeID = -1;
        }

        /// <summary>
        /// 把本次的访问统计存入 StorageController.DirectoryPath
        /// </summary>
        public void Dispose()
        {
            // Exceptions are logged rather than thrown, so disposal always goes on to clear the
            // session.
            try
            {
                // The same lock Record uses, so no call can add a row while the table is saved.
                lock (HTTPCommunicate.LockTradeProtocolStatistic)
                {
                    if (HTTPCommunicate._TradeProtocolStatisticContainer.TradeProtocolStatistic.Count > 0)
                    {
                        // The table is static, so this saves every instance's calls; it is not
                        // emptied, so a later Dispose saves those rows again, and two disposals in
                        // the same second share one file name.
                        StorageController.SaveFile(HTTPCommunicate._TradeProtocolStatisticContainer,
                            Path.Combine(StorageController.DirectoryPath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".dat"));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            m_lSessionID = 0;
        }

        public int GetCurrentServerNo()
        {
            return m_iCurrentServerNo;
        }

        public void SetCurrentServerNo(int serverNo)
        {
            // No range check; an index past the list makes CurrentUrl use the first address.
            m_iCurrentServerNo = serverNo;
        }

        public void InitLastTradeId()
        {
            m_lLastTradeID = -1;
        }

        /// <summary>
        /// 当前线路的地址：CommunicationUrl 中以 ';' 分隔的第 m_iCurrentServerNo 个，没有时用第一个
        /// </summary>
        private string CurrentUrl
        {
            get
            {
                string[] urls = m_szCommunicationUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (urls.Length == 0)
                {
                    // An empty address goes to Communicate, and whatever it throws ends in Send's
                    // catch as a communication failure.
                    return string.Empty;
                }
                // Example: "a; b;;c" splits into "a", " b", "c"; server no 1 gives "b" after Trim,
                // server no 3 gives "a".
                return urls[m_iCurrentServerNo >= 0 && m_iCurrentServerNo < urls.Length ? m_iCurrentServerNo : 0].Trim();
            }
        }

        #region 协议

        public LogonResponseVO Logon(LogonRequestVO req)
        {
            LogonReqVO wire = new LogonReqVO();
            Copy(req, wire);
            ResultRepVO<LogonRepResult> rep = new ResultRepVO<LogonRepResult>();
            LogonResponseVO res = new LogonResponseVO();
            // The session is kept only when the server was reached and returned success;
            // rep.Result is non-null whenever Send returns true.
            if (Send(wire, rep, res) && res.RetCode == ErrorCode.SUCCESS)
            {
                m_szUserID = req.UserID;
                m_lSessionID = rep.Result.SessionID;
                // A fresh logon starts trade tracking over as if nothing had been fetched.
                m_lLastTradeID = -1;
            }
            return res;
        }

        public ResponseVO CheckUser(string userId)
        {
            ResponseVO res = new ResponseVO();
            // Only the result line is read; res already shows success or failure, so Send's return
            // is not needed.
            Send(new UserReqVO(ProtocolName.check_user) { UserID = userId }, new ResultRepVO<RepResult>(), res);
            return res;
        }

        public ResponseVO Logoff(string userId)
        {
            ResponseVO res = new ResponseVO();
            // Send stamps the still-current session on this request before it is cleared below; a
            // failed logoff keeps the session.
            if (Send(new UserReqVO(ProtocolName.logoff) { UserID = userId }, new ResultRepVO<RepResult>(), res)
                && res.RetCode == ErrorCode.SUCCESS)
            {
                m_lSessionID = 0;
            }
            return res;
        }

        public ResponseVO ChangePwd(ChgPwdRequestVO req)
        {
            ChgPwdReqVO wire = new ChgPwdReqVO();
            Copy(req, wire);
            ResponseVO res = new ResponseVO();
            Send(wire, new ResultRepVO<RepResult>(), res);
            return res;
        }

        public VerifyVersionResponseVO VerifyVersion(VerifyVersionRequestVO req)
        {
            UserReqVO wire = new UserReqVO(ProtocolName.verify_version);
            Copy(req, wire);
            VerifyVersionResponseVO res = new VerifyVersionResponseVO();
            Send(wire, new ResultRepVO<VersionRepResult>(), res);
            return res;
        }

        /// <summary>
        /// 心跳：只取回上次以后的公告与成交
        /// </summary>
        public SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req)
        {
            SysTimeReqVO wire = new SysTimeReqVO();
            Copy(req, wire);
            // Set after Copy, so these always override whatever the caller put in req.
            wire.LastID = m_lLastID;
            wire.LastTradeID = m_lLastTradeID;
            SysTimeRepVO rep = new SysTimeRepVO();
            SysTimeQueryResponseVO res = new SysTimeQueryResponseVO();
            if (Send(wire, rep, res))
            {
                // Lists are filled whenever the server answered, even with an error code, while
                // the counters below move only on success.
                res.TradeMessageList = ToList<TradeMessage>(rep.RecList);
                res.BroadcastList = ToList<Broadcast>(rep.BroadcastList);
                if (res.RetCode == ErrorCode.SUCCESS)
                {
                    // Math.Max keeps both numbers from moving back: with m_lLastTradeID at 120 a
                    // reply of 100 leaves 120, while the first reply after -1 takes the server's
                    // value.
                    m_lLastID = Math.Max(m_lLastID, res.LastID);
                    m_lLastTradeID = Math.Max(m_lLastTradeID, res.LastTradeID);
                }
            }
            return res;
        }

        /// <summary>
        /// 系统公告查询；通讯失败时应答没有首行
        /// </summary>
        public SysMessageRepVO GetSysMessageInfo(SysMessageReqVO req)
        {
            SysMessageRepVO rep = new SysMessageRepVO();
            ResponseVO res = new ResponseVO();
            // The raw reply object is returned and res only supplies the failure text for the log,
            // so on failure the caller gets an empty or partly filled object.
            if (!Send(req, rep, res))
            {
                Logger.wirte(MsgType.Error, res.RetMessage);
            }
            return rep;
        }

        public FirmInfoResponseVO GetFirmInfo(string userId)
        {
            ListRepVO<FirmInfoRepResult, M_Code> rep = new ListRepVO<FirmInfoRepResult, M_Code>();
            FirmInfoResponseVO res = new FirmInfoResponseVO();
            if (Send(new UserReqVO(ProtocolName.firm_info) { UserID = userId }, rep, res))
            {
                res.CDS = ToList<Code>(rep.RecList);
            }
            return res;
        }

        public void GetFirmInfoDetail(FirmInfoDetailRequestVO req, ref ResponseReturnValue retVal)
        {
            ResponseVO res = new ResponseVO();
            // Sends firm_info but reads only the result line, discarding any records.
            Send(new UserReqVO(ProtocolName.firm_info) { UserID = req.UserID }, new ResultRepVO<FirmInfoRepResult>(), res);
            retVal.SetResponseReturnValue(res.RetCode, res.RetMessage, ProtocolName.firm_info.ToString());
            // Any non-success code, including RetCode_CommunicateFail, marks the return value as
            // an error.
            retVal.IsError = res.RetCode != ErrorCode.SUCCESS;
        }

        public FirmbreedQueryResponseVO FirmbreedQuery(string userId)
        {
            ListRepVO<RepResult, M_FirmBreedInfo> rep = new ListRepVO<RepResult, M_FirmBreedInfo>();
            FirmbreedQueryResponseVO res = new FirmbreedQueryResponseVO();
            if (Send(new UserReqVO(ProtocolName.directfirmbreed_query) { UserID = userId }, rep, res))
            {
                res.FirmBreedInfoList = ToList<FirmBreedInfo>(rep.RecList);
            }
            return res;
        }

        public MarketQueryResponseVO MarketQuery(MarketQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(ProtocolName.market_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_MarkeInfo> rep = new ListRepVO<RepResult, M_MarkeInfo>();
            MarketQueryResponseVO res = new MarketQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.MarkeInfoList = ToList<MarkeInfo>(rep.RecList);
            }
            return res;
        }

        public CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(ProtocolName.commodity_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_CommodityInfo> rep = new ListRepVO<RepResult, M_CommodityInfo>();
            CommodityQueryResponseVO res = new CommodityQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.CommodityInfoList = ToList<CommodityInfo>(rep.RecList);
            }
            return res;
        }

        public CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(ProtocolName.commdata_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_CommData> rep = new ListRepVO<RepResult, M_CommData>();
            CommDataQueryResponseVO res = new CommDataQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.CommDataList = ToList<CommData>(rep.RecList);
            }
            return res;
        }

        public QuerydateqtyResponseVO Querydateqty(QuerydateqtyRequestVO req)
        {
            QuerydateqtyReqVO wire = new QuerydateqtyReqVO();
            Copy(req, wire);
            ListRepVO<RepResult, M_TotalRow> rep = new ListRepVO<RepResult, M_TotalRow>();
            QuerydateqtyResponseVO res = new QuerydateqtyResponseVO();
            if (Send(wire, rep, res))
            {
                res.totalRowList = ToList<TotalRow>(rep.RecList);
            }
            return res;
        }

        /// <summary>
        /// 委托；成功时返回委托单号与委托时间
        /// </summary>
        public ResponseVO Order(OrderRequestVO req)
        {
            OrderReqVO wire = new OrderReqVO();
            Copy(req, wire);
            ResponseVO res = new ResponseVO();
            // Copy uses the result's runtime type, so OrderRepResult members reach res wherever
            // res has same-named writable members.
            Send(wire, new ResultRepVO<OrderRepResult>(), res);
            return res;
        }

        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO req)
        {
            WithDrawOrderReqVO wire = new WithDrawOrderReqVO();
            Copy(req, wire);
            ResponseVO res = new ResponseVO();
            Send(wire, new ResultRepVO<RepResult>(), res);
            return res;
        }

        /// <summary>
        /// 未成交(含部分成交)的委托
        /// </summary>
        public OrderQueryResponseVO OrderQuery(OrderQueryRequestVO req)
        {
            return QueryOrder(ProtocolName.order_query, req);
        }

        public OrderQueryResponseVO OrderQuery()
        {
            // Uses the user id stored at logon; before any logon it is empty.
            return OrderQuery(new OrderQueryRequestVO() { UserID = m_szUserID });
        }

        /// <summary>
        /// 当日全部委托
        /// </summary>
        public OrderQueryResponseVO AllOrderQuery(OrderQueryRequestVO req)
        {
            return QueryOrder(ProtocolName.all_order_query, req);
        }

        public OrderQueryResponseVO AllOrderQuery()
        {
            return AllOrderQuery(new OrderQueryRequestVO() { UserID = m_szUserID });
        }

        /// <summary>
        /// Shared by OrderQuery and AllOrderQuery; only the protocol name differs.
        /// </summary>
        private OrderQueryResponseVO QueryOrder(ProtocolName name, OrderQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(name);
            Copy(req, wire);
            ListRepVO<RepResult, M_OrderInfo> rep = new ListRepVO<RepResult, M_OrderInfo>();
            OrderQueryResponseVO res = new OrderQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.OrderInfoList = ToList<OrderInfo>(rep.RecList);
            }
            return res;
        }

        public OrderQueryPagingResponseVO AllOrderQueryPaging(OrderQueryPagingRequestVO req)
        {
            OrderQueryPagingReqVO wire = new OrderQueryPagingReqVO();
            Copy(req, wire);
            ListRepVO<PagingRepResult, M_OrderInfo> rep = new ListRepVO<PagingRepResult, M_OrderInfo>();
            OrderQueryPagingResponseVO res = new OrderQueryPagingResponseVO();
            if (Send(wire, rep, res))
            {
                res.OrderInfoList = ToList<OrderInfo>(rep.RecList);
                // Copy calls GetType on its target, so res.TotalRow must already be non-null; it
                // receives the paging totals from the result line.
                Copy(rep.Result, res.TotalRow);
            }
            return res;
        }

        public TradeQueryResponseVO TradeQuery(TradeQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(ProtocolName.trade_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_TradeInfo> rep = new ListRepVO<RepResult, M_TradeInfo>();
            TradeQueryResponseVO res = new TradeQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.TradeInfoList = ToList<TradeInfo>(rep.RecList);
            }
            return res;
        }

        public TradeQueryPagingResponseVO TradeQueryPaging(TradeQueryPagingRequestVO req)
        {
            TradeQueryPagingReqVO wire = new TradeQueryPagingReqVO();
            Copy(req, wire);
            ListRepVO<PagingRepResult, M_TradeInfo> rep = new ListRepVO<PagingRepResult, M_TradeInfo>();
            TradeQueryPagingResponseVO res = new TradeQueryPagingResponseVO();
            if (Send(wire, rep, res))
            {
                res.TradeInfoList = ToList<TradeInfo>(rep.RecList);
                // As with TotalRow, res.TradeTotalRow must already be non-null.
                Copy(rep.Result, res.TradeTotalRow);
            }
            return res;
        }

        public HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO req)
        {
            QueryReqVO wire = new QueryReqVO(ProtocolName.holding_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_HoldingInfo> rep = new ListRepVO<RepResult, M_HoldingInfo>();
            HoldingQueryResponseVO res = new HoldingQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.HoldingInfoList = ToList<HoldingInfo>(rep.RecList);
            }
            return res;
        }

        /// <summary>
        /// 持仓明细：按开仓价分行
        /// </summary>
        public HoldingDetailResponseVO HoldPtByPrice(HoldingDetailRequestVO req)
        {
            UserReqVO wire = new UserReqVO(ProtocolName.holdptbyprice_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_HoldingDetailInfo> rep = new ListRepVO<RepResult, M_HoldingDetailInfo>();
            HoldingDetailResponseVO res = new HoldingDetailResponseVO();
            if (Send(wire, rep, res))
            {
                res.HoldingDetailInfoList = ToList<HoldingDetailInfo>(rep.RecList);
            }
            return res;
        }

        /// <summary>
        /// 条件单；成功时 OrderNo 为条件单号
        /// </summary>
        public ConditionOrderResponseVO ConditionOrder(ConditionOrderRequestVO req)
        {
            ConditionOrderReqVO wire = new ConditionOrderReqVO();
            Copy(req, wire);
            ConditionOrderResponseVO res = new ConditionOrderResponseVO();
            Send(wire, new ResultRepVO<OrderRepResult>(), res);
            return res;
        }

        public ConditionRevokeResponseVO ConditionRevoke(ConditionRevokeRequestVO req)
        {
            ConditionRevokeReqVO wire = new ConditionRevokeReqVO();
            Copy(req, wire);
            ConditionRevokeResponseVO res = new ConditionRevokeResponseVO();
            Send(wire, new ResultRepVO<RepResult>(), res);
            return res;
        }

        public ConditionQueryResponseVO ConditionQuery(ConditionQueryRequestVO req)
        {
            ConditionQueryReqVO wire = new ConditionQueryReqVO();
            Copy(req, wire);
            ListRepVO<PagingRepResult, M_ConditionOrderInfo> rep = new ListRepVO<PagingRepResult, M_ConditionOrderInfo>();
            ConditionQueryResponseVO res = new ConditionQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.ConditionQueryInfoList = ToList<ConditionQueryOrderInfo>(rep.RecList);
                // res.TotalInfo must likewise already exist to receive the paging totals.
                Copy(rep.Result, res.TotalInfo);
            }
            return res;
        }

        #endregion

        /// <summary>
        /// 带上会话号发送请求，把应答首行复制到 res。通讯失败时 res 为 RetCode_CommunicateFail
        /// 与失败原因，返回 false。
        /// </summary>
        private bool Send<TResult>(ReqVO req, ResultRepVO<TResult> rep, ResponseVO res) where TResult : RepResult
        {
            // Every UserReqVO gets the current session, overwriting any value copied from the
            // caller; other request types go out without one.
            UserReqVO userReq = req as UserReqVO;
            if (userReq != null)
            {
                userReq.SessionID = m_lSessionID;
            }
            try
            {
                // Any failure inside, from an unreachable address to malformed XML, is caught
                // below; Communicate has already recorded the statistics.
                m_oHttp.Communicate(CurrentUrl, req, rep);
                // A reply without a result line counts as a communication failure, so callers can
                // rely on rep.Result after a true return.
                if (rep.Result == null)
                {
                    throw new FormatException("应答中没有 " + SystemKey.xml_resp_result);
                }
            }
            catch (Exception ex)
            {
                // The server's result line is not copied on failure, so res holds only this code
                // and message.
                res.RetCode = RetCode_CommunicateFail;
                res.RetMessage = "与交易服务器通讯失败：" + ex.Message;
                if (m_oHttp.IsWriteLog)
                {
                    ToolsLibrary.IO.WriteLog.WriteMsg(req.Name + " " + res.RetMessage);
                }
                return false;
            }
            // Outside the try: a value Convert.ChangeType cannot convert throws from here to the
            // caller instead of becoming a failure code.
            Copy(rep.Result, res);
            return true;
        }

        /// <summary>
        /// 逐条复制记录
        /// </summary>
        private static List<T> ToList<T>(IEnumerable recs) where T : new()
        {
            List<T> list = new List<T>();
            // recs is non-generic so any record list type can be passed; an empty one yields an
            // empty list.
            foreach (object rec in recs)
            {
                T item = new T();
                Copy(rec, item);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 把 from 的公共字段或可读属性的值赋给 to 的同名公共字段或可写属性(只复制简单类型，
        /// 值为 null 的不复制)
        /// </summary>
        private static void Copy(object from, object to)
        {
            Type fromType = from.GetType();
            // Only public instance members of the target are considered; methods and read-only
            // properties are skipped below.
            foreach (MemberInfo member in to.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo toField = member as FieldInfo;
                PropertyInfo toProperty = member as PropertyInfo;
                if (toField == null && (toProperty == null || !toProperty.CanWrite))
                {
                    continue;
                }
                object value;
                // A source field wins over a property of the same name; names match exactly, case
                // included.
                FieldInfo fromField = fromType.GetField(member.Name);
                PropertyInfo fromProperty = fromField == null ? fromType.GetProperty(member.Name) : null;
                if (fromField != null)
                {
                    value = fromField.GetValue(from);
                }
                else if (fromProperty != null && fromProperty.CanRead)
                {
                    value = fromProperty.GetValue(from, null);
                }
                else
                {
                    continue;
                }
                // null is not IConvertible, so null values are skipped, as are lists and nested
                // objects; strings, numbers, bool and DateTime pass.
                if (!(value is IConvertible))
                {
                    continue;
                }
                if (toField != null)
                {
                    // Convert.ChangeType converts between simple types, e.g. string "12" into long
                    // 12; text that cannot be parsed throws FormatException.
                    toField.SetValue(to, Convert.ChangeType(value, toField.FieldType));
                }
                else
                {
                    toProperty.SetValue(to, Convert.ChangeType(value, toProperty.PropertyType), null);
                }
            }
        }
    }
}
