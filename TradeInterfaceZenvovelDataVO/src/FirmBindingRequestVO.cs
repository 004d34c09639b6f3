/*
 * Request pairing a user ID with a firm ID; both default to null.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class FirmBindingRequestVO
    {
        public string UserID;
        public string FirmID;
    }
}
