/*
 * Gives a WinForms control the shape of a bitmap's non-background pixels. CreateControlRegion
 * resizes the control to the bitmap. For a Form, Button or UserControl it also sets the bitmap as
 * the background and builds a Region from the path that CalculateControlGraphicsPath returns; any
 * other control is only resized. Exceptions in either method are logged by message and not
 * rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TradeControlLib
{
    /// <summary>
    /// BitmapRegion
    /// </summary>
    public class BitmapRegion
    {
        /// <summary>
        /// BitmapRegion
        /// </summary>
        public BitmapRegion()
        {
        }

        /// <summary>
        /// 创建控件区域 ;
        /// </summary>
        /// <param name="control">windows控件;</param>
        /// <param name="bitmap">图片</param>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            try
            {
                // A null control or bitmap returns at once, with nothing changed and nothing
                // logged.
                if (control == null || bitmap == null)
                {
                    return;
                }

                // The control takes the bitmap's exact size, so the region built from pixel
                // coordinates covers the whole control.
                control.Width = bitmap.Width;
                control.Height = bitmap.Height;

                if (control is Form)
                {
                    Form window = (Form)control;
                    window.Width = control.Width;
                    window.Height = control.Height;
                    // With no border, the window's origin is the image's origin, so the
                    // pixel-based region lines up with the picture.
                    window.FormBorderStyle = FormBorderStyle.None;

                    window.BackgroundImage = bitmap;

                    GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
                    window.Region = new Region(graphicsPath);
                }
                else if (control is Button)
                {
                    Button button = (Button)control;
                    button.Text = "";
                    button.Cursor = System.Windows.Forms.Cursors.Hand;
                    button.BackgroundImage = bitmap;

                    GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
                    button.Region = new Region(graphicsPath);
                }
                else if (control is UserControl)
                {
                    UserControl userControl = (UserControl)control;
                    userControl.BackgroundImage = bitmap;

                    GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
                    userControl.Region = new Region(graphicsPath);
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the earlier steps applied, for example a
                // resized control with no region.
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Error, ex.Message);
            }
        }


        /// <summary>
        /// 计算控件图形路径 ;
        /// </summary>
        /// <param name="bitmap">图片</param>
        /// <returns>GraphicsPath</returns>
        private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            GraphicsPath graphicsPath = null;
            try
            {
                graphicsPath = new GraphicsPath();
                //首行的背景色
                Color colorTransparent = bitmap.GetPixel(0, 0);
                int colOpaquePixel = 0;
                // A pixel is background only if == finds it equal to the top-left colour, alpha
                // included; any other pixel, however close, is part of the shape.
                for (int row = 0; row < bitmap.Height; row++)
                {
                    colOpaquePixel = 0;
                    for (int col = 0; col < bitmap.Width; col++)
                    {
                        if (bitmap.GetPixel(col, row) != colorTransparent)
                        {
                            //不是背景色
                            colOpaquePixel = col;
                            int colNext = col;
                            // colNext stops on the first background pixel in this row, or at
                            // Width, which marks the end of the run.
                            for (colNext = colOpaquePixel; colNext < bitmap.Width; colNext++)
                            {
                                if (bitmap.GetPixel(colNext, row) == colorTransparent)
                                {
                                    break;
                                }
                            }
                            // Example: on row 5, opaque columns 3 to 7 followed by background at
                            // column 8 give the rectangle (3, 5, 5, 1).
                            graphicsPath.AddRectangle(new Rectangle(colOpaquePixel, row, colNext - colOpaquePixel, 1));//加到区域里面
                            // colNext is background or past the edge, so skipping it with the
                            // outer col++ loses nothing.
                            col = colNext;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Error, ex.Message);
            }
            // If a later GetPixel throws, the rectangles added before it are still returned.
            return graphicsPath;
        }
    }
}
