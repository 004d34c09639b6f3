/*
 * Declares the members a trading main window must expose so other code can drive it without
 * knowing its concrete class. These include read-write status flags, commodity and transaction
 * data held both as DataSet and XmlDataSet, refresh and display methods, and events that announce
 * chart, lock, close, server-change, float and style actions. Every member is abstract, so all
 * state and call order belong to the implementing class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;
using System.Drawing;
using TradeClientApp.Library.InterFace;

namespace TradeClientApp
{
    public interface IMainformBase
    {
        #region 属性
        /// <summary>
        /// Each flag here is a plain get/set pair, so the implementer decides the default value and
        /// who resets it.
        /// </summary>
        bool LoadFlag
        {
            get;
            set;
        }

        bool DelegateFlag
        {
            get;
            set;
        }

        bool QueryOrderInfoFlag
        {
            get;
            set;
        }

        bool QueryConditionFlag
        {
            get;
            set;
        }

        bool QueryTradeInfoFlag
        {
            get;
            set;
        }

        bool QueryHoldingInfoFlag
        {
            get;
            set;
        }

        bool QueryFundsInfoFlag
        {
            get;
            set;
        }

        bool QueryCommodityInfoFlag
        {
            get;
            set;
        }

        bool QueryConditionInfoFlag
        {
            get;
            set;
        }
        #endregion
        #region 方法、事件
        /// <summary>
        /// 获得合约信息
        /// </summary>
        /// <param name="commodityID"></param>
        /// <returns></returns>
        CommodityInfo GetCommodityInfo(string commodityID);
        /// <summary>
        /// The message travels with the enable flag, so a caller can lock or unlock controls and
        /// explain why in one call.
        /// </summary>
        void EnableControls(bool enable, string messageInfo);
        
        int IdleRefreshButton
        {
            get;
            set;
        }
        void HandleCreated();
        /// <summary>
        /// The single object parameter matches ParameterizedThreadStart and WaitCallback, so this
        /// method can be handed straight to a new thread or to the thread pool.
        /// </summary>
        void Thread_RFGetCommoity(object o);
        string queryMarketID
        {
            set;
            get;
        }
        DataProcess dataProcess
        {
            get;
            set;
        }
        bool refreshFlag
        {
            get;
            set;
        }
        void FillInfoText(string infoMessage, Color color, bool display);
        bool displayInfo
        {
            get;
            set;
        }
        /// <summary>
        /// This signature matches EventHandler, so an implementation can be subscribed directly to
        /// a menu item's Click event.
        /// </summary>
        void ToolStripMenuItem_Click(object sender, System.EventArgs e);
        void displayMinLine(string market, string commodityCode);
        /// <summary>
        /// It receives the grid and the cell event arguments together, so the implementation can
        /// work out the clicked row and column itself.
        /// </summary>
        bool setValue(DataGridView dgHoldingDetail, DataGridViewCellEventArgs e);
        string marketID
        {
            get;
            set;
        }
        void displayMessageInfo();
        /// <summary>
        /// Like Thread_RFGetCommoity, the request arrives as object, so the implementation must
        /// cast it back before use.
        /// </summary>
        void WithDrawOrder(object _withDrawOrderRequestVO);
        /// <summary>
        /// The chart events carry commodity data through CommodityInfoEventHander, while the
        /// window-level events below use plain EventHandler with no payload.
        /// </summary>
        event CommodityInfoEventHander MinLineEvent;
        event CommodityInfoEventHander KLineEvent;
        event EventHandler LockFormEvent;
        event EventHandler CloseFormEvent;
        event EventHandler ChangeServerEvent;
        event EventHandler FloatFormEvent;
        event EventHandler UpdateStyleEvent;

        bool isShowCondition
        {
            get;
            set;
        }
        void CloseMainForm();
        void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice);
        void UpdateStyle();
        /// <summary>
        /// Commodity and transaction data are declared both as XmlDataSet and as DataSet.
        /// </summary>
        XmlDataSet XmlCommodity
        {
            get;
            set;
        }
        void comboCommodityRefresh();
        void comboTrancRefresh();
        DataSet dsCommodity
        {
            get;
            set;
        }
        DataSet dsTransactions
        {
            get;
            set;
        }
        /// <summary>
        /// This signature matches EventHandler, so it can be attached directly to a radio button's
        /// CheckedChanged event.
        /// </summary>
        void radioL_CheckedChanged(object sender, System.EventArgs e);
        XmlDataSet XmlTransactions
        {
            get;
            set;
        }
        bool CheckCommodity(string commodityCode);
        #endregion
    }
}
