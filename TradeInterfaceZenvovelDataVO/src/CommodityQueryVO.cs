/*
 * Request and response data classes for commodity, quote, market, firm-variety and record-count
 * queries. Each response derives from ResponseVO and adds one list that starts empty, so a reply
 * with no rows yields an empty list rather than null. String fields default to empty strings, so
 * reading them never gives null unless something assigns null.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 商品查询请求：CommodityID 为空时查询全部商品
    /// </summary>
    public class CommodityQueryRequestVO
    {
        public string UserID = String.Empty;
        public string MarketID = String.Empty;
        public string CommodityID = String.Empty;
    }

    public class CommodityQueryResponseVO : ResponseVO
    {
        public List<CommodityInfo> CommodityInfoList = new List<CommodityInfo>();
    }

    /// <summary>
    /// 商品信息
    /// </summary>
    public class CommodityInfo
    {
        public string CommodityID = String.Empty;
        public string CommodityName = String.Empty;
        public string MarketID = String.Empty;
        public short TradeMode;
        public string VarietyID = String.Empty;
        /// <summary>
        /// 最小变动价位、涨停板、跌停板
        /// </summary>
        public double Spread;
        public double SpreadUp;
        public double SpreadDown;
        /// <summary>
        /// 最小下单量、合约单位
        /// </summary>
        public double MinQty;
        public double CtrtSize;
        /// <summary>
        /// 保证金算法：1 按比例，2 按固定值；_g 为担保金
        /// </summary>
        public short MarginType;
        public double BMargin;
        public double SMargin;
        public double BMargin_g;
        public double SMargin_g;
        /// <summary>
        /// 手续费算法：1 按比例，2 按固定值
        /// </summary>
        public short CommType;
        /// <summary>
        /// Delivery commission has its own type field, DeliveryCommType, which is separate from
        /// CommType.
        /// </summary>
        public double BOpenComm;
        public short DeliveryCommType;
        public double DeliveryBComm;
        /// <summary>
        /// DeliveryDate and MaxHoldDays are kept as strings exactly as received, so callers must
        /// parse them before comparing or doing arithmetic.
        /// </summary>
        public string DeliveryDate = String.Empty;
        public string MaxHoldDays = String.Empty;
        /// <summary>
        /// 是否允许：买建仓、买开仓、卖建仓、卖开仓、买止损、买止盈、卖止损、卖止盈、撤单
        /// </summary>
        public bool B_L_P;
        public bool B_O_P;
        public bool S_L_P;
        public bool S_O_P;
        public bool B_S_L;
        public bool B_S_P;
        public bool S_S_L;
        public bool S_S_P;
        public bool W_D_T_P;
        /// <summary>
        /// 止损、止盈点差；点差上限、下限、默认值；反手建仓上限、下限
        /// </summary>
        public double STOP_L_P;
        public double STOP_P_P;
        public double U_O_D_D_MAX;
        public double U_O_D_D_MIN;
        public double U_O_D_D_DF;
        public double P_MAX_H;
        public double P_MIN_H;
    }

    /// <summary>
    /// 商品行情查询
    /// </summary>
    public class CommDataQueryRequestVO
    {
        public string UserID = String.Empty;
        public string MarketID = String.Empty;
        public string CommodityID = String.Empty;
    }

    public class CommDataQueryResponseVO : ResponseVO
    {
        public List<CommData> CommDataList = new List<CommData>();
    }

    /// <summary>
    /// 商品行情
    /// </summary>
    public class CommData
    {
        public string CommodityID = String.Empty;
        public string CommodityName = String.Empty;
        /// <summary>
        /// Prices are doubles and order volumes such as BidVol, OfferVol and the BValue/SValue
        /// fields are longs. VolToday is a double, which matters when mixing these volumes in sums.
        /// </summary>
        public double Last;
        public double PrevClear;
        public double Avg;
        public double Bid;
        public double Offer;
        public long BidVol;
        public long OfferVol;
        public double High;
        public double Low;
        public double Change;
        public double TTOpen;
        public double VolToday;
        public double SellPrice;
        /// <summary>
        /// The suffixes 1 to 3 appear on both the price fields (BPrice, SPrice) and the quantity
        /// fields (BValue, SValue).
        /// </summary>
        public double BPrice1;
        public double BPrice2;
        public double BPrice3;
        public double SPrice1;
        public double SPrice2;
        public double SPrice3;
        public long BValue1;
        public long BValue2;
        public long BValue3;
        public long SValue1;
        public long SValue2;
        public long SValue3;
        public long Count;
    }

    /// <summary>
    /// 市场查询
    /// </summary>
    public class MarketQueryRequestVO
    {
        public string UserID = String.Empty;
    }

    public class MarketQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Each MarkeInfo entry pairs a MarketID with its ShortName.
        /// </summary>
        public List<MarkeInfo> MarkeInfoList = new List<MarkeInfo>();
    }

    public class MarkeInfo
    {
        public string MarketID = String.Empty;
        public string ShortName = String.Empty;
    }

    /// <summary>
    /// 交易商直接交易的品种
    /// </summary>
    public class FirmbreedQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Each entry carries only a VarietyID, the same kind of value held in
        /// CommodityInfo.VarietyID.
        /// </summary>
        public List<FirmBreedInfo> FirmBreedInfoList = new List<FirmBreedInfo>();
    }

    public class FirmBreedInfo
    {
        public string VarietyID = String.Empty;
    }

    /// <summary>
    /// 记录总数查询：QueryName 为查询名，返回每个查询的总条数
    /// </summary>
    public class QuerydateqtyRequestVO
    {
        public string UserID = String.Empty;
        /// <summary>
        /// QueryName selects which query's totals are requested. The answers come back as TotalRow
        /// entries in totalRowList.
        /// </summary>
        public string QueryName = String.Empty;
    }

    public class QuerydateqtyResponseVO : ResponseVO
    {
        public List<TotalRow> totalRowList = new List<TotalRow>();
    }

    /// <summary>
    /// 合计行：总条数、总数量、未成交数量
    /// </summary>
    public class TotalRow
    {
        /// <summary>
        /// ResponseName identifies the query a row's totals belong to. TotalNum counts records as
        /// an int, while the quantity totals are longs.
        /// </summary>
        public string ResponseName = String.Empty;
        public int TotalNum;
        public long TotalQty;
        public long UnTradeQty;
    }
}
