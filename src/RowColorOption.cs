/*
 * Names row color pairs as fixed integers exported for COM.
 */
namespace KGrid
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("755E9DEC-64D7-41E8-BA33-E4687A4A164C")]
    public enum RowColorOption
    {
        /// <summary>
        /// Members are declared out of numeric order; WhiteGreen is 3 and WhiteGray is 4.
        /// </summary>
        WhiteBlue = 1,
        WhiteCyan = 2,
        WhiteGray = 4,
        WhiteGreen = 3,
        WhiteOrange = 5,
        WhiteRed = 6,
        WhiteWhite = 0,
        WhiteYellow = 7
    }
}
