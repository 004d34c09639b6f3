// Stand-in for the business service: the data file it answers from (BizData.xml), loaded once.
// Times in the file are the exchange's local time (UTC+8), as the client shows them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace BizService
{
    public class Commodity
    {
        public string Code;
        public string Name;
        /// <summary>Margin as a share of the position's value, as the file writes it.</summary>
        public string MarginRate;
        /// <summary>Delay fee per night as a share of the position's value.</summary>
        public decimal DelayFeeRate;
        /// <summary>Storage fee per unit per night.</summary>
        public decimal StorageFee;
    }

    public class User
    {
        public string ID;
        public string Name;
        /// <summary>Funds before the first entry of the file.</summary>
        public decimal Capital;
        public string Bank;
        public string RateScheme;
        /// <summary>Yearly interest rate on the funds not held as margin.</summary>
        public decimal Rate;
    }

    /// <summary>A deposit (positive) or withdrawal (negative).</summary>
    public class FundFlow
    {
        public string User;
        public DateTime Time;
        public string Type;
        public decimal Amount;
        public string Voucher;
        public string Opr;
    }

    /// <summary>A fill; Open names the opening trade a closing trade closes (empty for an open).</summary>
    public class Trade
    {
        public string User;
        public string No;
        public DateTime Time;
        public string Commodity;
        public int BS;
        public decimal Qty;
        public decimal Price;
        public decimal Fee;
        public string Open;
        public string CloseType;
        public string OperateType;
    }

    /// <summary>A report property row of the 25011 reply.</summary>
    public class Keyword
    {
        public string Type;
        public string KeyWord;
        public string Value;
    }

    public class BizData
    {
        public string ReportVersion = string.Empty;
        public List<Keyword> Keywords = new List<Keyword>();
        public Dictionary<string, Commodity> Commodities = new Dictionary<string, Commodity>();
        /// <summary>Settlement price per trading day and commodity; its days are the trading days.</summary>
        public SortedDictionary<DateTime, Dictionary<string, decimal>> SettlePrices = new SortedDictionary<DateTime, Dictionary<string, decimal>>();
        public Dictionary<string, User> Users = new Dictionary<string, User>();
        public List<FundFlow> FundFlows = new List<FundFlow>();
        public List<Trade> Trades = new List<Trade>();
        /// <summary>The whole file, for sections other requests read.</summary>
        public XmlDocument Document;

        public static BizData Load(string szFile)
        {
            BizData data = new BizData();
            data.Document = new XmlDocument();
            data.Document.Load(szFile);
            XmlElement root = data.Document.DocumentElement;
            data.ReportVersion = root.GetAttribute("ReportVersion");
            foreach (XmlElement xe in root.SelectNodes("Keyword"))
            {
                data.Keywords.Add(new Keyword { Type = xe.GetAttribute("Type"), KeyWord = xe.GetAttribute("KeyWord"), Value = xe.GetAttribute("Value") });
            }
            foreach (XmlElement xe in root.SelectNodes("Commodity"))
            {
                data.Commodities[xe.GetAttribute("Code")] = new Commodity
                {
                    Code = xe.GetAttribute("Code"),
                    Name = xe.GetAttribute("Name"),
                    MarginRate = xe.GetAttribute("MarginRate"),
                    DelayFeeRate = Dec(xe, "DelayFeeRate"),
                    StorageFee = Dec(xe, "StorageFee"),
                };
            }
            foreach (XmlElement xe in root.SelectNodes("Settle"))
            {
                DateTime dtDay = Time(xe, "Date");
                if (!data.SettlePrices.ContainsKey(dtDay))
                {
                    data.SettlePrices[dtDay] = new Dictionary<string, decimal>();
                }
                data.SettlePrices[dtDay][xe.GetAttribute("Commodity")] = Dec(xe, "Price");
            }
            foreach (XmlElement xe in root.SelectNodes("User"))
            {
                data.Users[xe.GetAttribute("ID")] = new User
                {
                    ID = xe.GetAttribute("ID"),
                    Name = xe.GetAttribute("Name"),
                    Capital = Dec(xe, "Capital"),
                    Bank = xe.GetAttribute("Bank"),
                    RateScheme = xe.GetAttribute("RateScheme"),
                    Rate = Dec(xe, "Rate"),
                };
            }
            foreach (XmlElement xe in root.SelectNodes("FundFlow"))
            {
                data.FundFlows.Add(new FundFlow
                {
                    User = xe.GetAttribute("User"),
                    Time = Time(xe, "Time"),
                    Type = xe.GetAttribute("Type"),
                    Amount = Dec(xe, "Amount"),
                    Voucher = xe.GetAttribute("Voucher"),
                    Opr = xe.GetAttribute("Opr"),
                });
            }
            foreach (XmlElement xe in root.SelectNodes("Trade"))
            {
                data.Trades.Add(new Trade
                {
                    User = xe.GetAttribute("User"),
                    No = xe.GetAttribute("No"),
                    Time = Time(xe, "Time"),
                    Commodity = xe.GetAttribute("Commodity"),
                    BS = int.Parse(xe.GetAttribute("BS"), CultureInfo.InvariantCulture),
                    Qty = Dec(xe, "Qty"),
                    Price = Dec(xe, "Price"),
                    Fee = Dec(xe, "Fee"),
                    Open = xe.GetAttribute("Open"),
                    CloseType = xe.GetAttribute("CloseType"),
                    OperateType = xe.GetAttribute("OperateType"),
                });
            }
            return data;
        }

        private static decimal Dec(XmlElement xe, string szName)
        {
            string szValue = xe.GetAttribute(szName);
            return szValue.Length == 0 ? 0 : decimal.Parse(szValue, CultureInfo.InvariantCulture);
        }

        private static DateTime Time(XmlElement xe, string szName)
        {
            return DateTime.Parse(xe.GetAttribute(szName), CultureInfo.InvariantCulture);
        }
    }
}
