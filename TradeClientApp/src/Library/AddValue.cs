/*
 * Pairs display text with a value for list controls; ToString returns the display text, so a combo
 * with no DisplayMember still shows it.
 */
namespace TradeClientApp.Library
{
    /// <summary>
    /// 下拉框的一项：Display 显示，Value 为取值（DisplayMember / ValueMember）
    /// </summary>
    public class AddValue
    {
        private string m_szDisplay;
        private string m_szValue;

        public AddValue(string display, string value)
        {
            m_szDisplay = display;
            m_szValue = value;
        }

        public string Display
        {
            get { return m_szDisplay; }
        }

        public string Value
        {
            get { return m_szValue; }
        }

        public override string ToString()
        {
            return m_szDisplay;
        }
    }
}
