/*
 * Names scroll bar choices as fixed integers exported for COM.
 */
namespace KGrid
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("29220527-4CBC-41B0-B804-DD3AA60EF92C")]
    public enum ScrollBarsConst
    {
        /// <summary>
        /// GridScrollBoth is 3, the sum of Horizontal 1 and Vertical 2.
        /// </summary>
        GridScrollBoth = 3,
        GridScrollHorizontal = 1,
        GridScrollNone = 0,
        GridScrollVertical = 2
    }
}
