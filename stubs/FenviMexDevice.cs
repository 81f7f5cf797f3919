// Stand-in for the FenviMex COM server and the fingerprint reader behind it, which run only on
// Windows with the device attached. It keeps one connection point per event interface, as the
// server does, and Raise plays the reader: it raises an event on every sink advised there.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class FenviMexDevice : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> m_Points = new Dictionary<Guid, ConnectionPoint>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!m_Points.TryGetValue(riid, out ConnectionPoint point))
                m_Points[riid] = point = new ConnectionPoint();
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        public void Raise<TEvents>(Action<TEvents> raise)
        {
            if (m_Points.TryGetValue(typeof(TEvents).GUID, out ConnectionPoint point))
                foreach (object sink in new List<object>(point.Sinks.Values))
                    raise((TEvents)sink);
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            public readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
            private int m_LastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++m_LastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie) => Sinks.Remove(dwCookie);

            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }
    }
}
