using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFPVerifyTemplateEvents_SinkHelper : _IFPVerifyTemplateEvents
    {
        public _IFPVerifyTemplateEvents_DoneEventHandler m_DoneDelegate = null;
        public _IFPVerifyTemplateEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate = null;
        public _IFPVerifyTemplateEvents_DevConnectedEventHandler m_DevConnectedDelegate = null;
        public _IFPVerifyTemplateEvents_ErrorEventHandler m_ErrorDelegate = null;
        public _IFPVerifyTemplateEvents_SampleReadyEventHandler m_SampleReadyDelegate = null;
        public _IFPVerifyTemplateEvents_SampleQualityEventHandler m_SampleQualityDelegate = null;
        public int m_dwCookie = 0;

        public void Done(object Template)
        {
            if (m_DoneDelegate != null)
            {
                m_DoneDelegate(Template);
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

        public void Error(AIErrors result)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(result);
            }
        }

        public void SampleReady(object Image)
        {
            if (m_SampleReadyDelegate != null)
            {
                m_SampleReadyDelegate(Image);
            }
        }

        public void SampleQuality(AISampleQuality Quality, int Score)
        {
            if(m_SampleQualityDelegate !=null)
            {
                m_SampleQualityDelegate(Quality, Score);
            }
        }
    }

    internal sealed partial class _IFPVerifyTemplateEvents_EventProvider : _IFPVerifyTemplateEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            Guid tmpGuid = new Guid(new byte[] { 0x9f, 0x0e, 0x72, 0xad, 0x15, 0x0d, 0x92, 0x4e, 0xbb, 0xfe, 0x9f, 0x54, 0x6e, 0x59, 0x48, 0xb4 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Done(_IFPVerifyTemplateEvents_DoneEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DoneDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_Done(_IFPVerifyTemplateEvents_DoneEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_DoneDelegate) && (tmpSinkHelper.m_DoneDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_DevDisconnected(_IFPVerifyTemplateEvents_DevDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DevDisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_DevDisconnected(_IFPVerifyTemplateEvents_DevDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_DevDisconnectedDelegate) && (tmpSinkHelper.m_DevDisconnectedDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_DevConnected(_IFPVerifyTemplateEvents_DevConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DevConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_DevConnected(_IFPVerifyTemplateEvents_DevConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_DevConnectedDelegate) && (tmpSinkHelper.m_DevConnectedDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_Error(_IFPVerifyTemplateEvents_ErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_Error(_IFPVerifyTemplateEvents_ErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_ErrorDelegate) && (tmpSinkHelper.m_ErrorDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_SampleReady(_IFPVerifyTemplateEvents_SampleReadyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SampleReadyDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_SampleReady(_IFPVerifyTemplateEvents_SampleReadyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_SampleReadyDelegate) && (tmpSinkHelper.m_SampleReadyDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_SampleQuality(_IFPVerifyTemplateEvents_SampleQualityEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise((object)tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SampleQualityDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_SampleQuality(_IFPVerifyTemplateEvents_SampleQualityEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_SampleQualityDelegate) && (tmpSinkHelper.m_SampleQualityDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public _IFPVerifyTemplateEvents_EventProvider(object objConnectionPointContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
        }

        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
