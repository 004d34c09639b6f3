/*
 * Holds one record's holding ID, original buy/sell text, commodity ID and maximum buy and sell
 * quantities, exposed as plain get/set properties with no validation or derived values.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using ToolsLibrary;
using TradeInterface ;
using System.Security.Cryptography;

namespace TradeClientApp
{
	public class SettlementCommodityInfo
	{
		private long _HoldingID;
		/// <summary>
		/// The string fields start as empty strings, so reading them before any assignment gives ""
		/// rather than null.
		/// </summary>
		private string _OriginBuySell = string.Empty ;
		private string _CommodityID = string.Empty ;
		/// <summary>
		/// The quantity fields default to zero until set.
		/// </summary>
		private long _SettlementMaxBuyQty ;
		private long _SettlementMaxSellQty;

		public SettlementCommodityInfo()
		{
		}

		public long HoldingID
		{
			get
			{
				return _HoldingID;
			}
			set
			{
				_HoldingID = value ;
			}
		}

		public string OriginBuySell
		{
			get
			{
				return _OriginBuySell;
			}
			set
			{
                // The setter stores whatever it receives, including null.
                _OriginBuySell = value;
			}
		}

		public string CommodityID
		{
			get
			{
				return _CommodityID;
			}
			set
			{
				_CommodityID = value;
			}
		}

		public long SettlementMaxBuyQty
		{
			get
			{
				return _SettlementMaxBuyQty;
			}
			set
			{
				_SettlementMaxBuyQty = value;
			}
		}

		public long SettlementMaxSellQty
		{
			get
			{
				return _SettlementMaxSellQty;
			}
			set
			{
				_SettlementMaxSellQty = value;
			}
		}
	}
}
