/*
 * Routes subscriptions to the grid's COM events. Each event of __MKGrid_Event is implemented
 * explicitly, and its add and remove accessors pass the handler straight to the add_ or remove_
 * method of the same name, which works with the sink helpers and the connection point. Cleanup,
 * run by the finalizer, unadvises every helper in m_aEventSinkHelpers by its cookie, releases the
 * connection point and clears both fields. It does this while holding a lock on the provider.
 */
#pragma warning disable 1591

namespace KGrid
{

    internal sealed partial class __MKGrid_EventProvider
    {
        /// <summary>
        /// Each of the fourteen events below follows this pattern: the accessors only forward the
        /// handler, so all sink bookkeeping lives in the add_ and remove_ methods.
        /// </summary>
        event __MKGrid_SelChangeEventHandler __MKGrid_Event.SelChange
        {
            add { add_SelChange(value); }
            remove { remove_SelChange(value); }
        }

        event __MKGrid_ScrollEventHandler __MKGrid_Event.Scroll
        {
            add { add_Scroll(value); }
            remove { remove_Scroll(value); }
        }

        event __MKGrid_RowColChangeEventHandler __MKGrid_Event.RowColChange
        {
            add { add_RowColChange(value); }
            remove { remove_RowColChange(value); }
        }

        event __MKGrid_MouseUpEventHandler __MKGrid_Event.MouseUp
        {
            add { add_MouseUp(value); }
            remove { remove_MouseUp(value); }
        }

        event __MKGrid_MouseMoveEventHandler __MKGrid_Event.MouseMove
        {
            add { add_MouseMove(value); }
            remove { remove_MouseMove(value); }
        }

        event __MKGrid_MouseDownEventHandler __MKGrid_Event.MouseDown
        {
            add { add_MouseDown(value); }
            remove { remove_MouseDown(value); }
        }

        event __MKGrid_LeaveCellEventHandler __MKGrid_Event.LeaveCell
        {
            add { add_LeaveCell(value); }
            remove { remove_LeaveCell(value); }
        }

        event __MKGrid_KeyUpEventHandler __MKGrid_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event __MKGrid_KeyPressEventHandler __MKGrid_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event __MKGrid_KeyDownEventHandler __MKGrid_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event __MKGrid_EnterCellEventHandler __MKGrid_Event.EnterCell
        {
            add { add_EnterCell(value); }
            remove { remove_EnterCell(value); }
        }

        event __MKGrid_DblClickEventHandler __MKGrid_Event.DblClick
        {
            add { add_DblClick(value); }
            remove { remove_DblClick(value); }
        }

        event __MKGrid_CompareEventHandler __MKGrid_Event.Compare
        {
            add { add_Compare(value); }
            remove { remove_Compare(value); }
        }

        event __MKGrid_ClickEventHandler __MKGrid_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        /// <summary>
        /// Runs Cleanup when the provider is collected, so sinks still advised are unadvised even
        /// when nobody disposes of the provider.
        /// </summary>
        ~__MKGrid_EventProvider()
        {
            Cleanup();
        }

        private void Cleanup()
        {
            // Locking on the provider keeps Cleanup from interleaving with other code that locks
            // the same object while it edits the helper list or the connection point.
            lock (this)
            {
                // Null means there is nothing to release, including after an earlier Cleanup,
                // which sets it to null; repeated calls therefore do nothing.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                        // Each helper holds the cookie that Advise returned for it, and unadvising
                        // by that cookie detaches that sink from the control.
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    // Released only after every Unadvise, since those calls go through this
                    // wrapper.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Clearing the list together with the connection point leaves the null check
                    // above as the single guard for later calls.
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }

}

#pragma warning restore 1591
