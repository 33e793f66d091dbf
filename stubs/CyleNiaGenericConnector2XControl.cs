// Stand-in for the CyleNiaGenericConnector2X ActiveX control, a Windows COM server that can't be
// had here. It keeps advised sinks on its one connection point, fires the notifications at them and
// records the method calls, so that the library's code runs against it without COM.
namespace VelriNex.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class CyleNiaGenericConnector2XControl : ICyleNiaGenericConnector2X, IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: no connection point for the IID, or no sink for the cookie.
        /// </summary>
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        /// <summary>
        /// Cookies rise, so the sorted order is the order advised.
        /// </summary>
        private SortedDictionary<int, ICyleNiaGenericConnector2XEvents> m_Sinks = new SortedDictionary<int, ICyleNiaGenericConnector2XEvents>();
        private int m_LastCookie;

        /// <summary>
        /// The names of the methods called on the control, in order.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();

        public int AdvisedCount
        {
            get { return this.m_Sinks.Count; }
        }

        public void Send()
        {
            this.Calls.Add("Send");
        }

        public void ClearLinkedWindows()
        {
            this.Calls.Add("ClearLinkedWindows");
        }

        /// <summary>
        /// Fires a notification at every advised sink, in the order advised.
        /// </summary>
        public void Fire(Action<ICyleNiaGenericConnector2XEvents> notification)
        {
            foreach (ICyleNiaGenericConnector2XEvents sink in new List<ICyleNiaGenericConnector2XEvents>(this.m_Sinks.Values))
            {
                notification(sink);
            }
        }

        /// <summary>
        /// Fires OnKeyPress and returns the key as the handlers left it.
        /// </summary>
        public short FireKeyPress(short key)
        {
            this.Fire(sink => sink.OnKeyPress(ref key));
            return key;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(ICyleNiaGenericConnector2XEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.m_Sinks.Add(pdwCookie, (ICyleNiaGenericConnector2XEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!this.m_Sinks.Remove(dwCookie))
            {
                throw new COMException("No sink is advised with this cookie.", CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotSupportedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
