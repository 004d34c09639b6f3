/*
 * Static layout settings for the pending-order grid: padding, cell sizes, gaps and row captions.
 * HQMore replaces both cell sizes at runtime before it lays anything out.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TradeClientApp.Config
{
    class HQMoreConfig
    {
        internal static int BSCount = 10;
        internal static int PendingCount = 10;

        internal static Padding formPadding = new Padding(10, 10, 10, 10);

        internal static Size unitPriceSize = new Size(80, 25);
        internal static Size unitCountSize = new Size(80, 25);
        internal static int splitH = 10;
        internal static int splitV = 10;

        /// <summary>
        /// Each list holds ten captions and is indexed by zero-based row, so the grid can show at
        /// most ten levels.
        /// </summary>
        internal static List<string> BuyRowName = new List<string>() { "买一", "买二", "买三", "买四", "买五", "买六", "买七", "买八", "买九", "买十" };
        internal static List<string> SellRowName = new List<string>() { "卖一", "卖二", "卖三", "卖四", "卖五", "卖六", "卖七", "卖八", "卖九", "卖十" };
    }
}
