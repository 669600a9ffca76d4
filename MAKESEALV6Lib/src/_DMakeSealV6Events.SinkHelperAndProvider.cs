namespace MAKESEALV6Lib
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DMakeSealV6Events_SinkHelper : _DMakeSealV6Events
    {
        public int m_dwCookie;
        internal _DMakeSealV6Events_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _DMakeSealV6Events_EventProvider : _DMakeSealV6Events_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventInterfaceId = new Guid("4E0C520F-AECA-41CA-BC04-2C7EC77A1F7C");
            // A failing HRESULT, such as no connection point for this GUID, surfaces as a
            // COMException.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DMakeSealV6Events_EventProvider(Object container)
        {
            // The cast throws InvalidCastException if container does not implement
            // IConnectionPointContainer. The connection point stays unresolved until Init runs.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        partial void Finalize();

        public void Dispose()
        {
            Finalize();
            // Finalize has no body (no sink is ever advised: the event interface has no events),
            // so the call above compiles to nothing; it is no finalizer either.
            GC.SuppressFinalize(this);
        }
    }
}
