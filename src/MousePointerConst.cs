/*
 * Names the grid's mouse pointer choices as fixed integers exported for COM.
 */
namespace KGrid
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("B21EC2A0-54AC-4FDD-A8D5-1BC5ED18F7DD")]
    public enum MousePointerConst
    {
        GridMouseArrow = 1,
        GridMouseCross = 2,
        GridMouseDefault = 0,
        /// <summary>
        /// Jumps from 2 to 10, so the values are not contiguous.
        /// </summary>
        GridMouseUpArrow = 10
    }
}
