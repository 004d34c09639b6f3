/*
 * Declares three enums: two with values in steps of sixteen, and one numbered from zero.
 */
using System.Windows.Forms;


namespace TradeControlLib
{
    #region Painting Module

    public enum DrawState
    {
        Drawbg2  = 16,
        Drawbg3  = 32,
    }

    public enum DrawImageState
    {
        DrawIS1 = 16,
        DrawIS2 = 32,
        DrawIS3 = 48,
    }

    #endregion

    public enum TradeMenu
    {
        /// <summary>
        /// Members take implicit values 0, 1 and 2 in declaration order.
        /// </summary>
        em_OpenPrice_S,
        em_ClosePrice_S,
        em_OpenPrice_L,
    }
}
