using System;

namespace ToolsLibrary
{
    /// <summary>
    /// 功能类型
    /// </summary>
    public enum enFunctionType
    {
        Unknow = -1,

        /// <summary>
        /// 交易
        /// </summary>
        Trade = 1,

        /// <summary>
        /// 消息
        /// </summary>
        Message = 2,

        /// <summary>
        /// 查询分析
        /// </summary>
        Report = 3,

        /// <summary>
        /// 出入金
        /// </summary>
        Money = 4,

        /// <summary>
        /// 交收
        /// </summary>
        Settlement = 5,

        /// <summary>
        /// 交收查询分析
        /// </summary>
        SettlementReport = 6,

    }

    /// <summary>
    /// 客户端消息类型
    /// </summary>
    public enum enClientMessageType
    {
        UnKnow = -1,

        /// <summary>
        /// 请求
        /// </summary>
        Request = 0,

        /// <summary>
        /// 请求回滚
        /// </summary>
        RollbackRequest = 1,

        /// <summary>
        /// 成功的
        /// </summary>
        Success = 2,

        /// <summary>
        /// 不成功
        /// </summary>
        UnSuccess = 3,

        /// <summary>
        /// 超时
        /// </summary>
        OverTime = 4,

        /// <summary>
        /// 异常
        /// </summary>
        Exception = 5,

        PushMsg = 6,

        // Names the report form uses: a reply is checked against ResponseMessageID (the success
        // type) and a push against PushMessageID (it subscribes "id|6").
        ResponseMessageID = Success,
        PushMessageID = PushMsg,
        // Names the spot listing forms use: a successful reply is Receive, Response, SUCCESS or
        // SubmitSuccess (each tested where a reply carries a result); TimeOut is OverTime.
        Receive = Success,
        Response = Success,
        SUCCESS = Success,
        SubmitSuccess = Success,
        TimeOut = OverTime,
    }

    /// <summary>
    /// 客户端请求的消息号（应答以同一消息号返回）
    /// </summary>
    public enum enClientMessageID
    {
        InstitutionSet = MessageID.ID_Institution_Set,
    }

    /// <summary>
    /// 业务请求消息号：交收申请（应答以同一消息号返回）
    /// </summary>
    public enum enBizRequestMessageID_c
    {
        BIZ_REQUEST_SETTLE_c = MessageID.ID_Settlement_Commodity_Operate,
        BIZ_RESPONSE_SETTLE_c = BIZ_REQUEST_SETTLE_c,
    }

    /// <summary>
    /// 服务端推送的通用同步消息号（客户端收到后不处理；代码未给出号码，取不与其他消息号重复的值）
    /// </summary>
    public enum enCommMessageID_s
    {
        COMM_SYNC_S2C = -2,
    }

    /// <summary>
    /// 服务端推送的批次同步消息号（客户端收到后不处理；代码未给出号码，取不与其他消息号重复的值）
    /// </summary>
    public enum enBSSessionMessageID_s
    {
        BATCH_SYNC_S2C = -3,
    }

    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 天
        /// </summary>
        Daily,

        /// <summary>
        /// 周
        /// </summary>
        Weekly,

        /// <summary>
        /// 月
        /// </summary>
        Monthly,

