using System.Windows.Forms;

namespace DIYForm
{
    /// <summary>
    /// 自定义窗体的基类（条件下单窗口等由此派生）；外观由派生窗体自行设置（皮肤图片 ControlLayout.SkinImage）
    /// </summary>
    public class MyForm : Form
    {
    }
}
