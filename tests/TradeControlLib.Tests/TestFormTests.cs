using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TradeControlLib.Tests
{
    public class TestFormTests
    {
        private static Point[] Layout(int panelWidth, int tiles)
        {
            using (TestForm form = new TestForm())
            using (Panel panel = new Panel { Width = panelWidth, Height = 300 })
            {
                // The form's constructor scales the tile size by its font; fix it for the sums below.
                TradeCtrl.m_iWidth = 170;
                TradeCtrl.m_iHeight = 119;
                for (int n = 0; n < tiles; n++)
                {
                    new TradeCtrl().Parent = panel;
                }
                typeof(TestForm).GetMethod("MoveTradeCtrl", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { panel });
                Assert.All(panel.Controls.Cast<Control>(), c => Assert.Equal(new Size(170, 119), c.Size));
                return panel.Controls.Cast<Control>().Select(c => c.Location).ToArray();
            }
        }

        [Fact]
        public void MoveTradeCtrl_FillsRowsAndWrapsAtPanelWidth()
        {
            // 20 px gaps: columns at x=20 and x=210 (right edge 380), rows at y=20 and y=159.
            Assert.Equal(new[] { new Point(20, 20), new Point(210, 20), new Point(20, 159), new Point(210, 159), new Point(20, 298) },
                Layout(400, 5));
            // A panel narrower than one tile keeps the first tile in row 0 and gives each next tile its own row.
            Assert.Equal(new[] { new Point(20, 20), new Point(20, 159), new Point(20, 298) }, Layout(100, 3));
        }
    }
}
