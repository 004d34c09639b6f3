/*
 * Holds the text of the keys that request and response messages use, as public static string
 * fields on one class, grouped by feature: the message envelope, client and member trade reports,
 * bulletins, fund transfers, settlement, market notices, phone binding and agreement signing. The
 * class has no methods besides an empty constructor, so it holds data only, and static fields are
 * reached through the class name without an instance. Many fields in different groups carry the
 * same text, such as USER_ID, which opens most request groups, but each is a separate field, so
 * reassigning one leaves the others as they were. The fields are static and neither const nor
 * readonly, so any code in the process can assign a new value at run time, and every later reader
 * sees it.
 */
namespace ToolsLibrary
{
    /// <summary>
    /// Every member below is static, so an instance of this class carries no state of its own and
    /// gives access to nothing that the class name does not already reach.
    /// </summary>
    public class SystemKey
    {
        /// <summary>
        /// Constructing an instance sets nothing; the static field initialisers run for the type
        /// whether or not this constructor is ever called.
        /// </summary>
        public SystemKey()
        {
        }

        #region 请求规范1

        //MELNOTOR
        public static string xml_req_melnotor = "MELNOTOR";
        /// <summary>
        /// The text is lower-case "version", while Key_Bulletin_Version further down is "VERSION";
        /// .NET string equality is ordinal and case-sensitive by default, so the two texts do not
        /// compare equal.
        /// </summary>
        public static string xml_req_melnotor_version = "version";
        //REC
        public static string xml_req_rec = "REC";
        //REQ
        public static string xml_req_req = "REQ";
        /// <summary>
        /// The id and name keys are lower-case, like the other envelope keys in these two regions,
        /// unlike the upper-case field keys used by the feature groups below.
        /// </summary>
        public static string xml_req_req_id = "id";
        /// <summary>
        /// Same text "name" as xml_resp_rep_name, but the two are separate fields, so changing one
        /// of them at run time does not change the other.
        /// </summary>
        public static string xml_req_req_name = "name";

        #endregion

        #region 响应规范1

        //MELNOTOR
        public static string xml_resp_melnotor = "MELNOTOR";
        //REP
        public static string xml_resp_rep = "REP";
        /// <summary>
        /// The response reuses the MELNOTOR root name, so one parser can find the root of both
        /// requests and responses with the same literal.
        /// </summary>
        public static string xml_resp_rep_retcode = "retcode";
        /// <summary>
        /// The envelope's message key is "message", while the settlement result group below uses
        /// "MSG" and "RESULTCODE" for its own result fields; the two sets are not interchangeable.
        /// </summary>
        public static string xml_resp_rep_message = "message";
        public static string xml_resp_rep_name = "name";
        //RESULTLIST
        public static string xml_resp_resultlist = "RESULTLIST";
        /// <summary>
        /// "TTLREC" is the same text as every Ttlrec key in the report groups and as
        /// Key_Bulletin_totalrecord and Key_MoneyInOut_TotalRecord.
        /// </summary>
        public static string xml_resp_totalrecord = "TTLREC";
        //RESULT
        public static string xml_resp_result = "RESULT";

        #endregion

        //客户终端-资金划转-交易银行列表查询-S

        public static string Key_MoneyInOut_BankInfo_req_UserId = "USER_ID";
        /// <summary>
        /// USER_ID followed by SESSION_ID is the pair that opens most request groups in this class;
        /// each group declares its own copy of both texts.
        /// </summary>
        public static string Key_MoneyInOut_BankInfo_req_SessionId = "SESSION_ID";

        /// <summary>
        /// From here the bank-info keys name fields of the returned bank entries; the field named
        /// IsInitFundsPWD carries the text FUNDS_PWD, so the name and the text do not match word
        /// for word.
        /// </summary>
        public static string Key_MoneyInOut_BankInfo_IsInitFundsPWD = "FUNDS_PWD";
        public static string Key_MoneyInOut_BankInfo_BankId = "BANK_ID";
        public static string Key_MoneyInOut_BankInfo_BankName = "BANK_NAME";
        /// <summary>
        /// ST and ET are the same short texts that the report, bulletin and fund-transfer request
        /// groups use for their start and end times.
        /// </summary>
        public static string Key_MoneyInOut_BankInfo_BeginTime = "ST";
        public static string Key_MoneyInOut_BankInfo_EndTime = "ET";
        /// <summary>
        /// OPI, IPI and BBI are three distinct short texts; the field names pair them with out, in
        /// and query password types, and each must be sent or read exactly as written.
        /// </summary>
        public static string Key_MoneyInOut_BankInfo_OutPwdType = "OPI";
        public static string Key_MoneyInOut_BankInfo_InPwdType = "IPI";
        public static string Key_MoneyInOut_BankInfo_QueryPwdType = "BBI";

        //客户终端-交易报表-平仓订单-S
        public static string Key_ClientRepoet_CloseOrder_req_UserId = "USER_ID";
        /// <summary>
        /// The eight request keys from USER_ID to ISDESC recur with identical text in each client
        /// and member report request group below, so those requests differ in content rather than
        /// in key names.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_CloseOrder_req_StartTime = "ST";
        public static string Key_ClientRepoet_CloseOrder_req_EndTime = "ET";
        /// <summary>
        /// STARTNUM and RECCNT are the paging pair that the bulletin, fund-transfer and settlement
        /// query groups also declare with the same text.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_CloseOrder_req_RequireNum = "RECCNT";
        /// <summary>
        /// SORTFLD and ISDESC also appear with the same text in the settlement query groups further
        /// down.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_CloseOrder_req_IsDesc = "ISDESC";

        /// <summary>
        /// Ttlrec and the three _SUM keys name the totals of the close-order report; the keys for
        /// one closed order start at ClearDate.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_Ttlrec = "TTLREC";
        /// <summary>
        /// This value is "QUANTITY_SUM" and must match it by exact string.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_QuantutySum = "QUANTITY_SUM";
        /// <summary>
        /// The text is CLOSE_PL_SUM, with an underscore between CLOSE and PL, whereas the funds
        /// statistics total Key_ClientRepoet_FundsStat_ClosePLSum is CLOSEPL_SUM; the two texts do
        /// not match each other.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_ClosePLSum = "CLOSE_PL_SUM";
        public static string Key_ClientRepoet_CloseOrder_TradeFeeSum = "TRADE_FEE_SUM";

        /// <summary>
        /// Per-record keys for one closed order begin here; CLEAR_DATE is the same text in every
        /// report group that has a per-record section.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_ClearDate = "CLEAR_DATE";
        public static string Key_ClientRepoet_CloseOrder_CloseTime = "CLOSE_TIME";
        public static string Key_ClientRepoet_CloseOrder_CommodityName = "COMMODITY_NAME";
        public static string Key_ClientRepoet_CloseOrder_TradeNo = "TRADE_NO";
        public static string Key_ClientRepoet_CloseOrder_Quantity = "QUANTITY";
        public static string Key_ClientRepoet_CloseOrder_Price = "PRICE";
        public static string Key_ClientRepoet_CloseOrder_HoldPrice = "HOLD_PRICE";
        /// <summary>
        /// CLOSE_PL is the same text as Key_ClientRepoet_FundsStat_ClosePL, while the close-order
        /// total key for it is CLOSE_PL_SUM.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_ClosePL = "CLOSE_PL";
        public static string Key_ClientRepoet_CloseOrder_TradeFee = "TRADE_FEE";
        public static string Key_ClientRepoet_CloseOrder_OpenTradeNo = "OPEN_TRADE_NO";
        public static string Key_ClientRepoet_CloseOrder_OpenPrice = "OPEN_PRICE";
        public static string Key_ClientRepoet_CloseOrder_HoldTime = "HOLD_TIME";
        /// <summary>
        /// TRADE_TYPE and OPERATE_TYPE appear only in this client close-order group; the member
        /// close-order group keeps TRADE_TYPE but has SPECIAL_MEMBER in place of OPERATE_TYPE.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_TradeType = "TRADE_TYPE";
        public static string Key_ClientRepoet_CloseOrder_OperateType = "OPERATE_TYPE";
        /// <summary>
        /// BS_FLAG is shared with every order report group and with Key_Settlement_req_Bsflag.
        /// </summary>
        public static string Key_ClientRepoet_CloseOrder_BSFlag = "BS_FLAG";
        /// <summary>
        /// The only index key among the client report groups, in lower-case text; each of the five
        /// member report groups declares its own index field with the same text.
        /// </summary>
        public static string Key_ClientRepoet_index = "index";
        
        //客户终端-交易报表-成交订单-S
        public static string Key_ClientRepoet_Orders_req_UserId = "USER_ID";
        /// <summary>
        /// The client orders request reuses the close-order request texts; only the field names
        /// carry the Orders prefix.
        /// </summary>
        public static string Key_ClientRepoet_Orders_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_Orders_req_StartTime = "ST";
        public static string Key_ClientRepoet_Orders_req_EndTime = "ET";
        public static string Key_ClientRepoet_Orders_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_Orders_req_RequireNum = "RECCNT";
        public static string Key_ClientRepoet_Orders_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_Orders_req_IsDesc = "ISDESC";

