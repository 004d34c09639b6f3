using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 主窗体控件的基准尺寸与位置（窗体改变大小时按此重新布局），表格外观，以及当前皮肤图片
    /// </summary>
    public class ControlLayout
    {
        /// <summary>
        /// 皮肤背景图片，各窗体共用
        /// </summary>
        public static Image SkinImage;

        // The grids' cell style. .NET fills a DefaultCellStyle's unset colours and font from the grid; Mono paints
        // with them as they are (no text at all), so they are set here as the grids' own designer styles have them.
        public DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
        {
            BackColor = SystemColors.Window,
            ForeColor = SystemColors.ControlText,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)))
        };
        public DataGridViewCellStyle columnHeadersDefaultCellStyle = new DataGridViewCellStyle();

        /// <summary>
        /// Keeps the settings of a grid's bound columns (header text, widths, format, visibility, sorting) when its
        /// DataSource is set again. The pages set them on the first fill only: .NET keeps the columns that match the
        /// new source, Mono makes new ones each time.
        /// </summary>
        public static void KeepColumns(DataGridView dg)
        {
            Hashtable removed = new Hashtable();
            dg.ColumnRemoved += delegate(object sender, DataGridViewColumnEventArgs e)
            {
                removed[e.Column.DataPropertyName] = e.Column;
            };
            dg.ColumnAdded += delegate(object sender, DataGridViewColumnEventArgs e)
            {
                DataGridViewColumn old = (DataGridViewColumn)removed[e.Column.DataPropertyName];
                if (old == null || old.DataPropertyName == "")
                {
                    return;
                }
                removed.Remove(old.DataPropertyName);
                e.Column.HeaderText = old.HeaderText;
                e.Column.MinimumWidth = old.MinimumWidth;
                e.Column.FillWeight = old.FillWeight;
                e.Column.DefaultCellStyle = old.DefaultCellStyle;
                e.Column.SortMode = old.SortMode;
                e.Column.ReadOnly = old.ReadOnly;
                e.Column.Visible = old.Visible;
            };
        }

        //下单区
        public int groupBoxOrder_Width;
        public int comboMarKet_Width;
        public int comboTranc_Width;
        public int comboCommodity_Width;
        //委托方向
        public int groupBoxB_S_Width;
        public int radioS_Left;
        //委托类型
        public int groupBoxO_L_Width;
        public int radioL_Left;
        //价格、数量、特殊价格
        public int numericPrice_Width;
        public int numericQty_Width;
        public int numericLPrice_Width;
        //委托下单按钮
        public int buttonAddPre_Left;
        //平仓方式
        public int groupBoxCloseMode_Width;
        public int radioCloseH_Left;
        //行情区
        public int groupBoxGNCommodit_Left;
        public int groupBoxGNCommodit_Width;
        public int labelAvg_Left;
        public int labelAvgV_Left;
        public int labelLiquidToday_Left;
        public int labelLiquidTodayV_Left;
        public int labelChange_Left;
        public int labelChangeV_Left;
        public int labelLow_Left;
        public int labelLowV_Left;
        public int labelBidVol_Left;
        public int labelBidVolV_Left;
        public int labelOfferVol_Left;
        public int labelOfferVolV_Left;
        public int butMinLine_Left;
    }
}
