/*
 * Holds the outcome of a call: a return code, message and name, plus a DataSet of results and two
 * flags. SetResponseReturnValue sets the first three together, and each also has its own property,
 * so they can be set at once or one by one.
 */
using System.Data;
using TradeInterface.Zenvovel;

namespace TradeInterface.Zenvovel.Interface
{
    public class ResponseReturnValue
    {
        /// <summary>
        ///  設置返回訊息
        /// </summary>
        /// <param name="Retcode"></param>
        /// <param name="Message"></param>
        /// <param name="Name"></param>
        public void SetResponseReturnValue(long Retcode, string Message, string Name)
        {
            RETCODE = Retcode;
            MESSAGE = Message;
            NAME = Name;
        }

        private string MESSAGE = string.Empty;

        private string NAME = string.Empty;

        private long RETCODE;

        /// <summary>
        /// SetResponseReturnValue does not touch these flags; both stay false unless assigned
        /// through IsError or IsNull.
        /// </summary>
        private bool isError;
        private bool isNull;
       
        /// <summary>
        /// Null until a DataSet is assigned through TableSource.
        /// </summary>
        private DataSet _TableSource;

        public DataSet TableSource
        {
            set { this._TableSource = value; }
            get { return this._TableSource; }
        }
        public string Name { get { return NAME; } set { NAME = value; } }

        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }

        public long RetCode
        {
            get { return RETCODE; }
            set { RETCODE = value; }
        }

        public bool IsError
        {
            set { this.isError = value; }
            get { return this.isError; }
        }

        public bool IsNull
        {
            set { this.isNull = value; }
            get { return this.isNull; }
        }
    }
}