        /// <summary>
        /// Totals of the orders report: the record count plus quantity, trade funds and trade fee
        /// sums.
        /// </summary>
        public static string Key_ClientRepoet_Orders_Ttlrec = "TTLREC";
        /// <summary>
        /// This carries the same text as the close-order quantity sum.
        /// </summary>
        public static string Key_ClientRepoet_Orders_QuantutySum = "QUANTITY_SUM";
        /// <summary>
        /// TRADE_FUNDS_SUM and the per-record TRADE_FUNDS occur only in the client and member
        /// orders groups.
        /// </summary>
        public static string Key_ClientRepoet_Orders_TradeFundsSum = "TRADE_FUNDS_SUM";
        public static string Key_ClientRepoet_Orders_TradeFeeSum = "TRADE_FEE_SUM";

        /// <summary>
        /// Per-record keys for one order; unlike the close-order group there is no CLOSE_TIME or
        /// HOLD_PRICE here.
        /// </summary>
        public static string Key_ClientRepoet_Orders_ClearDate = "CLEAR_DATE";
        public static string Key_ClientRepoet_Orders_TradeNo = "TRADE_NO";
        public static string Key_ClientRepoet_Orders_CommodityName = "COMMODITY_NAME";
        public static string Key_ClientRepoet_Orders_Quantity = "QUANTITY";
        public static string Key_ClientRepoet_Orders_Price = "PRICE";
        public static string Key_ClientRepoet_Orders_TradeFunds = "TRADE_FUNDS";
        public static string Key_ClientRepoet_Orders_TradeFee = "TRADE_FEE";
        /// <summary>
        /// HOLD_TIME also appears in the close-order and hold-order groups with the same text.
        /// </summary>
        public static string Key_ClientRepoet_Orders_HoldTime = "HOLD_TIME";
        public static string Key_ClientRepoet_Orders_BSFlag = "BS_FLAG";

        //客户终端-交易报表-持仓订单-S
        public static string Key_ClientRepoet_HoldOrders_req_UserId = "USER_ID";
        /// <summary>
        /// Hold-order request keys, with the same eight texts as the other report requests.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_HoldOrders_req_StartTime = "ST";
        public static string Key_ClientRepoet_HoldOrders_req_EndTime = "ET";
        public static string Key_ClientRepoet_HoldOrders_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_HoldOrders_req_RequireNum = "RECCNT";
        public static string Key_ClientRepoet_HoldOrders_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_HoldOrders_req_IsDesc = "ISDESC";

        public static string Key_ClientRepoet_HoldOrders_Ttlrec = "TTLREC";
        /// <summary>
        /// HOLDQTY_SUM has no underscore between HOLD and QTY, while the per-record key below is
        /// HOLD_QTY, so each must be matched by its own text.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_HoldQTYSum = "HOLDQTY_SUM";
        public static string Key_ClientRepoet_HoldOrders_HoldPLSum = "HOLDE_PL_SUM";
        /// <summary>
        /// HOLD_MARGIN_SUM and DELAY_FEE_SUM name the remaining hold-order totals; their per-record
        /// forms are HOLD_MARGIN and DELAY_FEE.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_HoldMarginSum = "HOLD_MARGIN_SUM";
        public static string Key_ClientRepoet_HoldOrders_DelayFeeSum = "DELAY_FEE_SUM";

        public static string Key_ClientRepoet_HoldOrders_ClearDate = "CLEAR_DATE";
        public static string Key_ClientRepoet_HoldOrders_CommodityName = "COMMODITY_NAME";
        /// <summary>
        /// HOLD_NO occurs only in the client and member hold-order groups.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_HoldNo = "HOLD_NO";
        public static string Key_ClientRepoet_HoldOrders_HoldQTY = "HOLD_QTY";
        public static string Key_ClientRepoet_HoldOrders_HoldPrice = "HOLD_PRICE";
        public static string Key_ClientRepoet_HoldOrders_OpenPrice = "OPEN_PRICE";
        /// <summary>
        /// CLEAR_PRICE also occurs only in the two hold-order groups.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_ClearPrice = "CLEAR_PRICE";
        public static string Key_ClientRepoet_HoldOrders_HoldPL = "HOLD_PL";
        public static string Key_ClientRepoet_HoldOrders_HoldMargin = "HOLD_MARGIN";
        /// <summary>
        /// HOLD_MARGIN_RATE is declared in this client hold-order group; the member hold-order
        /// group declares no field with this text.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_HoldMargin_Rate = "HOLD_MARGIN_RATE";
        public static string Key_ClientRepoet_HoldOrders_DelayFee = "DELAY_FEE";
        /// <summary>
        /// STORAGE_FEE is the same text as Key_ClientRepoet_FundsStat_STORAGE_FEE and the member
        /// hold-order storage fee key.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_STORAGE_FEE = "STORAGE_FEE";
        public static string Key_ClientRepoet_HoldOrders_HoldTime = "HOLD_TIME";
        /// <summary>
        /// OPEN_TRADE_NO and OPEN_PRICE match the texts used by the close-order groups.
        /// </summary>
        public static string Key_ClientRepoet_HoldOrders_OpenTradeNo = "OPEN_TRADE_NO";
        public static string Key_ClientRepoet_HoldOrders_BSFlag = "BS_FLAG";

        //客户终端-交易报表-持仓订单-E

        //客户终端-交易报表-客户交割流水-S
        public static string Key_ClientRepoet_FundsFlow_req_UserId = "USER_ID";
        /// <summary>
        /// Funds-flow request keys, again the shared eight texts.
        /// </summary>
        public static string Key_ClientRepoet_FundsFlow_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_FundsFlow_req_StartTime = "ST";
        public static string Key_ClientRepoet_FundsFlow_req_EndTime = "ET";
        public static string Key_ClientRepoet_FundsFlow_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_FundsFlow_req_RequireNum = "RECCNT";
        public static string Key_ClientRepoet_FundsFlow_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_FundsFlow_req_IsDesc = "ISDESC";

        public static string Key_ClientRepoet_FundsFlow_Ttlrec = "TTLREC";
        /// <summary>
        /// AMOUNT_SUM is the only total besides TTLREC in this report; its per-record form is
        /// AMOUNT.
        /// </summary>
        public static string Key_ClientRepoet_FundsFlow_AmountSum = "AMOUNT_SUM";

        public static string Key_ClientRepoet_FundsFlow_ClearDate = "CLEAR_DATE";
        /// <summary>
        /// Per-record keys of one funds-flow entry: flow, amount, balance, voucher number,
        /// operation code and creation time.
        /// </summary>
        public static string Key_ClientRepoet_FundsFlow_FundFlow = "FUND_FLOW";
        public static string Key_ClientRepoet_FundsFlow_Amount = "AMOUNT";
        public static string Key_ClientRepoet_FundsFlow_Balance = "BALANCE";
        public static string Key_ClientRepoet_FundsFlow_VoucherNo = "VOUCHER_NO";
        public static string Key_ClientRepoet_FundsFlow_OprCode = "OPR_CODE";
        public static string Key_ClientRepoet_FundsFlow_CreateTime = "CREATE_TIME";

        //客户终端-交易报表-客户资金统计-S
        public static string Key_ClientRepoet_FundsStat_req_UserId = "USER_ID";
        /// <summary>
        /// Funds-statistics request keys, the same eight texts as the other reports.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_FundsStat_req_StartTime = "ST";
        public static string Key_ClientRepoet_FundsStat_req_EndTime = "ET";
        public static string Key_ClientRepoet_FundsStat_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_FundsStat_req_RequireNum = "RECCNT";
        public static string Key_ClientRepoet_FundsStat_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_FundsStat_req_IsDesc = "ISDESC";

        public static string Key_ClientRepoet_FundsStat_Ttlrec = "TTLREC";
        /// <summary>
        /// The statistics totals join the words before SUM without an underscore (FUNDIO_SUM,
        /// CLOSEPL_SUM, HOLDPL_SUM, TRADEFEE_SUM, DELAYFEE_SUM), whereas the close-order and orders
        /// groups write CLOSE_PL_SUM and TRADE_FEE_SUM.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_FundIOSum = "FUNDIO_SUM";
        public static string Key_ClientRepoet_FundsStat_ClosePLSum = "CLOSEPL_SUM";
        public static string Key_ClientRepoet_FundsStat_HoldPLSum = "HOLDPL_SUM";
        public static string Key_ClientRepoet_FundsStat_TradeFeeSum = "TRADEFEE_SUM";
        public static string Key_ClientRepoet_FundsStat_DelayFeeSum = "DELAYFEE_SUM";
        public static string Key_ClientRepoet_FundsStat_MarginSum = "MARGIN_SUM";

