/*
 * Declares the private nested delegate types that T8MainForm's partial parts use for callbacks
 * carrying commodity info, data sets, response objects, quantities or no arguments. Because they
 * are nested and private, only code inside T8MainForm can name them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;
namespace TradeClientApp
{
    /// <summary>
    /// 交易主界面
    /// </summary>
    public partial class T8MainForm : Form, IMainformBase
    {
        /// <summary>
        /// This has the same shape as MainFormPageF7.StringObjCallback, but it is a separate type,
        /// so instances of the two cannot be used in place of each other.
        /// </summary>
        private delegate void StringObjCallback(object _commodityItem);
        private delegate void DateSetArrCallback(DataSet orderDataSet, DataSet tradeOrderDataSet);
        private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);
        private delegate void Order_CommdityInfoCallback(CommodityInfo commodityInfo);
        /// <summary>
        /// Takes the commodity along with two long values, TradeNum and ltimes.
        /// </summary>
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);
        private delegate void ResponseVOCallback(ResponseVO resultMessage);
        private delegate void ResponseVOArrCallback(ResponseVO[] responseVOArr);
        private delegate void ResponseVOCallbackComdition(ConditionOrderResponseVO resultMessage);
        private delegate void ShowPageCallback();
        private delegate void DateSetCallback(DataSet DataSet);
        private delegate void ButCondidionOrderCallback(CommodityInfo commodityInfo);
        private delegate void BoolCallback(bool result);
        private delegate void PreOrder_CommdityInfoCallback(CommodityInfo commodityInfo);
        /// <summary>
        /// This matches the standard event-handler signature, so an existing handler method can be
        /// wrapped in it.
        /// </summary>
        private delegate void ChangeTabMainSelectedIndex(object sender, EventArgs e);

    }
}
