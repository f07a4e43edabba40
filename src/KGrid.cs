/*
 * Connects a COM object's outgoing events to .NET delegates through the connection-point protocol,
 * and defines fixed-number enums for grid settings. The provider holds the object's connection
 * point container. On the first handler added, it looks up the connection point for the __MKGrid
 * event interface. Each added handler then gets its own __MKGrid_SinkHelper, which is advised and
 * kept in a list. The COM side calls event methods on every advised sink, and each sink passes the
 * call to its one delegate if that delegate is set. Removing a handler unadvises its sink;
 * removing the last sink releases the connection point, so the next add starts from scratch.
 */
#pragma warning disable 1591

namespace KGrid
{

    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM callers see this sink only through the interfaces it
    /// implements, here __MKGrid, so connection-point calls arrive through that interface's
    /// methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __MKGrid_SinkHelper : __MKGrid
    {
        /// <summary>
        /// The provider sets exactly one of these delegate fields on each sink and leaves the rest
        /// null, so only one forwarding method per sink does anything. The fields are public so the
        /// provider can assign them after Advise and compare them when removing a handler.
        /// </summary>
        public __MKGrid_SelChangeEventHandler m_SelChangeDelegate;

        public __MKGrid_ScrollEventHandler m_ScrollDelegate;

        public __MKGrid_RowColChangeEventHandler m_RowColChangeDelegate;

        public __MKGrid_MouseUpEventHandler m_MouseUpDelegate;

        public __MKGrid_MouseMoveEventHandler m_MouseMoveDelegate;

        public __MKGrid_MouseDownEventHandler m_MouseDownDelegate;

        public __MKGrid_LeaveCellEventHandler m_LeaveCellDelegate;

        public __MKGrid_KeyUpEventHandler m_KeyUpDelegate;

        public __MKGrid_KeyPressEventHandler m_KeyPressDelegate;

        public __MKGrid_KeyDownEventHandler m_KeyDownDelegate;

        public __MKGrid_EnterCellEventHandler m_EnterCellDelegate;

        public __MKGrid_DblClickEventHandler m_DblClickDelegate;

        /// <summary>
        /// Unlike the other delegates, this one produces a value: the handler returns its result
        /// through a ref short (see Compare).
        /// </summary>
        public __MKGrid_CompareEventHandler m_CompareDelegate;

        public __MKGrid_ClickEventHandler m_ClickDelegate;

        /// <summary>
        /// Advise writes the connection cookie here through its out parameter, and the provider
        /// later passes it to Unadvise to detach this exact sink. It stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every forwarding method checks for null first. A sink carries one delegate only, and an
        /// event can reach the sink after Advise but before the provider assigns the delegate; the
        /// check turns such calls into no-ops.
        /// </summary>
        public void SelChange()
        {
            if (m_SelChangeDelegate != null)
            {
                m_SelChangeDelegate();
            }
        }

        public void Scroll()
        {
            if (m_ScrollDelegate != null)
            {
                m_ScrollDelegate();
            }
        }

        public void RowColChange()
        {
            if (m_RowColChangeDelegate != null)
            {
                m_RowColChangeDelegate();
            }
        }

        /// <summary>
        /// The arguments are passed by reference straight into the delegate. A handler that changes
        /// button, shift, x or y therefore changes the values seen by whoever called the sink.
        /// </summary>
        public void MouseUp(ref short button, ref short shift, ref float x, ref float y)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(ref button, ref shift, ref x, ref y);
            }
        }

        public void MouseMove(ref short button, ref short shift, ref float x, ref float y)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(ref button, ref shift, ref x, ref y);
            }
        }

        /// <summary>
        /// Same four ref arguments as MouseUp and MouseMove, forwarded unchanged to the delegate.
        /// </summary>
        public void MouseDown(ref short button, ref short shift, ref float x, ref float y)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(ref button, ref shift, ref x, ref y);
            }
        }

        public void LeaveCell()
        {
            if (m_LeaveCellDelegate != null)
            {
                m_LeaveCellDelegate();
            }
        }

        /// <summary>
        /// keyCode and shift are forwarded by reference, so a handler can overwrite either value
        /// before control returns to the caller.
        /// </summary>
        public void KeyUp(ref short keyCode, ref short shift)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref keyCode, ref shift);
            }
        }

        /// <summary>
        /// The single ref keyAscii lets a handler replace the key value it was given; with no
        /// handler set, the value is left exactly as passed in.
        /// </summary>
        public void KeyPress(ref short keyAscii)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref keyAscii);
            }
        }

        public void KeyDown(ref short keyCode, ref short shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref keyCode, ref shift);
            }
        }

        public void EnterCell()
        {
            if (m_EnterCellDelegate != null)
            {
                m_EnterCellDelegate();
            }
        }

        public void DblClick()
        {
            if (m_DblClickDelegate != null)
            {
                m_DblClickDelegate();
            }
        }

        /// <summary>
        /// row1 and row2 go in by value, while cmp is the handler's output slot. If no Compare
        /// handler is set on this sink, cmp keeps whatever value the caller put in it.
        /// </summary>
        public void Compare(int row1, int row2, ref short cmp)
        {
            if (m_CompareDelegate != null)
            {
                m_CompareDelegate(row1, row2, ref cmp);
            }
        }

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate();
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks; in the shown
        /// code that is the provider's add methods. The explicit resets match the field defaults:
        /// no delegate and cookie 0 until Advise runs.
        /// </summary>
        internal __MKGrid_SinkHelper()
            : base()
        {
            this.m_dwCookie = 0;
            this.m_SelChangeDelegate = null;
            this.m_ScrollDelegate = null;
            this.m_RowColChangeDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_LeaveCellDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_EnterCellDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_CompareDelegate = null;
            this.m_ClickDelegate = null;
        }
    }

    internal sealed partial class __MKGrid_EventProvider : __MKGrid_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init reads it to find the connection point, and nothing
        /// else in this class uses it.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds the advised sinks in the order they were added. It is null before the first add
        /// and again after the last remove. Remove methods scan from the front, so the earliest
        /// matching sink is the one removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null doubles as a "not initialized" flag: every add method calls Init while this is
        /// null, and a remove that empties the list sets it back to null.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point by the GUID of the __MKGrid interface type and starts a
        /// fresh, empty sink list. Callers run it inside lock(this) and only when m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init()
        {
            System.Guid guid = typeof(__MKGrid).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The add_/remove_ pair serves as the accessors for one event. Everything runs under
        /// lock(this), so adds and removes on one provider never interleave. Adding the same
        /// delegate twice advises two sinks, and the COM side then reaches that handler twice per
        /// event.
        /// </summary>
        public void add_SelChange(__MKGrid_SelChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                // Advise runs before the delegate is stored and before the sink joins the list. If
                // Advise throws, the sink never enters the list, and no remove can later try to
                // unadvise it.
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_SelChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Finds the first sink whose SelChange delegate equals the handler, detaches it and stops.
        /// A handler added twice needs two removes. An unknown handler, or a null list, leaves
        /// everything as it was.
        /// </summary>
        public void remove_SelChange(__MKGrid_SelChangeEventHandler handler)
        {
            lock (this)
            {
                // nCount is the count before any removal; a null list yields 0, so the loop body
                // never runs.
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_SelChangeDelegate != null && eventSinkHelper.m_SelChangeDelegate.Equals(handler))
                    {
                        // The sink leaves the list first and is then unadvised with the cookie it
                        // received from Advise.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // nCount <= 1 means the removed sink was the only one. Example: with two
                        // sinks, nCount is 2 and the connection point stays; removing the
                        // remaining one sees nCount 1 and tears down. The count covers sinks for
                        // every event, not just SelChange.
                        if (nCount <= 1)
                        {
                            // Dropping the runtime's reference to the connection point and nulling
                            // both fields makes the next add of any event call Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // The break is required. nCount is stale after RemoveAt, so continuing the
                        // loop would read past the shortened list.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Scroll handlers follow the same lifecycle as SelChange: each gets its own advised sink
        /// with only m_ScrollDelegate set.
        /// </summary>
        public void add_Scroll(__MKGrid_ScrollEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_ScrollDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Only the Scroll field is compared, and sinks created for other events hold null there,
        /// so this never detaches another event's sink.
        /// </summary>
        public void remove_Scroll(__MKGrid_ScrollEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_ScrollDelegate != null && eventSinkHelper.m_ScrollDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each RowColChange handler gets a separate sink and cookie, so its subscription can be
        /// undone independently of the others.
        /// </summary>
        public void add_RowColChange(__MKGrid_RowColChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_RowColChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Teardown depends on the shared sink count. With one RowColChange sink and one Click
        /// sink, removing the RowColChange handler sees nCount 2 and keeps the connection point.
        /// </summary>
        public void remove_RowColChange(__MKGrid_RowColChangeEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_RowColChangeDelegate != null && eventSinkHelper.m_RowColChangeDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The delegate stored here receives the four ref mouse arguments through the sink's
        /// MouseUp method.
        /// </summary>
        public void add_MouseUp(__MKGrid_MouseUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matching uses Delegate.Equals, so a separately created delegate for the same target and
        /// method still finds the sink.
        /// </summary>
        public void remove_MouseUp(__MKGrid_MouseUpEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_MouseUpDelegate != null && eventSinkHelper.m_MouseUpDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// MouseMove handlers are advised like the rest; because there is one sink per handler,
        /// each mouse movement calls each registered handler once.
        /// </summary>
        public void add_MouseMove(__MKGrid_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// If the handler was never added, the loop finds no match and nothing is unadvised or
        /// released.
        /// </summary>
        public void remove_MouseMove(__MKGrid_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_MouseMoveDelegate != null && eventSinkHelper.m_MouseMoveDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A new sink is created even when an identical MouseDown delegate is already subscribed.
        /// </summary>
        public void add_MouseDown(__MKGrid_MouseDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removing after the last sink has already gone finds a null list, so nCount is 0 and the
        /// call does nothing.
        /// </summary>
        public void remove_MouseDown(__MKGrid_MouseDownEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_MouseDownDelegate != null && eventSinkHelper.m_MouseDownDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// If Init runs here, it replaces the list with a new empty one before this sink is added.
        /// </summary>
        public void add_LeaveCell(__MKGrid_LeaveCellEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_LeaveCellDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Only the earliest LeaveCell sink matching the handler is removed; later duplicates stay
        /// advised.
        /// </summary>
        public void remove_LeaveCell(__MKGrid_LeaveCellEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_LeaveCellDelegate != null && eventSinkHelper.m_LeaveCellDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The stored KeyUp delegate receives keyCode and shift by reference through the sink.
        /// </summary>
        public void add_KeyUp(__MKGrid_KeyUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_KeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// After a match, the sink is unadvised with its own cookie, so other advised sinks keep
        /// receiving events.
        /// </summary>
        public void remove_KeyUp(__MKGrid_KeyUpEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_KeyUpDelegate != null && eventSinkHelper.m_KeyUpDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The KeyPress delegate can rewrite keyAscii through its ref parameter, as described at
        /// the sink's KeyPress method.
        /// </summary>
        public void add_KeyPress(__MKGrid_KeyPressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_KeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Same single-match removal as the other events; the release of the connection point
        /// depends on the total number of sinks.
        /// </summary>
        public void remove_KeyPress(__MKGrid_KeyPressEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_KeyPressDelegate != null && eventSinkHelper.m_KeyPressDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// lock(this) also covers the lazy Init, so two threads adding at once cannot both look up
        /// the connection point.
        /// </summary>
        public void add_KeyDown(__MKGrid_KeyDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_KeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removal reads m_ConnectionPoint without a null check; it relies on a non-null list
        /// implying a live connection point, which every add and teardown keep in step.
        /// </summary>
        public void remove_KeyDown(__MKGrid_KeyDownEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_KeyDownDelegate != null && eventSinkHelper.m_KeyDownDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// EnterCell subscriptions advise a fresh sink and append it to the list.
        /// </summary>
        public void add_EnterCell(__MKGrid_EnterCellEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_EnterCellDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Scans the list up to the count taken at entry; a match breaks out at once, so the stale
        /// count is never used after RemoveAt.
        /// </summary>
        public void remove_EnterCell(__MKGrid_EnterCellEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_EnterCellDelegate != null && eventSinkHelper.m_EnterCellDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// DblClick handlers are stored only in m_DblClickDelegate of their own sink.
        /// </summary>
        public void add_DblClick(__MKGrid_DblClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Detaching the last remaining sink, of whatever event, releases the connection point here
        /// too.
        /// </summary>
        public void remove_DblClick(__MKGrid_DblClickEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_DblClickDelegate != null && eventSinkHelper.m_DblClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The Compare delegate is the one whose handler writes a result through the cmp parameter.
        /// </summary>
        public void add_Compare(__MKGrid_CompareEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_CompareDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removing a Compare handler leaves any other Compare handlers advised, each with its own
        /// cookie.
        /// </summary>
        public void remove_Compare(__MKGrid_CompareEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_CompareDelegate != null && eventSinkHelper.m_CompareDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Click follows the same steps: lazy Init, new sink, Advise, assign delegate, add to list.
        /// </summary>
        public void add_Click(__MKGrid_ClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MKGrid_SinkHelper eventSinkHelper = new __MKGrid_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// The last remove pair; like the rest, it nulls the list and the connection point when its
        /// sink was the only one.
        /// </summary>
        public void remove_Click(__MKGrid_ClickEventHandler handler)
        {
            lock (this)
            {
                int nCount = m_aEventSinkHelpers != null ? m_aEventSinkHelpers.Count : 0;
                for (int i = 0; i < nCount; i++)
                {
                    __MKGrid_SinkHelper eventSinkHelper = (__MKGrid_SinkHelper)m_aEventSinkHelpers[i];
                    if (eventSinkHelper.m_ClickDelegate != null && eventSinkHelper.m_ClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The container is cast here, so an object that does not implement
        /// UCOMIConnectionPointContainer throws InvalidCastException at construction rather than at
        /// the first add. The connection point lookup waits until the first handler is added.
        /// </summary>
        public __MKGrid_EventProvider(object container)
            : base()
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Cleanup, then tells the runtime not to run a finalizer for this object, since
        /// cleanup has already happened.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The Guid attribute gives each enum a fixed COM identity. Their explicit values are the
    /// numbers that cross the COM boundary, so renumbering a member changes its meaning to the COM
    /// side.
    /// </summary>
    [Guid("0F5F1E54-B5AB-4367-9933-C67E76A50D84")]
    public enum AllowResizeConst
    {
        GridResizeNone = 0,
        GridResizeColumns = 1,
        GridResizeRows = 2,
        /// <summary>
        /// Numerically, 3 is the bitwise OR of GridResizeColumns (1) and GridResizeRows (2).
        /// </summary>
        GridResizeBoth = 3,
    }

    [Guid("F954CF85-DEE5-4D34-9F0F-8F1401889C4C")]
    public enum AppearanceStyleConst
    {
        /// <summary>
        /// Two values only: 0 for flat and 1 for three-dimensional.
        /// </summary>
        GridStyleFlat = 0,
        GridStyleThreeD = 1,
    }

    [Guid("C03641A0-0626-4D2A-8E60-BD6695735EE5")]
    public enum BorderStyleConst
    {
        BorderStyleNone = 0,
        BorderStyleFixed = 1,
    }

    /// <summary>
    /// The values run from 0 to 2, ordered as none, light, heavy.
    /// </summary>
    [Guid("6525DF2C-E480-47DA-AA63-C6DD91821A82")]
    public enum FocusRectConst
    {
        GridFocusNone = 0,
        GridFocusLight = 1,
        GridFocusHeavy = 2,
    }

    /// <summary>
    /// The numbering is 0 for left, 1 for right and 2 for center; center is not the middle value.
    /// </summary>
    [Guid("8DC226F7-95A1-44F7-A277-6359FDFDF298")]
    public enum GridAlignment
    {
        GridAlignLeft = 0,
        GridAlignRight = 1,
        GridAlignCenter = 2,
    }

    /// <summary>
    /// 0 turns grid lines off; 1 to 3 choose flat, inset or raised lines.
    /// </summary>
    [Guid("54A9E9C4-2EE7-48D0-BCB1-C5082AF41F4E")]
    public enum GridLineConst
    {
        GridLineNone = 0,
        GridLineFlat = 1,
        GridLineInset = 2,
        GridLineRaised = 3,
    }

}

#pragma warning restore 1591
