/*
 * Data holders for a per-user firm query: a user ID goes in, and a list of firm ID and name pairs
 * comes out.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    using System.Collections.Generic;

    public class AllFirmQueryRequestVO
    {
        public string UserID = string.Empty;
    }

    public class FirmBindingResponseVO : ResponseVO
    {
    }


    public class AllFirmQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<FirmSimpleInfo> AllFirmInfoList = new List<FirmSimpleInfo>();
    }

    public class FirmSimpleInfo
    {
        public string FirmID;
        public string FirmName;
    }
}
