// Stand-in for the connection points of a COM control: IConnectionPointContainer with one
// IConnectionPoint for the control's outgoing interface TSink. The stand-ins of the LicRegClient,
// MakeSealV6 and GGZYPDFViewer controls derive from it, so the interop parts' event providers and
// sink helpers run on them unchanged: every Advise keeps its sink under a cookie of its own, and
// Raise calls each sink advised.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs.Interop
{
    public abstract class ConnectionPoints<TSink, TEvents> : IConnectionPointContainer, IConnectionPoint
        where TSink : class
        where TEvents : class
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
        private readonly Dictionary<int, TSink> sinks = new Dictionary<int, TSink>();
        private int lastCookie;
        private TEvents events;

        /// <summary>
        /// The event provider that TEvents names in its ComEventInterfaceAttribute, made once for
        /// this object, as the runtime makes it for a COM object.
        /// </summary>
        protected TEvents Events
        {
            get
            {
                if (events == null)
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
                    events = (TEvents)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return events;
            }
        }

        protected void Raise(Action<TSink> call)
        {
            foreach (TSink sink in sinks.Values.ToList())
            {
                call(sink);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TSink).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            TSink sink = pUnkSink as TSink;
            if (sink == null)
            {
                throw new COMException("The sink does not implement " + typeof(TSink).Name, CONNECT_E_CANNOTCONNECT);
            }
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, sink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No connection with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(TSink).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
