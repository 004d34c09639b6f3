/*
 * NumericUpDown subclass that exposes its Text as the TextVal property and, in its constructor,
 * replaces the right-click menu with its own empty ContextMenu.
 */
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    class NumericUpDownEX : NumericUpDown
    {
        /// <summary>
        /// 获取或设置当前控件上显示的文本
        /// </summary>
        public string TextVal
        {
            set { this.Text = value; }
            get { return this.Text; }
        }


        /// <summary>
        /// 定义右键菜单
        /// </summary>
        System.Windows.Forms.ContextMenu screenMenu = new System.Windows.Forms.ContextMenu();

        public NumericUpDownEX()
        {
            this.ContextMenu = screenMenu;
        }
    }
}
