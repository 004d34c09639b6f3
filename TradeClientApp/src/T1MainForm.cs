using System.Windows.Forms;

namespace TradeClientApp
{
    /// <summary>
    /// T1 版本的主窗体。本版本只用它做类型判断（mainform is T1MainForm），窗体本身不在本版本中。
    /// </summary>
    public class T1MainForm : Form
    {
    }
}
