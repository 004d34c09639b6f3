// Stand-in for the business service: spot delivery (交收). 40001 lists the warehouses and what each stores for which
// special member, 40002 the deliverable commodities with their norms and pick-up day ranges, from the Warehouse and
// SettleCommodity elements of the data file; 40003 checks a delivery request against them and keeps it in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ToolsLibrary;
using static BizService.Reply;

namespace BizService
{
    public class SettlementQueries
    {
        private readonly List<XElement> m_lstWarehouse;
        private readonly List<XElement> m_lstCommodity;
        private readonly List<string> m_lstDelivery = new List<string>();

        private SettlementQueries(string szDataFile)
        {
            XElement root = XElement.Load(szDataFile);
            m_lstWarehouse = root.Elements("Warehouse").ToList();
            m_lstCommodity = root.Elements("SettleCommodity").ToList();
        }

        public static void Register(string szDataFile, Dictionary<int, Func<Dictionary<string, object>, MyDictionary<string, object>>> handlers)
        {
            SettlementQueries queries = new SettlementQueries(szDataFile);
            handlers[(int)MessageID.ID_Settlement_Repertory_Get] = queries.Warehouses;
            handlers[(int)MessageID.ID_Settlement_Commodity_Get] = queries.Commodities;
            handlers[(int)MessageID.ID_Settlement_Commodity_Operate] = queries.Deliver;
        }

        /// <summary>40001: one row per warehouse and commodity (of a special member) it stores.</summary>
        private MyDictionary<string, object> Warehouses(Dictionary<string, object> req)
        {
            Text(req, SystemKey.Key_Settlement_Warehouse_req_UserId);
            DataTable dt = Table(SystemKey.Key_Settlement_Warehouse_WarehouseID, SystemKey.Key_Settlement_Warehouse_WarehouseName, SystemKey.Key_Settlement_Warehouse_WarehouseAddress,
                SystemKey.Key_Settlement_Warehouse_WarehouseTel, SystemKey.Key_Settlement_Warehouse_WarehousePerson, SystemKey.Key_Settlement_Warehouse_WarehouseCommodity, SystemKey.Key_Settlement_Warehouse_CommodityFirmId);
            foreach (XElement w in m_lstWarehouse)
            {
                foreach (XElement store in w.Elements("Store"))
                {
                    dt.Rows.Add((string)w.Attribute("ID"), (string)w.Attribute("Name"), (string)w.Attribute("Address"), (string)w.Attribute("Tel"), (string)w.Attribute("Person"),
                        (string)store.Attribute("Commodity"), (string)store.Attribute("Firm"));
                }
            }
            return Result(dt);
        }

        /// <summary>40002: one row per deliverable commodity, special member and norm.</summary>
        private MyDictionary<string, object> Commodities(Dictionary<string, object> req)
        {
            Text(req, SystemKey.Key_Settlement_Commodity_req_UserId);
            DataTable dt = Table(SystemKey.Key_Settlement_Commodity_CommodityId, SystemKey.Key_Settlement_Commodity_FirmId, SystemKey.Key_Settlement_Commodity_CommodityName,
                SystemKey.Key_Settlement_Commodity_CommodityUnit, SystemKey.Key_Settlement_Commodity_CommodityScale, SystemKey.Key_Settlement_Commodity_MinDate, SystemKey.Key_Settlement_Commodity_MaxDate);
            foreach (XElement c in m_lstCommodity)
            {
                dt.Rows.Add((string)c.Attribute("Commodity"), (string)c.Attribute("Firm"), (string)c.Attribute("Name"), (string)c.Attribute("Unit"), (string)c.Attribute("Scale"),
                    (string)c.Attribute("MinDays"), (string)c.Attribute("MaxDays"));
            }
            return Result(dt);
        }

        /// <summary>
        /// 40003: a delivery of QTY norms of UNIT of a commodity held with a special member, picked up at a warehouse that
        /// stores it on a day (PLANDATE, milliseconds since 1970 of the local date) within the norm's day range.
        /// </summary>
        private MyDictionary<string, object> Deliver(Dictionary<string, object> req)
        {
            string user = Text(req, SystemKey.Key_Settlement_req_UserId);
            string commodity = Text(req, SystemKey.Key_Settlement_req_CommodityId);
            string firm = Text(req, SystemKey.Key_Settlement_req_FirmId);
            string unit = Text(req, SystemKey.Key_Settlement_req_Unit);
            string warehouse = Text(req, SystemKey.Key_Settlement_req_WarehouseID);
            Text(req, SystemKey.Key_Settlement_req_Pickpwd);
            XElement norm = m_lstCommodity.FirstOrDefault(c => (string)c.Attribute("Commodity") == commodity && (string)c.Attribute("Firm") == firm && (string)c.Attribute("Unit") == unit);
            if (norm == null)
            {
                throw new BizException(-3, "该商品规格不能交收");
            }
            if (!m_lstWarehouse.Any(w => (string)w.Attribute("ID") == warehouse && w.Elements("Store").Any(s => (string)s.Attribute("Commodity") == commodity && (string)s.Attribute("Firm") == firm)))
            {
                throw new BizException(-4, "该仓库不能交收此商品");
            }
            int qty;
            if (!int.TryParse(Text(req, SystemKey.Key_Settlement_req_Qty), out qty) || qty <= 0)
            {
                throw new BizException(-5, "交收数量有误");
            }
            DateTime plan = new DateTime(1970, 1, 1).AddMilliseconds(Convert.ToInt64(Text(req, SystemKey.Key_Settlement_req_Plandate)));
            if (plan < DateTime.Today.AddDays((int)norm.Attribute("MinDays")) || plan > DateTime.Today.AddDays((int)norm.Attribute("MaxDays")))
            {
                throw new BizException(-6, "预计提货日期不在提货期内");
            }
            string no;
            lock (m_lstDelivery)
            {
                no = string.Format("D{0:0000}", m_lstDelivery.Count + 1);
                m_lstDelivery.Add(no);
            }
            DataTable dt = Table(SystemKey.Key_Settlement_CX_req_SettlementID, "USER_ID", SystemKey.Key_Settlement_req_Qty);
            dt.Rows.Add(no, user, qty);
            return Result(dt);
        }
    }
}
