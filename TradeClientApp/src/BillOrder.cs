/*
 * Single-instance variant of the order window whose orders carry the bill type read from
 * configuration. Instance creates the window lazily under double-checked locking, and Dispose
 * clears the slot so the next call builds a new window.
 */
using System;
using TradeClientApp.Library;
using ToolsLibrary.util;

namespace TradeClientApp
{
    /// <summary>
    /// 交易电子单：与报单窗口相同，委托带配置 BillType 指定的提单类型
    /// （配置为空或 0 时主窗体不显示电子单按钮）。
    /// </summary>
    public class BillOrder : FormOrder
    {
        private static volatile BillOrder instance = null;

        public BillOrder()
        {
            // StrToShort gives 0 when the value is missing or is not a valid short.
            m_sBillType = Tools.StrToShort((string)Global.HTConfig["BillType"]);
            this.Name = "BillOrder";
            this.Text = "交易电子单";
        }

        public static new BillOrder Instance()
        {
            if (instance == null)
            {
                lock (typeof(BillOrder))
                {
                    if (instance == null)
                    {
                        instance = new BillOrder();
                    }
                }
            }
            return instance;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the current singleton clears the field, so disposing any other instance leaves
            // it in place.
            if (instance == this)
            {
                instance = null;
            }
            base.Dispose(disposing);
        }
    }
}
