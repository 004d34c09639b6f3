/*
 * Shrinks fonts by 96/DPI so text keeps its 96-DPI size, so at 120 DPI a 9-point font becomes 7.2
 * points.
 */
using System.Drawing;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 按屏幕 DPI 换算字体，使大字体设置下窗体字体与 96 DPI 时大小一致
    /// </summary>
    public class ScaleForm
    {
        public Graphics Graphic;
        public float DPI = 96f;

        public Font ScaleFont(Font font)
        {
            // When no scaling applies, the same instance is returned rather than a new font.
            if (DPI <= 0f || DPI == 96f)
            {
                return font;
            }
            return new Font(font.FontFamily, font.Size * 96f / DPI, font.Style, font.Unit, font.GdiCharSet);
        }
    }
}
