/*
 * Sink object handed to IConnectionPoint.Advise. The COM source calls its four methods, and each
 * one forwards its arguments to the matching delegate the event provider stored on this instance.
 * If that field is null, the call does nothing. Each instance also carries the cookie needed to
 * unadvise it.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM sees this object only through
    /// the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFPGetSampleXEvents_SinkHelper : _IFPGetSampleXEvents
    {
        public _IFPGetSampleXEvents_DoneEventHandler m_DoneDelegate;
        public _IFPGetSampleXEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;
        public _IFPGetSampleXEvents_DevConnectedEventHandler m_DevConnectedDelegate;
        public _IFPGetSampleXEvents_ErrorEventHandler m_ErrorDelegate;
        public int m_dwCookie;

        public void Done(object pSample)
        {
            if (m_DoneDelegate != null)
            {
                m_DoneDelegate(pSample);
            }
        }

        public void DevDisconnected()
        {
            if (m_DevDisconnectedDelegate != null)
            {
                m_DevDisconnectedDelegate();
            }
        }

        public void DevConnected()
        {
            if (m_DevConnectedDelegate != null)
            {
                m_DevConnectedDelegate();
            }
        }

        public void Error(AIErrors errcode)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(errcode);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. Each one starts with cookie 0 and no
        /// handlers until the provider fills in one delegate.
        /// </summary>
        internal _IFPGetSampleXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DoneDelegate = null;
            m_DevDisconnectedDelegate = null;
            m_DevConnectedDelegate = null;
            m_ErrorDelegate = null;
        }
    }
}
