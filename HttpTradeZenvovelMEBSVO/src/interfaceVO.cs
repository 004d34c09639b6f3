/*
 * Defines the request and reply objects for a supply-and-demand query. The request stores every
 * value as a string, and its typed properties convert on each get and set through the Tools
 * helpers, so numbers are held as text. The reply holds a first-row result (return code, message,
 * quantity available to sell) and a list of records, each with a type, an order code, a quantity
 * and a price. The reply classes have only getters, and nothing in these classes assigns their
 * fields.
 */
using System;
using System.Collections.Generic;
using HttpTrade.Zenvovel.MEBS.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    #region 供需查询

    /// <summary>
    /// Query request; the typed properties below read and write these string fields rather than
    /// keeping separate typed copies.
    /// </summary>
    public class OppInfoQueryReqVO : ReqVO
    {
        private String USER_ID; //用户id
        private String TRADER_ID;//交易员id
        private String CUSTOMER_ID;//客户id
        private String COMMODITY_ID;//商品id
        private String SESSION_ID;//会话
        private String BUY_SELL;//买卖方向
        private String PRICE;//价格
        private String QTY;//数量

        public OppInfoQueryReqVO()
        {
            // Sets the inherited Name to the qryoppinfo protocol name, so each new request carries
            // its protocol identity without the caller setting it.
            Name = ProtocolName.qryoppinfo;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get
            {
                return USER_ID;
            }
            set
            {
                USER_ID = value;
            }
        }
        /// <summary>
        /// 交易员ID
        /// </summary>
        public string TraderID
        {
            get
            {
                return TRADER_ID;
            }
            set
            {
                TRADER_ID = value;
            }
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerID
        {
            get
            {
                return CUSTOMER_ID;
            }
            set
            {
                CUSTOMER_ID = value;
            }
        }
        //商品ID

        public string CommodityID
        {
            get
            {
                return COMMODITY_ID;
            }
            set
            {
                COMMODITY_ID = value;
            }
        }

        /// <summary>
        /// 会话
        /// </summary>
        public long SessionID
        {
            get
            {
                // Parses the stored text on every read, so a value written through the setter as
                // 42 is kept as "42" and read back through StrToLong.
                return Tools.StrToLong(SESSION_ID);
            }
            set
            {
                // Stores the decimal text of the long; there is no separate numeric field, so
                // SESSION_ID is the only copy.
                SESSION_ID = value.ToString();
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get
            {
                return Tools.StrToShort(BUY_SELL);
            }
            set
            {
                // A short such as 1 is stored as "1"; the getter turns it back with StrToShort.
                BUY_SELL = value.ToString();
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get
            {
                return Tools.StrToDouble(PRICE);
            }
            set
            {
                // double.ToString() uses the current thread culture, so the stored text of a value
                // like 1.5 depends on that culture's decimal separator.
                PRICE = value.ToString();
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public long Quantity
        {
            // Quantity round-trips the same way: setting 100 stores "100", and reading parses it
            // with StrToLong.
            get { return Tools.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }
    }

    public class OppInfoQueryRepVO : RepVO
    {
        /// <summary>
        /// Only the getters below read these two fields; nothing in this class assigns them.
        /// </summary>
        private OppInfoQueryRepResult RESULT;
        private OppInfoQueryRepResultList RESULTLIST;

        /// <summary>
        /// 首行
        /// </summary>
        public OppInfoQueryRepResult Result
        {
            get
            {
                return RESULT;
            }
        }

        /// <summary>
        /// 供需记录集
        /// </summary>
        public OppInfoQueryRepResultList ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

    }

    public class OppInfoQueryRepResult
    {
        private String RETCODE;//返回码
        private String MESSAGE;  //错误信息
        private string AQTY;//可卖商品数量

        /// <summary>
        /// 返回码
        /// </summary>
        public long RetCode
        {
            get
            {
                // The return code is parsed from text on each access rather than cached.
                return Tools.StrToLong(RETCODE);
            }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        public String Message
        {
            get
            {
                return MESSAGE;
            }
        }
        /// <summary>
        /// 可卖商品数量
        /// </summary>
        public long AvailableQty
        {
            get
            {
                // The available sell quantity is kept as text and converted to long on read.
                return Tools.StrToLong(AQTY);
            }
        }
    }

    //通知返回值
    public class OppInfoQueryRepResultList
    {
        private List<M_OppInfo> REC;
        /// <summary>
        /// 供需记录集
        /// </summary>
        public List<M_OppInfo> OppInfoList
        {
            get
            {
                // Returns the list reference itself, so a caller that changes it changes the list
                // held by this object.
                return REC;
            }
        }
    }

    /// <summary>
    /// 供需一条记录
    /// </summary>
    public class M_OppInfo
    {
        private String TY;//类型： 0： 待卖， 1： 无效， 2： 待买
        private String CODE;//“我要卖出”或“我要买入”委托代码
        private String QTY;//数量
        private String PRICE;//价格

        /// <summary>
        /// 类型： 0： 待卖， 1： 无效， 2： 待买
        /// </summary>
        public short Type
        {
            get
            {
                // Parses the type text on each read; the possible codes are listed on the TY
                // field.
                return Tools.StrToShort(TY);
            }
        }
        /// <summary>
        /// “我要卖出”或“我要买入”委托代码
        /// </summary>
        public String Code
        {
            get
            {
                return CODE;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public long Qty
        {
            get
            {
                return Tools.StrToLong(QTY);
            }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            // The price is converted from its stored text on each read, like the other numeric
            // getters.
            get { return Tools.StrToDouble(PRICE); }
        }

    }
    #endregion
}
