/*
 * Adds the listed-card protocols to TradeLibrary, all following one pattern: build a wire request,
 * send it through the shared Send, and on success copy the reply's records into the caller's list
 * type with ToList. When Send fails, the result object already carries the failure code and
 * message, and its list property stays as the result class set it.
 */
using HttpTrade.Zenvovel.MEBS.VO;
using TradeInterface.Zenvovel.DataVO;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 现货挂牌的协议：特别会员、挂牌牌面、牌面行情，持牌的止损止盈，商户的客户下单情况与会员持牌汇总
    /// </summary>
    public partial class TradeLibrary
    {
        public EspecialMemberQueryResponseVO EspecialMemberQuery(string userId)
        {
            ListRepVO<RepResult, M_EspecialMember> rep = new ListRepVO<RepResult, M_EspecialMember>();
            EspecialMemberQueryResponseVO res = new EspecialMemberQueryResponseVO();
            // The initializer runs before Send, which then overwrites SessionID with the logged-on
            // session, so only UserID comes from the caller.
            if (Send(new UserReqVO(ProtocolName.especialmember_query) { UserID = userId }, rep, res))
            {
                res.EspecialMemberQueryList = ToList<EspecialMemberQuery>(rep.RecList);
            }
            return res;
        }

        public CardQueryResponseVO CardQuery(string userId)
        {
            ListRepVO<RepResult, M_CardInfo> rep = new ListRepVO<RepResult, M_CardInfo>();
            CardQueryResponseVO res = new CardQueryResponseVO();
            if (Send(new UserReqVO(ProtocolName.card_query) { UserID = userId }, rep, res))
            {
                // An absent or empty record set in the reply gives an empty list here, never null.
                res.CardQueryList = ToList<CardQuery>(rep.RecList);
            }
            return res;
        }

        public CardHQQueryResponseVO CardHQQuery(string userId)
        {
            ListRepVO<RepResult, M_CardHQInfo> rep = new ListRepVO<RepResult, M_CardHQInfo>();
            CardHQQueryResponseVO res = new CardHQQueryResponseVO();
            if (Send(new UserReqVO(ProtocolName.cardhq_query) { UserID = userId }, rep, res))
            {
                res.CardHQQueryList = ToList<CardHQQuery>(rep.RecList);
            }
            return res;
        }

        /// <summary>
        /// 设置持牌 HoldingID 的止损、止盈价（0 为不设）
        /// </summary>
        public ResponseVO SetLossProfit(SetLossProfitRequestVO req)
        {
            SetLossProfitReqVO wire = new SetLossProfitReqVO();
            // Copy moves same-named public members of the caller's request into the wire object,
            // skipping null values and non-simple types.
            Copy(req, wire);
            ResponseVO res = new ResponseVO();
            // Send's return value is not needed because res already holds either the server's
            // result line or the communication-failure code.
            Send(wire, new ResultRepVO<RepResult>(), res);
            return res;
        }

        /// <summary>
        /// 商户：客户在本会员牌面上的持牌，每个商品一行
        /// </summary>
        public CustomerOrderQueryResponseVO CustomerOrderQuery(CustomerOrderQueryRequestVO req)
        {
            // The protocol name goes in through the constructor, so the same wire class serves
            // several list queries.
            QueryReqVO wire = new QueryReqVO(ProtocolName.customerorder_query);
            Copy(req, wire);
            ListRepVO<RepResult, M_CustomerOrder> rep = new ListRepVO<RepResult, M_CustomerOrder>();
            CustomerOrderQueryResponseVO res = new CustomerOrderQueryResponseVO();
            if (Send(wire, rep, res))
            {
                res.CustomerOrderQueryList = ToList<CustomerOrderQuery>(rep.RecList);
            }
            return res;
        }

        /// <summary>
        /// 商户：客户在本会员牌面上的持牌，每个市场、商品一行
        /// </summary>
        public FirmHoldSumResponseVO FirmHoldSumQuery(string userId)
        {
            ListRepVO<RepResult, M_FirmHoldSum> rep = new ListRepVO<RepResult, M_FirmHoldSum>();
            FirmHoldSumResponseVO res = new FirmHoldSumResponseVO();
            if (Send(new UserReqVO(ProtocolName.firmholdsum_query) { UserID = userId }, rep, res))
            {
                res.FirmHoldSumQueryList = ToList<FirmHoldSumQuery>(rep.RecList);
            }
            return res;
        }
    }
}