        /// <summary>
        /// Per-record keys for one statistics entry start here; ClosePL, HoldPL, TradeFee and
        /// DelayFee use the underscored forms, unlike the totals above.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_ClearDate = "CLEAR_DATE";
        public static string Key_ClientRepoet_FundsStat_LastCapital = "LAST_CAPITAL";
        /// <summary>
        /// FUNDIO per record pairs with FUNDIO_SUM in the totals.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_FundIO = "FUNDIO";
        public static string Key_ClientRepoet_FundsStat_ClosePL = "CLOSE_PL";
        public static string Key_ClientRepoet_FundsStat_HoldPL = "HOLD_PL";
        public static string Key_ClientRepoet_FundsStat_TradeFee = "TRADE_FEE";
        public static string Key_ClientRepoet_FundsStat_DelayFee = "DELAY_FEE";
        /// <summary>
        /// The statistics record has a STORAGE_FEE key but no storage fee total among the sums
        /// above.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_STORAGE_FEE = "STORAGE_FEE";
        public static string Key_ClientRepoet_FundsStat_Margin = "MARGIN";
        public static string Key_ClientRepoet_FundsStat_Capital = "CAPITAL";
        /// <summary>
        /// RISK_RATE and CAPITAL are shared with the member funds-statistics group.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_RiskRate = "RISK_RATE";
        /// <summary>
        /// INTEREST is upper-case, while Key_Interest further down is "Interest"; under
        /// case-sensitive comparison the two texts are different.
        /// </summary>
        public static string Key_ClientRepoet_FundsStat_Interest = "INTEREST";

        //客户终端-交易报表-客户资金统计-E

        //客户终端-交易报表-客户利息报表-S
        public static string Key_ClientRepoet_CustomerInterest_req_UserId = "USER_ID";
        /// <summary>
        /// Interest-report request keys use the same eight texts as the other report requests.
        /// </summary>
        public static string Key_ClientRepoet_CustomerInterest_req_SessionId = "SESSION_ID";
        public static string Key_ClientRepoet_CustomerInterest_req_StartTime = "ST";
        public static string Key_ClientRepoet_CustomerInterest_req_EndTime = "ET";
        public static string Key_ClientRepoet_CustomerInterest_req_StartNum = "STARTNUM";
        public static string Key_ClientRepoet_CustomerInterest_req_RequireNum = "RECCNT";
        public static string Key_ClientRepoet_CustomerInterest_req_SortFiled = "SORTFLD";
        public static string Key_ClientRepoet_CustomerInterest_req_IsDesc = "ISDESC";
        /// <summary>
        /// The rep keys name the response fields of one interest record; unlike the other client
        /// report groups, this one declares no Ttlrec or _SUM key.
        /// </summary>
        public static string Key_ClientRepoet_CustomerInterest_rep_Clear_Date = "CLEAR_DATE";
        /// <summary>
        /// BANK_NAME is the same text as the bank-info, fund-transfer and market-fund-info bank
        /// name keys.
        /// </summary>
        public static string Key_ClientRepoet_CustomerInterest_rep_Bank_Name = "BANK_NAME";
        public static string Key_ClientRepoet_CustomerInterest_rep_Bank_Capital = "BANK_CAPITAL";
        public static string Key_ClientRepoet_CustomerInterest_rep_Occupy_Margin = "OCCUPY_MARGIN";
        public static string Key_ClientRepoet_CustomerInterest_rep_Principal = "PRINCIPAL";
        /// <summary>
        /// RATESCHEMENAME is written as one word with no underscores.
        /// </summary>
        public static string Key_ClientRepoet_CustomerInterest_rep_RateschemeName = "RATESCHEMENAME";
        public static string Key_ClientRepoet_CustomerInterest_rep_Interest = "INTEREST";


        //客户终端-交易报表-客户利息报表-E

        //会员终端－交易报表－平仓订单 S
        public static string Key_MemberReport_CloseOrder_req_UserId="USER_ID";
	/// <summary>
	/// The member close-order keys mirror the client close-order texts and add TRADE_ACCOUNT,
	/// SPECIAL_MEMBER and index.
	/// </summary>
	public static string Key_MemberReport_CloseOrder_req_SessionId="SESSION_ID";    
	public static string Key_MemberReport_CloseOrder_req_StartTime="ST";
	public static string Key_MemberReport_CloseOrder_req_EndTime="ET";
	public static string Key_MemberReport_CloseOrder_req_StartNum="STARTNUM";
	public static string Key_MemberReport_CloseOrder_req_RequireNum="RECCNT";    
	public static string Key_MemberReport_CloseOrder_req_SortFiled="SORTFLD";
	public static string Key_MemberReport_CloseOrder_req_IsDesc="ISDESC";

	/// <summary>
	/// The totals part of the member close-order report: TTLREC and the three sums.
	/// </summary>
	public static string Key_MemberReport_CloseOrder_Ttlrec="TTLREC";
	/// <summary>
	/// This has the same value as the client quantity sums.
	/// </summary>
	public static string Key_MemberReport_CloseOrder_QuantutySum="QUANTITY_SUM";
	public static string Key_MemberReport_CloseOrder_ClosePLSum="CLOSE_PL_SUM";
	public static string Key_MemberReport_CloseOrder_TradeFeeSum="TRADE_FEE_SUM";
	
        /// <summary>
        /// TRADE_ACCOUNT appears only in the member report groups; the market-fund-info trade
        /// account key is FIRMID instead.
        /// </summary>
        public static string Key_MemberReport_CloseOrder_TradeAccount="TRADE_ACCOUNT";
	public static string Key_MemberReport_CloseOrder_ClearDate="CLEAR_DATE";
	public static string Key_MemberReport_CloseOrder_CloseTime="CLOSE_TIME";
	public static string Key_MemberReport_CloseOrder_CommodityName="COMMODITY_NAME";
	public static string Key_MemberReport_CloseOrder_TradeNo="TRADE_NO";
	public static string Key_MemberReport_CloseOrder_Quantity="QUANTITY";
	public static string Key_MemberReport_CloseOrder_Price="PRICE";	
	public static string Key_MemberReport_CloseOrder_HoldPrice="HOLD_PRICE";
	public static string Key_MemberReport_CloseOrder_ClosePL="CLOSE_PL";
	public static string Key_MemberReport_CloseOrder_TradeFee="TRADE_FEE";
	public static string Key_MemberReport_CloseOrder_OpenTradeNo="OPEN_TRADE_NO";
	public static string Key_MemberReport_CloseOrder_OpenPrice="OPEN_PRICE";
	public static string Key_MemberReport_CloseOrder_HoldTime="HOLD_TIME";
        /// <summary>
        /// SPECIAL_MEMBER appears in the member close-order, orders and hold-order groups.
        /// </summary>
        public static string Key_MemberReport_CloseOrder_SpecialMember="SPECIAL_MEMBER";
	public static string Key_MemberReport_CloseOrder_TradeType="TRADE_TYPE";   
	public static string Key_MemberReport_CloseOrder_BSFlag="BS_FLAG";
	/// <summary>
	/// Lower-case index, the same text as the client close-order index key and the other member
	/// index keys.
	/// </summary>
	public static string Key_MemberReport_CloseOrder_index="index";
        //会员终端－交易报表－平仓订单 E

	//会员终端－交易报表－成交订单－S
	public static string Key_MemberReport_Orders_req_UserId="USER_ID";
	/// <summary>
	/// Member orders request keys, the shared eight texts.
	/// </summary>
	public static string Key_MemberReport_Orders_req_SessionId="SESSION_ID";
	public static string Key_MemberReport_Orders_req_StartTime="ST";
	public static string Key_MemberReport_Orders_req_EndTime="ET";
	public static string Key_MemberReport_Orders_req_StartNum="STARTNUM";
	public static string Key_MemberReport_Orders_req_RequireNum="RECCNT";    
	public static string Key_MemberReport_Orders_req_SortFiled="SORTFLD";
	public static string Key_MemberReport_Orders_req_IsDesc="ISDESC";

	public static string Key_MemberReport_Orders_Ttlrec="TTLREC";
	/// <summary>
	/// QUANTITY_SUM again, so close-order and orders totals share the quantity sum key in both
	/// client and member groups.
	/// </summary>
	public static string Key_MemberReport_Orders_QuantutySum="QUANTITY_SUM";
	public static string Key_MemberReport_Orders_TradeFundsSum="TRADE_FUNDS_SUM";
	public static string Key_MemberReport_Orders_TradeFeeSum="TRADE_FEE_SUM";
	
