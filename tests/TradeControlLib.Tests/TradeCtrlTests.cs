/*
 * Checks a trade tile's context menu after InitTradeCtrl: opening the menu raises _ShowMenu with
 * the tile's name, and the handler sets the items' enabled state. SetShowMenu(false) takes the
 * menu off the tile, and SetShowMenu(true) puts the same menu object back.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono runs on one thread, and CommodityClass reads from the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TradeControlLib.Tests
{
    public class TradeCtrlTests
    {
        [Fact]
        public void TileMenu_AsksOwnerOnOpen_AndIsRemovedWhileLocked()
        {
            using (TradeCtrl tile = new TradeCtrl())
            {
                tile.InitTradeCtrl();
                string asked = null;
                // As TMainForm.SetMenuDisenable does: the owner answers by enabling the tile's items.
                tile._ShowMenu += name => { asked = name; tile.contextMenuStripHQCtrlEnable(false); return false; };
                ContextMenuStrip menu = tile.ContextMenuStrip;
                Assert.Equal(3, menu.Items.Count);
                // Each item's Tag is its TradeMenu value, and the item sits at that value's index.
                Assert.Equal(TradeMenu.em_ClosePrice_S, menu.Items[(int)TradeMenu.em_ClosePrice_S].Tag);

                // Showing and closing the menu is enough to raise the opening event and run the
                // handler.
                menu.Show(tile, Point.Empty);
                menu.Close();
                Assert.Equal("TradeCtrl", asked);
                Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.False(i.Enabled));

                tile.SetShowMenu(false);
                Assert.Null(tile.ContextMenuStrip);
                tile.SetShowMenu(true);
                Assert.Same(menu, tile.ContextMenuStrip);
            }
        }
    }
}
