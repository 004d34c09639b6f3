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
        private static Bitmap Render(TradeCtrl tile)
        {
            Bitmap bmp = new Bitmap(tile.Width, tile.Height);
            tile.DrawToBitmap(bmp, new Rectangle(0, 0, tile.Width, tile.Height));
            return bmp;
        }

        private static int ChangedPixels(Bitmap a, Bitmap b, Rectangle area, bool inside)
        {
            int n = 0;
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (area.Contains(x, y) == inside && a.GetPixel(x, y) != b.GetPixel(x, y))
                        n++;
            return n;
        }

        [Fact]
        public void Tile_ShowsEachValueInItsOwnPlace()
        {
            TradeCtrl.m_iWidth = 170;
            TradeCtrl.m_iHeight = 119;
            using (TradeCtrl tile = new TradeCtrl())
            {
                tile.InitTradeCtrl();
                Assert.Equal(new Size(170, 119), tile.Size);
                int w = 85, top = 29, bottom = 89;
                var cases = new (Action set, Rectangle area)[]
                {
                    (() => tile.SetTradeNameLable("AG"), new Rectangle(0, 0, 170, top)),
                    (() => tile.SetCurrentPriceSell("222.22"), new Rectangle(0, top, w, bottom - top)),
                    (() => tile.SetCurrentPriceBuy("333.33"), new Rectangle(w, top, w, bottom - top)),
                    (() => tile.SetHightPrice("444.44"), new Rectangle(0, bottom, w, 119 - bottom)),
                    (() => tile.SetLowPrice("111.11"), new Rectangle(w, bottom, w, 119 - bottom)),
                };
                foreach (var c in cases)
                {
                    using (Bitmap before = Render(tile))
                    {
                        c.set();
                        using (Bitmap after = Render(tile))
                        {
                            Assert.True(ChangedPixels(before, after, c.area, true) > 20);
                            Assert.Equal(0, ChangedPixels(before, after, c.area, false));
                        }
                    }
                }
            }
        }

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
                Assert.Equal(TradeMenu.em_ClosePrice_S, menu.Items[(int)TradeMenu.em_ClosePrice_S].Tag);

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