	/// <summary>
	/// Per-record keys match the client orders group; the member-only additions follow after
	/// BS_FLAG.
	/// </summary>
	public static string Key_MemberReport_Orders_ClearDate="CLEAR_DATE";
	public static string Key_MemberReport_Orders_TradeNo="TRADE_NO";
	public static string Key_MemberReport_Orders_CommodityName="COMMODITY_NAME";
	public static string Key_MemberReport_Orders_Quantity="QUANTITY";
	public static string Key_MemberReport_Orders_Price="PRICE";
	public static string Key_MemberReport_Orders_TradeFunds="TRADE_FUNDS";
	public static string Key_MemberReport_Orders_TradeFee="TRADE_FEE";
	public static string Key_MemberReport_Orders_HoldTime="HOLD_TIME";
	public static string Key_MemberReport_Orders_BSFlag="BS_FLAG";
        /// <summary>
        /// TRADE_ACCOUNT, SPECIAL_MEMBER and index are the member-only additions to the orders
        /// record.
        /// </summary>
        public static string Key_MemberReport_Orders_TradeAccount="TRADE_ACCOUNT";
	public static string Key_MemberReport_Orders_SpecialMember="SPECIAL_MEMBER";
	public static string Key_MemberReport_Orders_index="index";
	//会员终端－交易报表－成交订单－E

	//会员终端－交易报表－持仓订单 S
	public static string Key_MemberReport_HoldOrders_req_UserId="USER_ID";
	/// <summary>
	/// Member hold-order request keys, the shared eight texts.
	/// </summary>
	public static string Key_MemberReport_HoldOrders_req_SessionId="SESSION_ID";
	public static string Key_MemberReport_HoldOrders_req_StartTime="ST";
	public static string Key_MemberReport_HoldOrders_req_EndTime="ET";
	public static string Key_MemberReport_HoldOrders_req_StartNum="STARTNUM";
	public static string Key_MemberReport_HoldOrders_req_RequireNum="RECCNT";    
	public static string Key_MemberReport_HoldOrders_req_SortFiled="SORTFLD";
	public static string Key_MemberReport_HoldOrders_req_IsDesc="ISDESC";

	public static string Key_MemberReport_HoldOrders_Ttlrec="TTLREC";
	/// <summary>
	/// Member hold-order totals use the same texts as the client hold-order totals.
	/// </summary>
	public static string Key_MemberReport_HoldOrders_HoldQTYSum="HOLDQTY_SUM";
	public static string Key_MemberReport_HoldOrders_HoldPLSum="HOLDE_PL_SUM";
	public static string Key_MemberReport_HoldOrders_HoldMarginSum="HOLD_MARGIN_SUM";
	public static string Key_MemberReport_HoldOrders_DelayFeeSum="DELAY_FEE_SUM";

	/// <summary>
	/// Per-record keys match the client hold-order group without HOLD_MARGIN_RATE.
	/// </summary>
	public static string Key_MemberReport_HoldOrders_ClearDate="CLEAR_DATE";
	public static string Key_MemberReport_HoldOrders_CommodityName="COMMODITY_NAME";
	public static string Key_MemberReport_HoldOrders_HoldNo="HOLD_NO";
	public static string Key_MemberReport_HoldOrders_HoldQTY="HOLD_QTY";
	public static string Key_MemberReport_HoldOrders_HoldPrice="HOLD_PRICE";
	public static string Key_MemberReport_HoldOrders_OpenPrice="OPEN_PRICE";
	public static string Key_MemberReport_HoldOrders_ClearPrice="CLEAR_PRICE";
	public static string Key_MemberReport_HoldOrders_HoldPL="HOLD_PL";
	public static string Key_MemberReport_HoldOrders_HoldMargin="HOLD_MARGIN";
	public static string Key_MemberReport_HoldOrders_DelayFee="DELAY_FEE";	
	public static string Key_MemberReport_HoldOrders_STORAGE_FEE="STORAGE_FEE";
	public static string Key_MemberReport_HoldOrders_HoldTime="HOLD_TIME";
	public static string Key_MemberReport_HoldOrders_OpenTradeNo="OPEN_TRADE_NO";
	public static string Key_MemberReport_HoldOrders_BSFlag="BS_FLAG";

        /// <summary>
        /// TRADE_ACCOUNT, SPECIAL_MEMBER and index again close the member record keys.
        /// </summary>
        public static string Key_MemberReport_HoldOrders_TradeAccount="TRADE_ACCOUNT";
	public static string Key_MemberReport_HoldOrders_SpecialMember="SPECIAL_MEMBER";
	public static string Key_MemberReport_HoldOrders_index="index";
        //会员终端－交易报表－持仓订单 E

	//会员终端－交易报表－会员交割流水－S
	public static string Key_MemberReport_FundsFlow_req_UserId="USER_ID";
	/// <summary>
	/// Member funds-flow request keys, the shared eight texts.
	/// </summary>
	public static string Key_MemberReport_FundsFlow_req_SessionId="SESSION_ID";
	public static string Key_MemberReport_FundsFlow_req_StartTime="ST";
	public static string Key_MemberReport_FundsFlow_req_EndTime="ET";
	public static string Key_MemberReport_FundsFlow_req_StartNum="STARTNUM";
	public static string Key_MemberReport_FundsFlow_req_RequireNum="RECCNT";    
	public static string Key_MemberReport_FundsFlow_req_SortFiled="SORTFLD";
	public static string Key_MemberReport_FundsFlow_req_IsDesc="ISDESC";

	public static string Key_MemberReport_FundsFlow_Ttlrec="TTLREC";
	/// <summary>
	/// Only TTLREC and AMOUNT_SUM name totals in this report, as in the client funds flow.
	/// </summary>
	public static string Key_MemberReport_FundsFlow_AmountSum="AMOUNT_SUM";
	
	/// <summary>
	/// Per-record keys match the client funds-flow group, with index added at the end.
	/// </summary>
	public static string Key_MemberReport_FundsFlow_ClearDate="CLEAR_DATE";
	public static string Key_MemberReport_FundsFlow_FundFlow="FUND_FLOW";
	public static string Key_MemberReport_FundsFlow_Amount="AMOUNT";
	public static string Key_MemberReport_FundsFlow_Balance="BALANCE";
	public static string Key_MemberReport_FundsFlow_VoucherNo="VOUCHER_NO";
	public static string Key_MemberReport_FundsFlow_OprCode="OPR_CODE";	
	public static string Key_MemberReport_FundsFlow_CreateTime="CREATE_TIME";
	public static string Key_MemberReport_FundsFlow_index="index";
	//会员终端－交易报表－会员交割流水－E

	//会员终端－交易报表－会员资金统计－S
	public static string Key_MemberReport_FundsStat_req_UserId="USER_ID";
	/// <summary>
	/// Member funds-statistics request keys, the shared eight texts.
	/// </summary>
	public static string Key_MemberReport_FundsStat_req_SessionId="SESSION_ID";
	public static string Key_MemberReport_FundsStat_req_StartTime="ST";
	public static string Key_MemberReport_FundsStat_req_EndTime="ET";
	public static string Key_MemberReport_FundsStat_req_StartNum="STARTNUM";
	public static string Key_MemberReport_FundsStat_req_RequireNum="RECCNT";    
	public static string Key_MemberReport_FundsStat_req_SortFiled="SORTFLD";
	public static string Key_MemberReport_FundsStat_req_IsDesc="ISDESC";

