/*
 * Declares three request classes with identical empty-string user, agency and password fields. It
 * also declares YanQiFee, one step of a fee table that holds two 64-bit step values and a double
 * fee.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示会员信息请求的数据类
    /// </summary>
    public class FirmInfoDetailRequestVO
    {
        public string UserID = String.Empty;       
        public string AgencyNo = String.Empty;       
        public string AgencyPhonePassword = String.Empty;       
    }

    /// <summary>
    /// 这是用于表示会员静态信息请求的数据类
    /// </summary>
    public class FirmInfoRequestVO 
    {
        /// <summary>
        /// Same fields as FirmInfoDetailRequestVO, but the two types are unrelated by inheritance,
        /// so one cannot be assigned where the other is expected.
        /// </summary>
        public string UserID = String.Empty;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
    }


    /// <summary>
    /// 這是用於表示會員靜態信息内容請求的數据類
    /// </summary>
    public class FirmInfoContentRequestVO
    {
        public string UserID = String.Empty;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
    }

    /// <summary>
    /// 延期費
    /// </summary>
    public class YanQiFee
    {
        //梯階值
        public Int64 StepValue;
        //階梯下限
        public Int64 StepLow;
        //延期费
        public double YanQiValue;
    }
}
