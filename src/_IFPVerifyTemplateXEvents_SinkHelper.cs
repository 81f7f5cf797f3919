/*
 * Sink object passed to Advise for the verify-template event interface. Each of its four callbacks
 * forwards to the one delegate stored on this instance and does nothing when that field is null.
 * m_dwCookie holds the value needed for the matching Unadvise.
 */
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

        /// <summary>
        /// pInfo is passed to the handler by reference, so an array the handler assigns replaces
        /// the caller's array once Done returns.
        /// </summary>
        public void Done(bool VerifyOk, ref object[] pInfo, AISecureModeMask Val)
        {
            if (m_DoneDelegate != null)
            {
                m_DoneDelegate(VerifyOk, ref pInfo, Val);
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
        /// Internal constructor, so only this assembly creates sinks. Each one starts with cookie 0
        /// and no handlers.
        /// </summary>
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
