using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFPVerifyTemplateXEvents_SinkHelper : _IFPVerifyTemplateXEvents
    {
        public _IFPVerifyTemplateXEvents_DoneEventHandler m_DoneDelegate;
        public _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;
        public _IFPVerifyTemplateXEvents_DevConnectedEventHandler m_DevConnectedDelegate;
        public _IFPVerifyTemplateXEvents_ErrorEventHandler m_ErrorDelegate;
        public int m_dwCookie;

        public void Done(bool VerifyOk, ref object[] pInfo, AISecureModeMask Val)
        {
            _IFPVerifyTemplateXEvents_DoneEventHandler tmp = m_DoneDelegate;
            if (tmp != null)
            {
                tmp.Invoke(VerifyOk, ref pInfo, Val);
            }
        }

        public void DevDisconnected()
        {
            _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler tmp = m_DevDisconnectedDelegate;
            if (tmp != null)
            {
                tmp.Invoke();
            }
        }

        public void DevConnected()
        {
            _IFPVerifyTemplateXEvents_DevConnectedEventHandler tmp = m_DevConnectedDelegate;
            if (tmp != null)
            {
                tmp.Invoke();
            }
        }

        public void Error(AIErrors errcode)
        {
            _IFPVerifyTemplateXEvents_ErrorEventHandler tmp = m_ErrorDelegate;
            if (tmp != null)
            {
                tmp.Invoke(errcode);
            }
        }

        internal _IFPVerifyTemplateXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DoneDelegate = null;
            m_DevDisconnectedDelegate = null;
            m_DevConnectedDelegate = null;
            m_ErrorDelegate = null;
        }
    }
}
