// Stand-in for the KGrid ActiveX control, a native COM server that no machine here has.
// It serves only the control's connection point for its events (source interface __MKGrid),
// as the container the runtime hands __MKGrid_EventProvider; the grid itself is not rebuilt.
// The connection point is a small native COM object (IUnknown and IConnectionPoint made of
// delegates), as the provider releases it with Marshal.ReleaseComObject.
#pragma warning disable 618

namespace KGrid
{

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading;

    public sealed class KGridControl : UCOMIConnectionPointContainer
    {
        private delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);

        private delegate int RefCountMethod(IntPtr self);

        private delegate int AdviseMethod(IntPtr self, IntPtr pUnkSink, out int pdwCookie);

        private delegate int UnadviseMethod(IntPtr self, int dwCookie);

        private delegate int NotImplementedMethod(IntPtr self, IntPtr ppOut);

        private const int E_NOTIMPL = unchecked((int)0x80004001);

        private const int E_NOINTERFACE = unchecked((int)0x80004002);

        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        private static readonly Guid IID_IConnectionPoint = new Guid("B196B286-BAB4-101A-B69C-00AA00341D07");

        // Static, so that they outlive every connection point: a late Release from the runtime still finds them.
        private static readonly Delegate[] s_Methods = new Delegate[]
        {
            new QueryInterfaceMethod(QueryInterface),
            new RefCountMethod(AddRef),
            new RefCountMethod(Release),
            new NotImplementedMethod(NotImplemented), // GetConnectionInterface
            new NotImplementedMethod(NotImplemented), // GetConnectionPointContainer
            new AdviseMethod(Advise),
            new UnadviseMethod(Unadvise),
            new NotImplementedMethod(NotImplemented), // EnumConnections
        };

        private static readonly IntPtr s_Vtable = MakeVtable();

        private readonly Dictionary<int, __MKGrid> m_Sinks = new Dictionary<int, __MKGrid>();

        // The native object: its vtable, then a handle to this control.
        private readonly IntPtr m_ConnectionPoint;

        // Kept, like the native object, for the whole run: Mono finalizes a wrapper and the provider that calls it in no order.
        private object m_Wrapper;

        private int m_LastCookie;

        private int m_References;

        public KGridControl()
        {
            m_ConnectionPoint = Marshal.AllocHGlobal(2 * IntPtr.Size);
            Marshal.WriteIntPtr(m_ConnectionPoint, s_Vtable);
            Marshal.WriteIntPtr(m_ConnectionPoint, IntPtr.Size, GCHandle.ToIntPtr(GCHandle.Alloc(this)));
        }

        // The sinks advised on the connection point, on which the control fires its events.
        public IList<__MKGrid> Sinks
        {
            get { return new List<__MKGrid>(m_Sinks.Values); }
        }

        // The references held on the connection point.
        public int References
        {
            get { return m_References; }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(__MKGrid).GUID)
                Marshal.ThrowExceptionForHR(CONNECT_E_NOCONNECTION);
            ppCP = (UCOMIConnectionPoint)Marshal.GetObjectForIUnknown(m_ConnectionPoint);
            m_Wrapper = ppCP;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            // This stub throws here. A COM connection point container is expected to return an
            // enumerator of its connection points.
            throw new NotImplementedException();
        }

        private static IntPtr MakeVtable()
        {
            IntPtr vtable = Marshal.AllocHGlobal(s_Methods.Length * IntPtr.Size);
            for (int i = 0; i < s_Methods.Length; i++)
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(s_Methods[i]));
            return vtable;
        }

        private static KGridControl Control(IntPtr self)
        {
            return (KGridControl)GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Target;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != IID_IConnectionPoint)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = self;
            AddRef(self);
            return 0;
        }

        private static int AddRef(IntPtr self)
        {
            return Interlocked.Increment(ref Control(self).m_References);
        }

        private static int Release(IntPtr self)
        {
            // Release only counts down and never frees the native object at zero. A COM object
            // frees itself on its last Release.
            return Interlocked.Decrement(ref Control(self).m_References);
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int pdwCookie)
        {
            KGridControl control = Control(self);
            pdwCookie = ++control.m_LastCookie;
            control.m_Sinks.Add(pdwCookie, (__MKGrid)Marshal.GetObjectForIUnknown(pUnkSink));
            return 0;
        }

        private static int Unadvise(IntPtr self, int dwCookie)
        {
            return Control(self).m_Sinks.Remove(dwCookie) ? 0 : CONNECT_E_NOCONNECTION;
        }

        private static int NotImplemented(IntPtr self, IntPtr ppOut)
        {
            return E_NOTIMPL;
        }
    }

}
