/*
 * Loads images embedded under the TradeClientApp.Properties. prefix; every property read opens the
 * resource again and returns a new Bitmap.
 */
using System.Drawing;
using System.IO;

namespace TradeClientApp.Properties
{
    /// <summary>
    /// 程序集内嵌的图片资源（Properties/*.png，以 TradeClientApp.Properties.文件名 嵌入）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 软键盘按钮图片
        /// </summary>
        internal static Bitmap keyboard
        {
            get { return GetBitmap("keyboard.png"); }
        }

        private static Bitmap GetBitmap(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("TradeClientApp.Properties." + name))
            {
                // The outer copy no longer depends on the stream, which is disposed on return.
                return new Bitmap(new Bitmap(stream));
            }
        }
    }
}