	public static string Key_MemberReport_FundsStat_Ttlrec="TTLREC";
	/// <summary>
	/// The member totals keep the joined forms FUNDIO_SUM, CLOSEPL_SUM and HOLDPL_SUM and add
	/// retention and customer fee sums.
	/// </summary>
	public static string Key_MemberReport_FundsStat_FundIOSum="FUNDIO_SUM";
	/// <summary>
	/// Member and exchange retention fee totals end in _SUM; their per-record forms drop that
	/// suffix.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Member_Retention_Fee_Sum="MEMBER_RETENTION_FEE_SUM";
	public static string Key_MemberReport_FundsStat_Exchange_Retention_Fee_Sum="EXCHANGE_RETENTION_FEE_SUM";
	/// <summary>
	/// GET_CUSTOMER_FEE_SUM and GET_CUSTOMER_DELAY_FEE_SUM total fees taken from customers; the
	/// record keys are GET_CUSTOMER_FEE and GET_CUSTOMER_DELAY_FEE.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Get_Customer_Fee_Sum="GET_CUSTOMER_FEE_SUM";
	public static string Key_MemberReport_FundsStat_ClosePLSum="CLOSEPL_SUM";
	public static string Key_MemberReport_FundsStat_HoldPLSum="HOLDPL_SUM";
	public static string Key_MemberReport_FundsStat_Get_Customer_Delay_Fee_Sum="GET_CUSTOMER_DELAY_FEE_SUM";
	/// <summary>
	/// GIVE_SM_DELAY_FEE_SUM keeps the SM part as written; its per-record form is
	/// GIVE_SM_DELAY_FEE.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Give_SM_Delay_Fee_Sum="GIVE_SM_DELAY_FEE_SUM";
	public static string Key_MemberReport_FundsStat_Member_Retention_Delay_Fee_Sum="MEMBER_RETENTION_DELAY_FEE_SUM";
	/// <summary>
	/// Per-record keys begin here without a blank line; CLEAR_DATE opens the record as in the other
	/// groups.
	/// </summary>
	public static string Key_MemberReport_FundsStat_ClearDate="CLEAR_DATE";
	public static string Key_MemberReport_FundsStat_LastCapital="LAST_CAPITAL";
	public static string Key_MemberReport_FundsStat_FundIO="FUNDIO";
	public static string Key_MemberReport_FundsStat_ClosePL="CLOSE_PL";
	public static string Key_MemberReport_FundsStat_HoldPL="HOLD_PL";
	/// <summary>
	/// CAPITAL, RISK_RATE and INTEREST match the client funds-statistics texts.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Capital="CAPITAL";
	public static string Key_MemberReport_FundsStat_RiskRate="RISK_RATE";
	public static string Key_MemberReport_FundsStat_Interest="INTEREST";	
	/// <summary>
	/// MEMBER_RETENTION_FEE is the per-record form of MEMBER_RETENTION_FEE_SUM.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Member_Retention_Fee="MEMBER_RETENTION_FEE";
	/// <summary>
	/// This per-record key holds the text EXCHANGE_RETENTION_FEE, distinct from the total
	/// key above.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Exchange_Retention_Fee="EXCHANGE_RETENTION_FEE";
	/// <summary>
	/// GET_CUSTOMER_FEE and GET_CUSTOMER_DELAY_FEE are the per-record forms of their totals.
	/// </summary>
	public static string Key_MemberReport_FundsStat_Get_Customer_Fee="GET_CUSTOMER_FEE";
	public static string Key_MemberReport_FundsStat_Get_Customer_Delay_Fee="GET_CUSTOMER_DELAY_FEE";
	/// <summary>
	/// The three storage fee keys exist only per record; none of the totals above has a storage fee
	/// sum.
	/// </summary>
	public static string Key_MemberReport_FundsStat_GET_CUSTOMER_STORAGE_FEE="GET_CUSTOMER_STORAGE_FEE";
	public static string Key_MemberReport_FundsStat_GIVE_SM_STORAGE_FEE="GIVE_SM_STORAGE_FEE";
	public static string Key_MemberReport_FundsStat_MEMBER_RETENTION_STORAGE_FEE="MEMBER_RETENTION_STORAGE_FEE";
	public static string Key_MemberReport_FundsStat_Give_SM_Delay_Fee="GIVE_SM_DELAY_FEE";	
	public static string Key_MemberReport_FundsStat_Member_Retention_Delay_Fee="MEMBER_RETENTION_DELAY_FEE";
	/// <summary>
	/// Lower-case index, matching the other member index keys.
	/// </summary>
	public static string Key_MemberReport_FundsStat_index="index";
	//会员终端－交易报表－会员资金统计－E

        //公告KEY


        public static string Key_Bulletin_req_UserID = "USER_ID";
        /// <summary>
        /// Bulletin query keys: the shared user and session pair, filters, then the paging and sort
        /// keys.
        /// </summary>
        public static string Key_Bulletin_req_sessionid = "SESSION_ID";
        /// <summary>
        /// EFFECTIVE is the same text as Key_BulletinEdit_req_IsEffective.
        /// </summary>
        public static string Key_Bulletin_req_EffectiveType = "EFFECTIVE";
        /// <summary>
        /// TYPE is shared by the bulletin request and response type keys and by the edit,
        /// fund-transfer operation and SMS check type keys.
        /// </summary>
        public static string Key_Bulletin_req_bulletinType = "TYPE";
        /// <summary>
        /// The request sends the time range as ST and ET, while each returned bulletin carries its
        /// time under SEND_TIME.
        /// </summary>
        public static string Key_Bulletin_req_SendTime = "ST";
        public static string Key_Bulletin_req_EndTime = "ET";
        /// <summary>
        /// EXPIRE_ST and EXPIRE_ET filter by expiry time; the returned field is EXPIRY_TIME.
        /// </summary>
        public static string Key_Bulletin_req_Expire_StartTime = "EXPIRE_ST";
        public static string Key_Bulletin_req_Expire_EndTime = "EXPIRE_ET";
        /// <summary>
        /// TITLE is the same text in the request, the response and the market notice group.
        /// </summary>
        public static string Key_Bulletin_req_Title = "TITLE";
        public static string Key_Bulletin_req_StarTNum = "STARTNUM";
        public static string Key_Bulletin_req_RequireNum = "RECCNT";
        public static string Key_Bulletin_req_SortField = "SORTFLD";
        public static string Key_Bulletin_req_IsDesc = "ISDESC";

        /// <summary>
        /// TTLREC gives the total number of matching bulletins.
        /// </summary>
        public static string Key_Bulletin_totalrecord = "TTLREC";

        /// <summary>
        /// VERSION in upper case, distinct from the lower-case envelope version key.
        /// </summary>
        public static string Key_Bulletin_Version = "VERSION";
        /// <summary>
        /// ID names the bulletin in the list response; the edit request refers to a bulletin by
        /// NOTICE_ID instead.
        /// </summary>
        public static string Key_Bulletin_ID = "ID";
        public static string Key_Bulletin_Title = "TITLE";
        public static string Key_Bulletin_BulletinType = "TYPE";
        /// <summary>
        /// PUBLISH is shared with the bulletin edit and market notice groups.
        /// </summary>
        public static string Key_Bulletin_Publish = "PUBLISH";
        public static string Key_Bulletin_SendTime = "SEND_TIME";
        public static string Key_Bulletin_ExpiryTime = "EXPIRY_TIME";

        public static string Key_BulletinEdit_req_UserID = "USER_ID";
        public static string Key_BulletinEdit_req_sessionid = "SESSION_ID";
        /// <summary>
        /// The edit request uses NOTICE_ID, while the edit response returns the same item under ID.
        /// </summary>
        public static string Key_BulletinEdit_req_ID = "NOTICE_ID";
        public static string Key_BulletinEdit_req_IsEffective = "EFFECTIVE";

        public static string Key_BulletinEdit_ID = "ID";
        public static string Key_BulletinEdit_Title = "TITLE";
        /// <summary>
        /// ISNEWNOTICE and CONTENT appear only in the bulletin edit response.
        /// </summary>
        public static string Key_BulletinEdit_IsNewnotice = "ISNEWNOTICE";
        public static string Key_BulletinEdit_Content = "CONTENT";
        public static string Key_BulletinEdit_BulletinType = "TYPE";
        public static string Key_BulletinEdit_Publish = "PUBLISH";
        public static string Key_BulletinEdit_SendTime = "SEND_TIME";
        public static string Key_BulletinEdit_ExpiryTime = "EXPIRY_TIME";

        //公告muid
        public static string Key_AnnouncementVersion = "announcementVersion";

        /// <summary>
        /// Mixed-case "Interest", unlike the upper-case INTEREST report keys.
        /// </summary>
        public static string Key_Interest = "Interest";

        //系统利率
        public static string Key_Def_C_Member = "Def_C_Member";

        /// <summary>
        /// Def_C_Customer and Def_C_Member are mixed-case texts and must be matched with that exact
        /// case.
        /// </summary>
        public static string Key_Def_C_Customer = "Def_C_Customer";

        /// <summary>
        /// TYPE, KEYWORD and VALUE are declared with the bulletin edit prefix after the rate keys
        /// above.
        /// </summary>
        public static string Key_BulletinEdit_Type = "TYPE";
        public static string Key_BulletinEdit_KeywWord = "KEYWORD";
        public static string Key_BulletinEdit_Value = "VALUE";

        //客户终端-资金划转-S

        public static string Key_MoneyInOut_req_UserId = "USER_ID";
        /// <summary>
        /// Fund-transfer record query keys; ET is declared before ST here, but the texts are the
        /// same as elsewhere.
        /// </summary>
        public static string Key_MoneyInOut_req_SessionId = "SESSION_ID";
        public static string Key_MoneyInOut_req_EndTime = "ET";
        public static string Key_MoneyInOut_req_StartTime = "ST";
        public static string Key_MoneyInOut_req_StartNum = "STARTNUM";
        public static string Key_MoneyInOut_req_RequireNum = "RECCNT";
        public static string Key_MoneyInOut_req_SortFiled = "SORTFLD";
        public static string Key_MoneyInOut_req_IsDesc = "ISDESC";

        /// <summary>
        /// Besides TTLREC, the totals are the short texts OMS and IMS, which the field names tie to
        /// successful out and in amounts.
        /// </summary>
        public static string Key_MoneyInOut_TotalRecord = "TTLREC";
        public static string Key_MoneyInOut_SuccessOutMoney = "OMS";
        public static string Key_MoneyInOut_SuccessInMoney = "IMS";

