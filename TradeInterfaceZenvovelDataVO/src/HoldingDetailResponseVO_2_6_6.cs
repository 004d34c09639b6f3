using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 查询持仓明细的返回数据
    /// </summary>
    public class HoldingDetailResponseVO_2_6_6:RecResponseVO
    {
        //持仓明细信息列表
        public List<HoldingDetailInfo_2_6_6> HoldingDetailInfoList = new List<HoldingDetailInfo_2_6_6>();
    }
}
