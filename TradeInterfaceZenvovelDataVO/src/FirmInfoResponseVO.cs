/*
 * Reply to ITradeLibrary.GetFirmInfo: the firm's identity, its customer codes and a flat set of
 * fund figures, all doubles, with no total computed here. Code wraps one customer code, so CDS
 * holds objects rather than bare strings.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 交易商信息与资金
    /// </summary>
    public class FirmInfoResponseVO : ResponseVO
    {
        public string FirmID = String.Empty;
        public string FirmName = String.Empty;
        /// <summary>
        /// 交易商下的客户代码；客户编号为 FirmID + CD
        /// </summary>
        public List<Code> CDS = new List<Code>();
        public short Status;
        public double InitFund;
        public double YesterdayBail;
        public double YesterdayFL;
        public double CurrentBail;
        public double CurrentFL;
        public double OrderFrozenFund;
        public double OtherFrozenFund;
        public double RealFund;
        public double ImpawnFund;
        public double Fee;
        public double Comm;
        public double SellAboutM;
        public double TransferPL;
        public double CollectionPL;
        public double CurrentRight;
        public double InOutFund;
        public double HoldingPL;
        public double OtherChange;
        public double GoodsFund;
        public double IssueFund;
        public double CurrentFund;
        public double CommodityValue;
        public double RegWarHoseFee;
        public double CurrentOpen;
        public double CurMHolding;
    }

    public class Code
    {
        public string CD = String.Empty;
    }
}