        /// <summary>
        /// Per-record keys use short texts MID, TD, TT, AM, TS, REM and RN, with BANK_NAME the only
        /// long one; none of the short texts is reused by another group.
        /// </summary>
        public static string Key_MoneyInOut_SerialNumber = "MID";
        public static string Key_MoneyInOut_OperateTime = "TD";
        public static string Key_MoneyInOut_BankName = "BANK_NAME";
        public static string Key_MoneyInOut_Type = "TT";
        public static string Key_MoneyInOut_Amount = "AM";
        public static string Key_MoneyInOut_State = "TS";
        public static string Key_MoneyInOut_Remark = "REM";
        public static string Key_MoneyInOut_RecordNumber = "RN";

        /// <summary>
        /// The transfer operation request names the bank, the type, the amount and the password.
        /// </summary>
        public static string Key_MoneyInOut_Operate_req_UserId = "USER_ID";
        public static string Key_MoneyInOut_Operate_req_SessionId = "SESSION_ID";
        public static string Key_MoneyInOut_Operate_req_BankId = "BANK_ID";
        public static string Key_MoneyInOut_Operate_req_Type = "TYPE";
        public static string Key_MoneyInOut_Operate_req_Amount = "AMOUNT";
        /// <summary>
        /// PWD is also the bank-funds password key; the other password keys in this class use OPWD,
        /// NPWD, OLD_PWD, NEW_PWD or NEWPASSWORD.
        /// </summary>
        public static string Key_MoneyInOut_Operate_req_PassWord = "PWD";

        /// <summary>
        /// Market fund info request uses only the user and session pair.
        /// </summary>
        public static string Key_MarketFundInfo_req_UserId = "USER_ID";
        public static string Key_MarketFundInfo_req_SessionId = "SESSION_ID";

        /// <summary>
        /// Response keys are short texts such as AP, EQ, IOF, COM, UF and FIF, except the firm and
        /// bank fields.
        /// </summary>
        public static string Key_MarketFundInfo_rep_AccountType = "AP";
        /// <summary>
        /// The trade account field carries FIRMID, and the trader name field carries FIRM_NAME,
        /// with an underscore FIRMID lacks.
        /// </summary>
        public static string Key_MarketFundInfo_rep_TradeAccount = "FIRMID";
        public static string Key_MarketFundInfo_rep_TraderName = "FIRM_NAME";
        /// <summary>
        /// BANK_ACCOUNT is the same text as Key_MoneyInOut_BankFunds_BankAccount.
        /// </summary>
        public static string Key_MarketFundInfo_rep_BankAccount = "BANK_ACCOUNT";
        public static string Key_MarketFundInfo_rep_BankId = "BANK_ID";
        public static string Key_MarketFundInfo_rep_BankName = "BANK_NAME";
        public static string Key_MarketFundInfo_rep_InitialRights = "EQ";
        public static string Key_MarketFundInfo_rep_CurIOFund = "IOF";
        public static string Key_MarketFundInfo_rep_KeChuZiJin = "COM";
        public static string Key_MarketFundInfo_rep_KeYonMargin = "UF";
        public static string Key_MarketFundInfo_rep_FundInFloat = "FIF";

        /// <summary>
        /// Bank funds request: user, session, bank and password.
        /// </summary>
        public static string Key_MoneyInOut_BankFunds_req_UserId = "USER_ID";
        public static string Key_MoneyInOut_BankFunds_req_SessionId = "SESSION_ID";
        public static string Key_MoneyInOut_BankFunds_req_BankId = "BANK_ID";
        public static string Key_MoneyInOut_BankFunds_req_PassWord = "PWD";

        /// <summary>
        /// The response returns BANK_FUNDS together with BANK_ACCOUNT.
        /// </summary>
        public static string Key_MoneyInOut_BankFunds_BankFunds = "BANK_FUNDS";
        public static string Key_MoneyInOut_BankFunds_BankAccount = "BANK_ACCOUNT";

        public static string Key_MoneyInOut_FundsPassword_req_UserId = "USER_ID";
        public static string Key_MoneyInOut_FundsPassword_req_SessionId = "SESSION_ID";
        /// <summary>
        /// OPWD and NPWD carry the old and new funds passwords; NPWD is also the text of
        /// Key_FundPwd_NewPwd.
        /// </summary>
        public static string Key_MoneyInOut_FundsPassword_req_OldPassword = "OPWD";
        public static string Key_MoneyInOut_FundsPassword_req_NewPassword = "NPWD";

        //客户终端-资金划转-E


        #region 客户交易-交收

        //客户终端-交易-交收-交收仓库-S

        public static string Key_Settlement_Warehouse_req_UserId = "USER_ID";
        /// <summary>
        /// Warehouse list request uses only the user and session pair.
        /// </summary>
        public static string Key_Settlement_Warehouse_req_SessionId = "SESSION_ID";

        /// <summary>
        /// Warehouse response keys are lower-case w_ texts, while the settlement request below
        /// sends the warehouse as upper-case W_ID; the two texts differ by case.
        /// </summary>
        public static string Key_Settlement_Warehouse_WarehouseID = "w_id";
        public static string Key_Settlement_Warehouse_WarehouseName = "w_name";
        public static string Key_Settlement_Warehouse_WarehouseAddress = "w_addr";
        public static string Key_Settlement_Warehouse_WarehouseTel = "w_tel";
        public static string Key_Settlement_Warehouse_WarehousePerson = "w_p";
        /// <summary>
        /// w_cs and w_c_id name the warehouse commodity entries as separate keys.
        /// </summary>
        public static string Key_Settlement_Warehouse_WarehouseCommoditys = "w_cs";
        public static string Key_Settlement_Warehouse_WarehouseCommodity = "w_c_id";
        /// <summary>
        /// W_FIRMID is upper-case, unlike the other warehouse keys.
        /// </summary>
        public static string Key_Settlement_Warehouse_CommodityFirmId = "W_FIRMID";
        //客户终端-交易-交收-交收仓库-E

        //客户终端-交易-交收-交收商品-S

        public static string Key_Settlement_Commodity_req_UserId = "USER_ID";
        /// <summary>
        /// Settlement commodity request uses only the user and session pair.
        /// </summary>
        public static string Key_Settlement_Commodity_req_SessionId = "SESSION_ID";

        /// <summary>
        /// Commodity response keys are lower-case (c_id, c_firm), while the settlement request
        /// sends C_ID and C_FIRM in upper case.
        /// </summary>
        public static string Key_Settlement_Commodity_CommodityId = "c_id";
        public static string Key_Settlement_Commodity_FirmId = "c_firm";
        public static string Key_Settlement_Commodity_CommodityName = "c_name";
        public static string Key_Settlement_Commodity_CommodityNormss = "c_norms";
        /// <summary>
        /// unit is lower-case here and UNIT in the settlement request.
        /// </summary>
        public static string Key_Settlement_Commodity_CommodityUnit = "unit";
        public static string Key_Settlement_Commodity_CommodityScale = "scale";

        /// <summary>
        /// mindays and maxdays are the commodity texts; the settlement query response uses MINDATE
        /// and MAXDATE.
        /// </summary>
        public static string Key_Settlement_Commodity_MinDate = "mindays";
        public static string Key_Settlement_Commodity_MaxDate = "maxdays";

        //客户终端-交易-交收-交收商品-E

        //客户终端-交易-交收-报单交收-S
        public static string Key_Settlement_req_UserId = "USER_ID";
        /// <summary>
        /// Settlement submission request keys follow.
        /// </summary>
        public static string Key_Settlement_req_SessionId = "SESSION_ID";

        public static string Key_Settlement_req_CommodityId = "C_ID";
        public static string Key_Settlement_req_FirmId = "C_FIRM";
        public static string Key_Settlement_req_Unit = "UNIT";
        /// <summary>
        /// The request sends QTY, while the settlement query responses return QUANTITY.
        /// </summary>
        public static string Key_Settlement_req_Qty = "QTY";
        public static string Key_Settlement_req_Bsflag = "BS_FLAG";
        /// <summary>
        /// W_ID, upper-case, differs from the warehouse list's w_id by case only.
        /// </summary>
        public static string Key_Settlement_req_WarehouseID = "W_ID";
        /// <summary>
        /// PLANDATE is also the text of the planned-date key in the query responses.
        /// </summary>
        public static string Key_Settlement_req_Plandate = "PLANDATE";

        //客户终端-交易-交收-撤销申报交收-S
        public static string Key_Settlement_req_Pickpwd = "PICKPWD";
        //客户终端-交易-交收-报单交收-E
        
        #region 撤销申报交收

        //客户终端-交易-交收-撤销申报交收-req
        public static string Key_Settlement_CX_req_UserId = "USER_ID";
        /// <summary>
        /// Cancel-declaration query request keys follow.
        /// </summary>
        public static string Key_Settlement_CX_req_SessionId = "SESSION_ID";

