/*
 * Defines the object model HTTPCommunicate reflects over: requests carry a protocol name plus
 * private string fields sent as elements, and responses are trees of private fields filled from
 * the reply, exposed through read-only properties that turn the raw strings into numbers and
 * replace missing parts with empty values.
 */
using System;
using System.Collections.Generic;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// 协议名：即请求 REQ 与应答 REP 的 name 属性
    /// </summary>
    public enum ProtocolName
    {
        /// <summary>
        /// Member names are sent verbatim as the request's name attribute and used in statistics
        /// keys, so renaming one changes what the server receives.
        /// </summary>
        logon,
        check_user,
        logoff,
        change_password,
        verify_version,
        sys_time_query,
        sysmessage_query,
        firm_info,
        directfirmbreed_query,
        market_query,
        commodity_query,
        commdata_query,
        querydateqty,
        order,
        order_wd,
        order_query,
        all_order_query,
        my_order_pagingquery,
        trade_query,
        tradepagingquery,
        holding_query,
        holdptbyprice_query,
        conditionorder,
        conditionorder_revoke,
        conditionorder_query,
        qryoppinfo,
        especialmember_query,
        card_query,
        cardhq_query,
        set_loss_profit,
        customerorder_query,
        firmholdsum_query,
    }

    /// <summary>
    /// 请求的基类。子类的私有 String 字段即请求的元素：字段名为元素名，值为元素内容，
    /// 值为 null 的字段不发送。
    /// </summary>
    public abstract class ReqVO
    {
        /// <summary>
        /// Skipped by WireFields; it travels only as the name attribute.
        /// </summary>
        private ProtocolName m_eName;

        /// <summary>
        /// 协议名
        /// </summary>
        public ProtocolName Name
        {
            get { return m_eName; }
            set { m_eName = value; }
        }
    }

    /// <summary>
    /// 应答的基类。子类的私有字段由应答的同名元素填充：String 取元素内容，类取同名子元素，
    /// List 取所有同名子元素。
    /// </summary>
    public abstract class RepVO
    {
    }

    /// <summary>
    /// 带用户与会话的请求
    /// </summary>
    public class UserReqVO : ReqVO
    {
        /// <summary>
        /// Field names are the element names on the wire, so their spelling, not the property
        /// names, must match the protocol.
        /// </summary>
        private String USER_ID; //用户id
        private String SESSION_ID;//会话

        public UserReqVO(ProtocolName name)
        {
            Name = name;
        }

        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            // Stored as text so ToXml sends it; a session of 0 is still sent as "0" because the
            // field is then non-null.
            set { SESSION_ID = value.ToString(); }
        }
    }

    /// <summary>
    /// 应答的首行：返回码与返回信息
    /// </summary>
    public class RepResult
    {
        /// <summary>
        /// Filled from same-named children of the result element, matched case-insensitively; both
        /// stay null when absent.
        /// </summary>
        private String RETCODE;//返回码
        private String MESSAGE;//错误信息

        public long RetCode
        {
            get { return Tools.StrToLong(RETCODE); }
        }

        public string RetMessage
        {
            get { return MESSAGE ?? String.Empty; }
        }
    }

    /// <summary>
    /// 应答的记录集
    /// </summary>
    public class RepResultList<TRec>
    {
        private List<TRec> REC;

        public List<TRec> RecList
        {
            // A missing record set yields a new empty list on each call that is not stored, so
            // adding to it leaves REC unchanged.
            get { return REC ?? new List<TRec>(); }
        }
    }

    /// <summary>
    /// 只有首行的应答
    /// </summary>
    public class ResultRepVO<TResult> : RepVO where TResult : RepResult
    {
        /// <summary>
        /// Send treats a null RESULT as a failed call, so after a successful Send this is set.
        /// </summary>
        private TResult RESULT;

        /// <summary>
        /// 首行；应答不含 RESULT 时为 null
        /// </summary>
        public TResult Result
        {
            get { return RESULT; }
        }
    }

    /// <summary>
    /// 首行加记录集的应答
    /// </summary>
    public class ListRepVO<TResult, TRec> : ResultRepVO<TResult> where TResult : RepResult
    {
        /// <summary>
        /// Filled from a RESULTLIST child whose REC children become the records; WireFields puts
        /// the inherited RESULT field first.
        /// </summary>
        private RepResultList<TRec> RESULTLIST;

        public List<TRec> RecList
        {
            get { return RESULTLIST == null ? new List<TRec>() : RESULTLIST.RecList; }
        }
    }
}
