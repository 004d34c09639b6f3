using HttpTrade.Zenvovel.MEBS.VO;
using TradeInterface.Zenvovel.DataVO;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 现货挂牌的协议：特别会员、挂牌牌面、牌面行情
    /// </summary>
    public partial class TradeLibrary
    {
        public EspecialMemberQueryResponseVO EspecialMemberQuery(string userId)
        {
            ListRepVO<RepResult, M_EspecialMember> rep = new ListRepVO<RepResult, M_EspecialMember>();
            EspecialMemberQueryResponseVO res = new EspecialMemberQueryResponseVO();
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
    }
}