        public static string Key_Settlement_CX_req_SettlementID = "DELIVERYNO";
        /// <summary>
        /// The commodity name field carries COMMODITYID and the warehouse name field carries
        /// STORAGEID; the text, not the field name, is what goes into the message.
        /// </summary>
        public static string Key_Settlement_CX_req_CommodityName = "COMMODITYID";
        public static string Key_Settlement_CX_req_WarehouseName = "STORAGEID";
        /// <summary>
        /// Date range filters use ST_ and ET_ prefixes on the DELIVERYTIME and PLANDATE texts.
        /// </summary>
        public static string Key_Settlement_CX_req_SettlementBeginDate = "ST_DELIVERYTIME";
        //交割时间
        public static string Key_Settlement_CX_req_SettlementEndDate = "ET_DELIVERYTIME";
        //交割时间
        public static string Key_Settlement_CX_req_ExpectBeginDate = "ST_PLANDATE";
        //预计交收时间
        public static string Key_Settlement_CX_req_ExpectEndDate = "ET_PLANDATE";
        //预计交收时间
        public static string Key_Settlement_CX_req_MARKET_ID = "MARKET_ID";

        /// <summary>
        /// Paging and sort keys reuse STARTNUM, RECCNT, SORTFLD and ISDESC.
        /// </summary>
        public static string Key_Settlement_CX_req_STARTNUM = "STARTNUM";
        public static string Key_Settlement_CX_req_RECCNT = "RECCNT";
        //每次记录数
        public static string Key_Settlement_CX_req_SORTFLD = "SORTFLD";
        public static string Key_Settlement_CX_req_ISDESC = "ISDESC";//倒序标志

        //客户终端-交易-交收-撤销申报交收-resp
        public static string Key_Settlement_CX_SettlementID = "DELIVERYNO";
        /// <summary>
        /// The member name field carries O_FIRMID, the same text as the firm keys in the trade
        /// record and report groups.
        /// </summary>
        public static string Key_Settlement_CX_MemberName = "O_FIRMID";
        public static string Key_Settlement_CX_CommodityName = "COMMODITYNAME";

        /// <summary>
        /// QUANTITY, WEIGHT and WEIGHTUNIT are shared with the trade record and report response
        /// groups.
        /// </summary>
        public static string Key_Settlement_CX_QTY = "QUANTITY";
        public static string Key_Settlement_CX_ZL = "WEIGHT";
        public static string Key_Settlement_CX_ZLDW = "WEIGHTUNIT";

        /// <summary>
        /// The price fields carry PAYMENT and DELIVERYFEE, shared with the trade record and report
        /// groups.
        /// </summary>
        public static string Key_Settlement_CX_Price = "PAYMENT";
        public static string Key_Settlement_CX_SettlementPrice = "DELIVERYFEE";
        /// <summary>
        /// STATUS is a different text from DELIVERY_STATUS further down.
        /// </summary>
        public static string Key_Settlement_CX_SettlementST = "STATUS";
        public static string Key_Settlement_CX_SettlementDate = "DELIVERYTIME";
        public static string Key_Settlement_CX_ExpectDate = "PLANDATE";
        /// <summary>
        /// MINDATE and MAXDATE are shared with the settlement report group.
        /// </summary>
        public static string Key_Settlement_CX_BeginDate = "MINDATE";
        public static string Key_Settlement_CX_EndDate = "MAXDATE";

        /// <summary>
        /// STORAGENAME, STORAGEADDR, CONTACT and TELEPHONE are shared with the trade record and
        /// report groups.
        /// </summary>
        public static string Key_Settlement_CX_WarehouseName = "STORAGENAME";
        public static string Key_Settlement_CX_WarehouseAddress = "STORAGEADDR";
        public static string Key_Settlement_CX_WarehousePerson = "CONTACT";
        public static string Key_Settlement_CX_WarehouseTel = "TELEPHONE";

        /// <summary>
        /// DELIVERY_STATUS is distinct from STATUS, so the two keys are read separately.
        /// </summary>
        public static string Key_Settlement_CX_DELIVERY_STATUS = "DELIVERY_STATUS";//客户端交易权限控制依据

        #endregion

        #region 交易记录

        //客户终端-交易-交收-交易记录-req

        public static string Key_Settlement_YT_Req_UserId = "USER_ID";
        /// <summary>
        /// Trade record query keys match the cancel-declaration query and add an order date range.
        /// </summary>
        public static string Key_Settlement_YT_Req_SessionId = "SESSION_ID";

        public static string Key_Settlement_YT_Req_SettlementID = "DELIVERYNO";
        public static string Key_Settlement_YT_Req_CommodityName = "COMMODITYID";
        public static string Key_Settlement_YT_Req_WarehouseName = "STORAGEID";
        public static string Key_Settlement_YT_Req_Settlement_BeginData_Generate = "ST_DELIVERYTIME";
        public static string Key_Settlement_YT_Req_Settlement_EndData_Generate = "ET_DELIVERYTIME";
        public static string Key_Settlement_YT_Req_Estimated_Delivery_BeginDate = "ST_PLANDATE";
        public static string Key_Settlement_YT_Req_Estimated_Delivery_EndDate = "ET_PLANDATE";
        /// <summary>
        /// ST_SETTLEORDERDATE and ET_SETTLEORDERDATE follow the same prefix pattern as the other
        /// date filters.
        /// </summary>
        public static string Key_Settlement_YT_Req_Settleorder_BeginDate = "ST_SETTLEORDERDATE";
        public static string Key_Settlement_YT_Req_Settleorder_EndDate = "ET_SETTLEORDERDATE";
       
        /// <summary>
        /// MARKET_ID is shared with the cancel-declaration and report requests.
        /// </summary>
        public static string Key_Settlement_YT_Req_Market_Id = "MARKET_ID";

        /// <summary>
        /// The paging and sort keys repeat the same four texts.
        /// </summary>
        public static string Key_Settlement_YT_Req_StartNum = "STARTNUM";
        public static string Key_Settlement_YT_Req_ReccnT = "RECCNT";
        public static string Key_Settlement_YT_Req_Sortfld = "SORTFLD";
        public static string Key_Settlement_YT_Req_Isdesc = "ISDESC";

        //客户终端-交易-交收-交易记录-resp
        public static string Key_Settlement_YT_SettlementID = "DELIVERYNO";
        /// <summary>
        /// O_FIRMID is the same text as the cancel-declaration member name key.
        /// </summary>
        public static string Key_Settlement_YT_Firmid = "O_FIRMID";
        public static string Key_Settlement_YT_CommodityName = "COMMODITYNAME";

        public static string Key_Settlement_YT_QTY = "QUANTITY";
        public static string Key_Settlement_YT_ZL = "WEIGHT";
        public static string Key_Settlement_YT_ZLDW = "WEIGHTUNIT";

        public static string Key_Settlement_YT_Price = "PAYMENT";
        public static string Key_Settlement_YT_SettlementPrice = "DELIVERYFEE";
        public static string Key_Settlement_YT_SettlementST = "STATUS";

        public static string Key_Settlement_YT_WarehouseName = "STORAGENAME";
        /// <summary>
        /// DELIVERYTIME is the text of the generated date in the response; the request filters on
        /// it as ST_ and ET_DELIVERYTIME.
        /// </summary>
        public static string Key_Settlement_YT_Settlement_Data_Generate = "DELIVERYTIME";
        public static string Key_Settlement_YT_Estimated_Delivery_Date = "PLANDATE";//预计交收日
        public static string Key_Settlement_YT_Settleorder_Date = "SETTLEORDERDATE"; // 报单时间
        
        /// <summary>
        /// Warehouse address, contact and telephone use the same texts as the cancel-declaration
        /// response.
        /// </summary>
        public static string Key_Settlement_YT_WarehouseAddress = "STORAGEADDR";
        public static string Key_Settlement_YT_WarehousePerson = "CONTACT";
        public static string Key_Settlement_YT_WarehouseTel = "TELEPHONE";

        #endregion

        #region 交收结果通知

        /// <summary>
        /// The result notice request and response both use REQ_ID; the two fields carry identical
        /// text.
        /// </summary>
        public static string Key_Settlement_AE_Delivery_Result_Req_UserId="USER_ID";
        public static string Key_Settlement_AE_Delivery_Result_Req_SessionId="SESSION_ID";
        public static string Key_Settlement_AE_Delivery_Result_Req_Req_Id="REQ_ID";

        public static string Key_Settlement_AE_Delivery_Result_Req_Id="REQ_ID";
        /// <summary>
        /// RESULTCODE and MSG differ from the envelope's retcode and message keys.
        /// </summary>
        public static string Key_Settlement_AE_Delivery_Result_ResultCode="RESULTCODE";
        public static string Key_Settlement_AE_Delivery_Result_Msg="MSG";
        
        #endregion

        #region 交收-变更密码

        /// <summary>
        /// The password change request for a settlement uses D_NO, OLD_PWD and NEW_PWD, texts used
        /// nowhere else in this class.
        /// </summary>
        public static string Key_Settlement_ChangePwd_Req_UserId="USER_ID";
        public static string Key_Settlement_ChangePwd_Req_SessionId="SESSION_ID";

