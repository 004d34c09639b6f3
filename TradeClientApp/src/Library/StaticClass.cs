/*
 * Provides stateless arithmetic for a trading client. It counts the decimal places of a
 * commodity's minimum price step and combines balance, profit, margin and frozen amounts into
 * equity, frozen funds, available funds and a risk ratio. BizController methods take all inputs as
 * arguments and share no state, so they can be called in any order. IdentityStatus keeps one flag
 * from its constructor and answers menu-enable checks, logging a warning when the connection
 * status is not OK.
 */
using System;
using System.Windows.Forms;
using ToolsLibrary;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 指定数量小数点后位数的计算
    /// </summary>
    public class BizController
    {

        /// <summary>
        /// 获取 品种最小变动价位的小数点后位数
        /// </summary>
        /// <param name="commodityInfo">商品信息</param>
        /// <returns></returns>
        public static int GetMinSpreadPriceCount(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo)
        {
            // Stays 0 when the spread text has no '.' or its fractional digits parse to zero, e.g.
            // a spread printing as "1.0" gives 0.
            int minSpreadPriceCount = 0;
            try
            {
                string priceSpread = commodityInfo.Spread.ToString();
                if (priceSpread.Contains("."))
                {
                    string temp = priceSpread.Split('.')[1];
                    // For "0.05" temp is "05", which parses to 5, so the count is 2; leading zeros
                    // count as places, all-zero fractions do not.
                    if (Convert.ToDouble(temp) > 0)
                    {
                        minSpreadPriceCount = temp.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null commodityInfo or Spread, is logged and reported as 0
                // places.
                Logger.wirte(ex);
                return 0;
            }
            return minSpreadPriceCount;
        }

        /// <summary>
        /// 计算初始资金
        /// </summary>
        /// <param name="Balance">期初静态</param>
        /// <param name="FloatingProfit">盈亏</param>
        /// <returns>初始资金</returns>
        public static decimal CalculateInitFundDecimal(decimal Balance, decimal FloatingProfit)
        {
            //初始资金（动态权益）=期初静态+盈亏。
            return Balance + FloatingProfit;
        }

        /// <summary>
        /// 计算冻结资金。
        /// </summary>
        /// <param name="HoldingQuantity"></param>
        /// <param name="OpenPrice"></param>
        /// <param name="CtrtSize"></param>
        /// <param name="MarginValue"></param>
        /// <returns></returns>
        public static double CalculateFrozenFund(double HoldingQuantity, double OpenPrice, double CtrtSize, double MarginValue)
        {
            // Margin tied up is quantity × price × contract size × margin rate, e.g. 2 × 3500 × 10
            // × 0.1 = 7000.
            double frozenFund = HoldingQuantity * OpenPrice * CtrtSize * MarginValue;
            return frozenFund;
        }
        /// <summary>
        /// 计算可用资金
        /// </summary>
        /// <param name="UseFund">保证金</param>
        /// <param name="FloatingProfit">盈亏</param>
        /// <returns>可用资金</returns>
        public static decimal CalculateRealFundXH(decimal UseFund, decimal FloatingProfit)
        {
            // This overload adds profit to the given margin figure, while the four-argument
            // overload below derives availability by subtraction.
            return UseFund + FloatingProfit;
        }

        /// <summary>
        /// 计算可用资金
        /// </summary>
        /// <param name="InitFund">初始资金</param>
        /// <param name="CurrentBail">持仓保证金</param>
        /// <param name="FrozenFund">冻结保证金</param>
        /// <param name="SettleBail">平仓费用</param>
        /// <returns>可用资金</returns>
        public static decimal CalculateRealFundXH(decimal InitFund, decimal CurrentBail, decimal FrozenFund, decimal SettleBail)
        {
            // Example: 100000 − 20000 − 5000 − 100 = 74900; nothing clamps the result, so it can
            // go negative.
            return InitFund - CurrentBail - FrozenFund - SettleBail;
        }

        /// <summary>
        /// 资金风险度计算
        /// </summary>
        /// <param name="InitFund">初始资金</param>
        /// <param name="mar">保证金</param>
        /// <param name="ydk">延期费</param>
        /// <param name="djsk">冻结资金</param>
        /// <param name="AECurrentBail">当前保证金</param>
        /// <returns>风险度</returns>
        public static decimal CalculateFundRiskDecimal(decimal InitFund, decimal mar, decimal ydk, decimal djsk, decimal AECurrentBail)
        {
            try
            {
                // When Global.decimalIsZero reports the divisor as zero, 0 is returned instead of
                // dividing. Example: (100000 − 20000 − 500 − 1500) / 20000 = 3.9.
                if (!Global.decimalIsZero(AECurrentBail))
                {
                    //资金风险度 = （初始资金 - 保证金 - 延期费 - 冻结资金 ）/ 当前保证金
                    return (InitFund - mar - ydk - djsk) / AECurrentBail;
                }
                else
                {
                    return 0.00000m;
                }
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a decimal overflow from a very small divisor, are
                // logged and also give 0.
                Logger.wirte(ex);
                return 0.00000m;
            }
        }

    }
    class IdentityStatus
    {
        bool IsAgency;
        public IdentityStatus(bool _IsAgency)
        {
            IsAgency = _IsAgency;
        }
        /// <summary>
        /// 身份状态下相应可用菜单
        /// </summary>
        /// <param name="connectStatus"></param>
        /// <param name="ErrorMessage"></param>
        /// <param name="sIdentity"></param>
        /// <returns></returns>
        public bool IdentityStatusToEnableMenu(TradeInterface.Zenvovel.DataVO.ConnectStatus connectStatus, out string ErrorMessage, Identity sIdentity)
        {
            try
            {
                // A non-OK connection is only logged as a warning; the method still returns true
                // with an empty ErrorMessage.
                if (connectStatus != TradeInterface.Zenvovel.DataVO.ConnectStatus.OK)
                {
                    Logger.wirte(MsgType.Warning, "菜单检查状态时网络状态异常");
                }
                ErrorMessage = "";
                return true;
            }
            catch (Exception err)
            {
                Logger.wirte(MsgType.Warning, "菜单检查状态错误:" + err.ToString());
                // The out parameter must be assigned on every path, so the catch sets it too
                // before returning true.
                ErrorMessage = "";
                return true;
            }
        }
    }
}
