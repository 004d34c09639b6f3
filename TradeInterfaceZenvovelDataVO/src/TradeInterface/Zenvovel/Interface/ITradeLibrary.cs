/*
 * One method per trade-server request, grouped as session, reference data, orders and queries,
 * spot listing, and condition orders. TradePlugin uses it in a fixed order: set CommunicationUrl,
 * call Initialize and then Logon, make the other requests, and finish with Logoff and Dispose.
 * Most methods return their reply object. GetFirmInfoDetail instead hands its result back through
 * the ref ResponseReturnValue argument.
 */
using TradeInterface.Zenvovel.DataVO;

namespace TradeInterface.Zenvovel.Interface
{
    /// <summary>
    /// 交易通讯组件接口：每个方法向交易服务器发送一个请求并返回其应答；
    /// 通讯失败时返回 RetCode 不为 0 且带有 RetMessage 的应答
    /// </summary>
    public interface ITradeLibrary
    {
        /// <summary>
        /// 交易服务器地址，多条线路以 ';' 分隔，按线路号选用
        /// </summary>
        string CommunicationUrl { get; set; }
        bool IsWriteLog { get; set; }
        void Initialize();
        void Dispose();

        LogonResponseVO Logon(LogonRequestVO req);
        ResponseVO CheckUser(string userId);
        ResponseVO Logoff(string userId);
        ResponseVO ChangePwd(ChgPwdRequestVO req);
        VerifyVersionResponseVO VerifyVersion(VerifyVersionRequestVO req);
        SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req);

        CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req);
        CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO req);
        MarketQueryResponseVO MarketQuery(MarketQueryRequestVO req);
        FirmbreedQueryResponseVO FirmbreedQuery(string userId);
        FirmInfoResponseVO GetFirmInfo(string userId);
        /// <summary>
        /// This is the only request here that returns void. The caller reads the outcome from
        /// retVal after the call, so it must pass a variable that is already assigned, as ref
        /// requires.
        /// </summary>
        void GetFirmInfoDetail(FirmInfoDetailRequestVO req, ref ResponseReturnValue retVal);
        QuerydateqtyResponseVO Querydateqty(QuerydateqtyRequestVO req);

        ResponseVO Order(OrderRequestVO req);
        ResponseVO WithDrawOrder(WithDrawOrderRequestVO req);
        OrderQueryResponseVO OrderQuery(OrderQueryRequestVO req);
        OrderQueryResponseVO OrderQuery();
        OrderQueryResponseVO AllOrderQuery(OrderQueryRequestVO req);
        OrderQueryResponseVO AllOrderQuery();
        OrderQueryPagingResponseVO AllOrderQueryPaging(OrderQueryPagingRequestVO req);
        TradeQueryResponseVO TradeQuery(TradeQueryRequestVO req);
        TradeQueryPagingResponseVO TradeQueryPaging(TradeQueryPagingRequestVO req);
        HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO req);
        HoldingDetailResponseVO HoldPtByPrice(HoldingDetailRequestVO req);

        /// <summary>
        /// 现货挂牌：特别会员（挂牌方）、挂牌牌面与牌面行情
        /// </summary>
        EspecialMemberQueryResponseVO EspecialMemberQuery(string userId);
        CardQueryResponseVO CardQuery(string userId);
        CardHQQueryResponseVO CardHQQuery(string userId);
        /// <summary>
        /// 持牌的止损止盈；商户的客户下单情况（客户在本会员牌面上的持牌）与会员持牌汇总
        /// </summary>
        ResponseVO SetLossProfit(SetLossProfitRequestVO req);
        CustomerOrderQueryResponseVO CustomerOrderQuery(CustomerOrderQueryRequestVO req);
        FirmHoldSumResponseVO FirmHoldSumQuery(string userId);

        ConditionOrderResponseVO ConditionOrder(ConditionOrderRequestVO req);
        ConditionRevokeResponseVO ConditionRevoke(ConditionRevokeRequestVO req);
        ConditionQueryResponseVO ConditionQuery(ConditionQueryRequestVO req);

        /// <summary>
        /// 当前线路号(从 0 起)
        /// </summary>
        int GetCurrentServerNo();
        /// <summary>
        /// Example: with CommunicationUrl set to two lines joined by ';', SetCurrentServerNo(1)
        /// selects the second line. TradePlugin sets a single line, so only number 0 exists there.
        /// </summary>
        void SetCurrentServerNo(int serverNo);
        /// <summary>
        /// 清除已取回的最新成交号：下一次心跳只取回服务器当前的最新成交号，不报此前的成交
        /// </summary>
        void InitLastTradeId();
    }

    /// <summary>
    /// 带数据的返回值
    /// </summary>
    public class ResponseReturnValue<T> : ResponseReturnValue
    {
    }
}