        public static string Key_Settlement_ChangePwd_Req_d_no="D_NO";
        public static string Key_Settlement_ChangePwd_Req_old_pwd="OLD_PWD";
        public static string Key_Settlement_ChangePwd_Req_new_pwd="NEW_PWD";

        #endregion

        #region 交收-交收报表
        /// <summary>
        /// Settlement report request keys follow.
        /// </summary>
        public static string Key_Settlement_Report_Req_UserId="USER_ID";
        public static string Key_Settlement_Report_Req_SessionId="SESSION_ID";

        public static string Key_Settlement_Report_Req_BeginData_Generate="ST_DELIVERYTIME";
        public static string Key_Settlement_Report_Req_EndData_Generate="ET_DELIVERYTIME";

        /// <summary>
        /// This key holds DELIVERYNO among the request keys; Key_Settlement_Report_HoldID below
        /// holds the same text.
        /// </summary>
        public static string Key_Settlement_Report_SettlementID="DELIVERYNO";
        public static string Key_Settlement_Report_Req_CommodityName="COMMODITYID";
        public static string Key_Settlement_Report_Req_WarehouseName="STORAGEID";

        /// <summary>
        /// STATUS as a request filter is the same text as the response's SettlementST key.
        /// </summary>
        public static string Key_Settlement_Report_Req_STATUS="STATUS";

        /// <summary>
        /// Paging and sort keys again reuse the shared texts.
        /// </summary>
        public static string Key_Settlement_Report_Req_Market_Id="MARKET_ID";
        public static string Key_Settlement_Report_Req_StartNum="STARTNUM";
        public static string Key_Settlement_Report_Req_ReccnT="RECCNT";
        public static string Key_Settlement_Report_Req_Sortfld="SORTFLD";
        public static string Key_Settlement_Report_Req_Isdesc="ISDESC";

        /// <summary>
        /// The response keys follow; the same DELIVERYNO text appears under the HoldID name.
        /// </summary>
        public static string Key_Settlement_Report_HoldID="DELIVERYNO";
        public static string Key_Settlement_Report_Firmid="O_FIRMID";
        public static string Key_Settlement_Report_CommodityName="COMMODITYNAME";

        /// <summary>
        /// Quantity and weight texts match the other settlement responses.
        /// </summary>
        public static string Key_Settlement_Report_QTY="QUANTITY";
        public static string Key_Settlement_Report_ZL="WEIGHT";
        public static string Key_Settlement_Report_ZLDW="WEIGHTUNIT";

        public static string Key_Settlement_Report_Price="PAYMENT";
        public static string Key_Settlement_Report_SettlementPrice="DELIVERYFEE";
        public static string Key_Settlement_Report_SettlementST="STATUS";

        /// <summary>
        /// Date texts combine the trade record's DELIVERYTIME and SETTLEORDERDATE with the cancel
        /// query's PLANDATE, MINDATE and MAXDATE.
        /// </summary>
        public static string Key_Settlement_Report_Settlement_Data_Generate="DELIVERYTIME";
        public static string Key_Settlement_Report_ExpectDate="PLANDATE";
        public static string Key_Settlement_Report_BeginDate="MINDATE";
        public static string Key_Settlement_Report_EndDate="MAXDATE";
        public static string Key_Settlement_Report_Settleorder_Date="SETTLEORDERDATE";

        /// <summary>
        /// Warehouse texts match the other settlement responses.
        /// </summary>
        public static string Key_Settlement_Report_WarehouseName="STORAGENAME";
        public static string Key_Settlement_Report_WarehouseAddress="STORAGEADDR";
        public static string Key_Settlement_Report_WarehousePerson="CONTACT";
        public static string Key_Settlement_Report_WarehouseTel="TELEPHONE";
        #endregion

        #endregion

        #region 市场公告
        /// <summary>
        /// Market notice request uses the user and session pair.
        /// </summary>
        public static string Key_Institution_Req_UserId = "USER_ID";
        public static string Key_Institution_Req_SessionId = "SESSION_ID";

        /// <summary>
        /// INSTITUTION_ID is the same text as Key_InstitutionSet_Req_ID.
        /// </summary>
        public static string Key_Institution_ID = "INSTITUTION_ID";
        public static string Key_Institution_Content = "INSTITUTION_CONTENT";
        public static string Key_Institution_Publish = "PUBLISH";
        public static string Key_Institution_SendTime = "SEND_TIME";
        public static string Key_Institution_Title = "TITLE";

        /// <summary>
        /// The notice set request adds only INSTITUTION_ID to the user and session pair.
        /// </summary>
        public static string Key_InstitutionSet_Req_UserId = "USER_ID";
        public static string Key_InstitutionSet_Req_SessionId = "SESSION_ID";
        public static string Key_InstitutionSet_Req_ID = "INSTITUTION_ID";
        #endregion

        #region 终端添加用户功能
        /// <summary>
        /// The phone binding request sends the phone and a VALIDCODE with the user and session.
        /// </summary>
        public static string Key_BindPhone_UserId="USER_ID";
        public static string Key_BindPhone_Session="SESSION_ID";
        public static string Key_BindPhone_Phone = "PHONE";
        public static string Key_BindPhone_Validcode = "VALIDCODE";

        /// <summary>
        /// The unbinding keys are USER_ID and VALIDCODE only.
        /// </summary>
        public static string Key_UnBindPhone_UserId = "USER_ID";
        public static string Key_UnBindPhone_Validcode = "VALIDCODE";

        /// <summary>
        /// The SMS check keys are PHONE, USER_ID, PAPERSCODE and TYPE.
        /// </summary>
        public static string Key_SmsCheck_Phone = "PHONE";
        public static string Key_SmsCheck_UserId = "USER_ID";
        public static string Key_SmsCheck_PapersCode = "PAPERSCODE";
        public static string Key_SmsCheck_Type = "TYPE";


        /// <summary>
        /// The login password change sends NEWPASSWORD, unlike the funds password keys, which use
        /// NPWD.
        /// </summary>
        public static string Key_PasswordMod_UserId = "USER_ID";
        public static string Key_PasswordMod_ValidCode = "VALIDCODE";
        public static string Key_PasswordMod_NewPwd = "NEWPASSWORD";

        /// <summary>
        /// The funds password reset sends NPWD, the same text as
        /// Key_MoneyInOut_FundsPassword_req_NewPassword.
        /// </summary>
        public static string Key_FundPwd_UserId = "USER_ID";
        public static string Key_FundPwd_ValidCode = "VALIDCODE";
        public static string Key_FundPwd_NewPwd = "NPWD";

        //通过Usersession获得手机绑定信息
        public static string Key_GetBindTel_UserId = "USER_ID";
        /// <summary>
        /// The bound-phone query returns PHONE and IFBIND.
        /// </summary>
        public static string Key_GetBindTel_Session="SESSION_ID";
        public static string Key_GetBindTel_Phone = "PHONE";
        public static string Key_GetBindTel_IfBind = "IFBIND";

        #endregion

        #region 签署协议
        /// <summary>
        /// The agreement query keys return the title, the content and option sort, name and action
        /// fields.
        /// </summary>
        public static string Key_SignturnAgreementQuey_UserId="USER_ID";
        public static string Key_SignturnAgreementQuey_Session="SESSION_ID";
        public static string Key_SignturnAgreementQuey_Title="AGREEMENT_TITLE";
        public static string Key_SignturnAgreementQuey_Content="AGREEMENT_CONTENT";
        public static string Key_SignturnAgreementQuey_Sort="OPTION_SORT";
        public static string Key_SignturnAgreementQuey_Name="OPTION_NAME";
        public static string Key_SignturnAgreementQuey_Action="OPTION_ACTION";
        /// <summary>
        /// The signing request sends AGREEMENT_ID and OPTION_ACTION; the latter shares its text
        /// with the query response key.
        /// </summary>
        public static string Key_SignturnAgreement_UserId="USER_ID";
        public static string Key_SignturnAgreement_Session="SESSION_ID";
        public static string Key_SignturnAgreement_AgreementID="AGREEMENT_ID";
        public static string Key_SignturnAgreement_Action="OPTION_ACTION";

        /// <summary>
        /// The signing status query returns SIGNTURN_ENABLED and AGREEMENT_HAS_SIGNED under those
        /// exact texts.
        /// </summary>
        public static string Key_SignturnAgreementStatusQuey_USER_ID="USER_ID";
        public static string Key_SignturnAgreementStatusQuey_SESSION_ID="SESSION_ID";
        public static string Key_SignturnAgreementStatusQuey_SIGNTURN_ENABLED="SIGNTURN_ENABLED";
        public static string Key_SignturnAgreementStatusQuey_AGREEMENT_HAS_SIGNED="AGREEMENT_HAS_SIGNED";
        #endregion

    }
}
