using System;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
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
            _IFPGetSampleXEvents_DoneEventHandler tmp = m_DoneDelegate;
            if (tmp != null)
            {
                tmp.Invoke(pSample);
            }
        }

        public void DevDisconnected()
        {
            _IFPGetSampleXEvents_DevDisconnectedEventHandler tmp = m_DevDisconnectedDelegate;
            if (tmp != null)
            {
                tmp.Invoke();
            }
        }

        public void DevConnected()
        {
            _IFPGetSampleXEvents_DevConnectedEventHandler tmp = m_DevConnectedDelegate;
            if (tmp != null)
            {
                tmp.Invoke();
            }
        }

        public void Error(AIErrors errcode)
        {
            _IFPGetSampleXEvents_ErrorEventHandler tmp = m_ErrorDelegate;
            if (tmp != null)
            {
                tmp.Invoke(errcode);
            }
        }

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