        /// <summary>
        /// 年
        /// </summary>
        Annually
    }

    /// <summary>
    /// 归档类型
    /// </summary>
    public enum ArchiveType
    {
        Daily,
        Weekly,
        Monthly,
        Annually
    }

    public enum Identity
    {
        Client,
        Member,
        // The spot listing window (TMainForm) parses the host's identity name into this enum and
        // spells the two above in capitals; its comment "0--客户;2--商户" gives the agent 2. The
        // other roles it tests carry no number in the code.
        CLIENT = Client,
        MEMBER = Member,
        AGENT = 2,
        MANAGER = 3,
        TRADER = 4,
        ZR = 5,
        XY_ZR = 6,
        sys = 7,
        Unkown = -1,
    }
    /// <summary>
    /// 手指方向。箭头颜色就是价格增减的颜色设置。买入是上涨用红色标识，卖出是绿色：涨跌状态；
    /// </summary>
    public enum enBuySellFlagType
    {
        /// <summary>
        /// 买入
        /// </summary>
        Buy = 1,

        /// <summary>
        /// 卖出
        /// </summary>
        Sell = 2,
    }

    /// <summary>
    /// 标识表是否隐藏
    /// </summary>
    public enum ShowOrHide
    {
        /// <summary>
        /// 显示
        /// </summary>
        Show = 1,

        /// <summary>
        /// 隐藏
        /// </summary>
        Hide = 2,
    }

    /// <summary>
    /// 系统消息
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,

        /// <summary>
        /// 信息
        /// </summary>
        Information,

        /// <summary>
        /// 警告
        /// </summary>
        Warning,

        /// <summary>
        /// 错误
        /// </summary>
        Error,

        /// <summary>
        /// 成功
        /// </summary>
        Success,

        // Spellings the spot listing window (TMainForm) and its forms log with: trace and normal
        // messages are information, ERROR/Error_Message errors, WARNING/Warn warnings.
        Debug = Information,
        Info = Information,
        Monitor = Information,
        Normal = Information,
        NORMAL = Information,
        normal = Information,
        防守 = Information,
        ERROR = Error,
        Error_Message = Error,
        WARNING = Warning,
        Warn = Warning,
    }

    /// <summary>
    /// 运营模式
    /// </summary>
    public enum RunMode
    {
        Safe = 0,
        Unsafe = 1,
    }

    /// <summary>
    /// 交收结果
    /// </summary>
    public enum enDeliveryResult
    {
        Failure = -1,
        Untreated = 0,
        Success = 1,
    }

    /// <summary>
    /// 消息编号
    /// </summary>
    public enum MessageID
    {
        ID_Message_Link_Connect = 1,
        ID_Message_Link_UnConnect = 2,
        ID_Report_Link_Connect = 3,
        ID_Report_Link_UnConnect = 4,
        ID_Money_Link_Connect = 5,
        ID_Money_Link_UnConnect = 6,
        ID_Settlement_Link_Connect = 7,
        ID_Settlement_Link_UnConnect = 8,
        ID_SettlementReport_Link_Connect = 9,
        ID_SettlementReport_Link_UnConnect = 10,
        ID_BulletinList_Get = 20001,
        ID_BulletinContent_Get = 20002,
        ID_BulletinProtocolVersion_Get = 20003,
        ID_BulletinContent_New_Get = 20004,
        ID_Institution_Get = 20005,
        ID_Institution_Set = 20006,
        ID_ClientReport_CloseOrder = 25001,
        ID_ClientReport_Orders = 25002,
        ID_ClientReport_HoldOrders = 25003,
        ID_ClientReport_FundsFlow = 25004,
        ID_ClientReport_FundsStat = 25005,
        ID_MemberReport_CloseOrder = 25006,
        ID_MemberReport_Orders = 25007,
        ID_MemberReport_HoldOrders = 25008,
        ID_MemberReport_FundsFlow = 25009,
        ID_MemberReport_FundsStat = 25010,
        ID_ReportProtocolVersion_Get = 25011,
        ID_ClientReport_CustomerInterest = 25012,
        ID_MoneyInOut_BankInfo_Get = 30001,
        ID_MoneyInOut_Operate_Get = 30002,
        ID_MoneyInOut_Query_Get = 30003,
        ID_BankFundsInfo_Get = 30004,
        ID_MarketFundsInfo_Get = 30005,
        ID_MoneyInOut_FundsPassword_Get = 30006,
        ID_FundPwdMod = 30007,
        ID_Settlement_Repertory_Get = 40001,
        ID_Settlement_Commodity_Get = 40002,
        ID_Settlement_Commodity_Operate = 40003,
        /// <summary>
        /// Ids in the 40000 and 41000 ranges are mixed within the settlement block. The server
        /// pairs each numeric value, so a renumbering breaks the protocol.
        /// </summary>
        ID_Settlement_NoPickUp_Get = 41004,
        ID_Settlement_Delivery_Result = 40005,
        ID_Settlement_Delivery_Result_All = 40009,
        ID_Settlement_Change_Password = 40006,
        ID_Settlement_PickUp_Get = 41007,
        ID_Settlement_Report_Get = 41008,
        ID_Version_Get = 45001,
        ID_SmsCheck = 45002,
        ID_BindPhone = 45003,
        ID_UnBindPhone = 45004,
        ID_LogPwdMod = 45005,
        ID_TelPwdMod = 45006,
        ID_BindTel_Get = 45007,
        ID_Client_Signturn_Agreement_Quey = 45008,
        ID_Sign_Client_Signturn_Agreement = 45009,
        ID_Signturn_Agreement_Status_Quey = 45010,
    }

    /// <summary>
    /// 消息的编码格式
    /// </summary>
    public enum enMessageType
    {
        /// <summary>
        /// 二进制编码
        /// </summary>
        Binary = 1,

        /// <summary>
        /// XML编码
        /// </summary>
        Xml = 2
    }

    /// <summary>
    /// 加密类型
    /// </summary>
    public enum enEncryptType
    {
        /// <summary>
        /// 没有加密
        /// </summary>
        Unencrypted = 0,
        /// <summary>
        /// 采用AES加密
        /// </summary>
        Encrypt = 1
    }

    /// <summary>
    /// 服务器版本号
    /// </summary>
    public enum enServerVersion
    {
        ShiPan = 0x01,
        MoNi = 0x02,
    }

    /// <summary>
    /// 接口排序方式
    /// </summary>
    public enum enSortType
    {
        /// <summary>
        /// 倒序
        /// </summary>
        Desc = 0x01,

        /// <summary>
        /// 顺序
        /// </summary>
        Asc = 0x02
    }

    /// <summary>
    /// 用户身份
    /// </summary>
    public enum enMemberCompetence
    {
        /// <summary>
        /// 具有交易功能
        /// </summary>
        Trade = 0,

        /// <summary>
        /// 无交易代理功能
        /// </summary>
        Agency = 1,

        /// <summary>
        /// 具有交易和代理
        /// </summary>
        TradeAndAgency = 2,
    }

    /// <summary>
    /// 服务器协议版本信息
    /// </summary>
    public enum emServerProtocolVersion
    {
        /// <summary>
        /// The integer values rise with protocol age, so code may compare them with &lt; and &gt;.
        /// A new version must take a higher number.
        /// </summary>
        Protocol_Null = -1,  //没有版本

        Protocol_2_0 = 1,    //2.0（BUYURL 增加交易密码）

        Protocol_2_6 = 2,    //2.6（增加邮储标识）

        Protocol_2_6_6 = 3,  //2.6.6（报盘功能增加了双向确认）

        Protocol_2_6_8 = 4,  //2.6.8（增加了条件单、单向转账协议命令）

        Protocol_2_7_0 = 5,  //2.7.0（增加了IEReqProtocolStream，IERspProtocolStream协议  邮储2.8.0&&2.9.0）

        Protocol_2_7_1 = 6,  //2.7.1（增加了ICheckBankpwd，IEditBankpwd，IUserSignAgreement协议命令）

        Protocol_2_7_2 = 7,  //2.7.2 (增加了新的账户流水，TEditBankpwd请求加了type字段)

        Protocol_2_7_5 = 8,  //2.7.5 (增加交易开平状态查询接口IUseropenclosequery接口，隐藏了积分相关接口，账户流水查询增加福费廷利息字段，代理商增加邮费差，改造了IMerchandise接口iscurrent字段)

        Protocol_2_7_8 = 9,  //2.7.8 (增加了手机绑定接口   IBindPhone、IUnBindPhone、 IUserSignAgreement)

        // Names the report form compares with: v2_0 is Protocol_2_0; v3_0 is newer than every
        // version GetVersion maps, so no server reaches it here.
        v2_0 = Protocol_2_0,
        v3_0 = 10,
        // The spot listing window (TMainForm) numbers the versions: Version6 is value 6.
        Version6 = Protocol_2_7_1,
    }

    /// <summary>
    /// 服务器版本的年份名。TMainForm 发出的其他请求在任何协议下都带代理号与电话密码，
    /// 所以 2008 年的服务器取 GetVersion 所识别的全部协议（自 Protocol_2_0 起）
    /// </summary>
    public static class ServerVersion
    {
        public const emServerProtocolVersion V2008 = emServerProtocolVersion.Protocol_2_0;
    }
}
