/*
 * Data classes for settlement: commodities with their norms, warehouses with the commodities they
 * settle, and hold-hedging matches. There are LockList collections for the first three. Each
 * collection passes itself as TList, so CopyLock returns the same collection type. The added
 * queries read under the inherited lock and return new lists, which callers may change freely.
 * SettlementStatusInquire keeps request ids under a lock on its own list.
 */
using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 交收规格
    /// </summary>
    public class Norms
    {
        public string m_unit = string.Empty;
        public int m_scale;
        public string m_sSettlementMinDate = string.Empty;
        public string m_sSettlementMaxDate = string.Empty;
    }

    /// <summary>
    /// 可交收商品（键为商品代码加特别会员代码）
    /// </summary>
    public class SettlementCommodity
    {
        public string m_szCommodityID = string.Empty;
        public List<Norms> m_NormsList = new List<Norms>();
    }

    /// <summary>
    /// 当前日期的可交收商品列表
    /// </summary>
    public class SettlementCommodityList : LockList<SettlementCommodityList, SettlementCommodity>
    {
        /// <summary>
        /// 列表中的商品代码，每个一次
        /// </summary>
        public List<string> GetLockCommodityIDList()
        {
            // Duplicates are dropped with List.Contains. For example, entries keyed C1+F1 and
            // C1+F2 yield the single id C1, in dictionary enumeration order.
            List<string> list = new List<string>();
            lock (m_oLock)
            {
                foreach (SettlementCommodity item in m_dicItems.Values)
                    if (!list.Contains(item.m_szCommodityID))
                        list.Add(item.m_szCommodityID);
            }
            return list;
        }
    }

    /// <summary>
    /// 仓库可交收的商品
    /// </summary>
    public class CommodityID
    {
        public string m_id = string.Empty;
        public string m_firmId = string.Empty;
    }

    /// <summary>
    /// 库位（键为仓库代码）
    /// </summary>
    public class WarehouseInfo
    {
        public string m_szWarehouseID = string.Empty;
        public string m_szWarehouseName = string.Empty;
        public string m_szWarehouseAddress = string.Empty;
        public string m_szWarehouseTel = string.Empty;
        public string m_szWarehousePerson = string.Empty;
        public List<CommodityID> m_SettlementCommodityList = new List<CommodityID>();
    }

    /// <summary>
    /// Adds nothing to LockList; items are keyed by warehouse id, as the WarehouseInfo summary
    /// states.
    /// </summary>
    public class WarehouseInfoList : LockList<WarehouseInfoList, WarehouseInfo>
    {
    }

    /// <summary>
    /// 持仓成交匹配（键为商品代码加特别会员代码）
    /// </summary>
    public class Holdhedging
    {
        public string CommodityID = string.Empty;
        public string FinalID = string.Empty;
        public string FinalName = string.Empty;
        /// <summary>
        /// The quantity is kept as text and starts at "0".
        /// </summary>
        public string Quantity = "0";
    }

    public class Holdhedgingquerylist : LockList<Holdhedgingquerylist, Holdhedging>
    {
        /// <summary>
        /// 持有该商品的特别会员代码
        /// </summary>
        public List<string> GetLockFinalIDList(string commodityId)
        {
            List<string> list = new List<string>();
            lock (m_oLock)
            {
                // Only entries for the given commodity count. For example, (C1,F1), (C1,F2),
                // (C2,F1) with commodityId C1 give [F1, F2], and F1 appears once even if repeated.
                foreach (Holdhedging item in m_dicItems.Values)
                    if (item.CommodityID == commodityId && !list.Contains(item.FinalID))
                        list.Add(item.FinalID);
            }
            return list;
        }
    }

    /// <summary>
    /// 卖出交割状态：等待交收结果的请求标识
    /// </summary>
    public class SettlementStatusInquire
    {
        /// <summary>
        /// Locked on the list itself rather than on a separate lock object.
        /// </summary>
        private readonly List<string> m_GuuIDList = new List<string>();

        public void AddGuuID(string szGuuID)
        {
            // Duplicates are kept: the same id added twice appears twice.
            lock (m_GuuIDList)
                m_GuuIDList.Add(szGuuID);
        }
    }
}
