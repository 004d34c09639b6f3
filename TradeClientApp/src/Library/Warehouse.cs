namespace TradeClientApp.Library
{
	/// <summary>
	/// 仓单
	/// </summary>
	public class Warehouse
	{
		/// <summary>
		/// 仓单编号
		/// </summary>
		public long WarehouseID;

		/// <summary>
		/// 用户姓名
		/// </summary>
		public string CustomName;

		/// <summary>
		/// 会员代码
		/// </summary>
		public string UserID;

		/// <summary>
		/// 商品名称
		/// </summary>
		public string CommdityName;

		/// <summary>
		/// 买进价格
		/// </summary>
		public double BuyPrice;

		/// <summary>
		/// 卖出价格
		/// </summary>
		public double SellPrice;

		/// <summary>
		/// 买进数量
		/// </summary>
		public long BuyNumer;

		/// <summary>
		/// 买进时间
		/// </summary>
		public string BuyTime;

		/// <summary>
		/// 佣金通知费
		/// </summary>
		public double CommAdvance;
		
		/// <summary>
		/// 手续费
		/// </summary>
		public double CommTotal;

		/// <summary>
		/// 交收会员
		/// </summary>
		public string DeliveryMember;  

	}

}
