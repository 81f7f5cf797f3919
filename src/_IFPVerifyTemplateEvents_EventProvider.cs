/*
 * Bridges six COM connection-point events of the verify-template source to .NET delegates: Done,
 * DevDisconnected, DevConnected, Error, SampleReady and SampleQuality. Every add_ method lazily
 * finds the connection point, makes a new _IFPVerifyTemplateEvents_SinkHelper holding that one
 * handler and its Advise cookie, and appends it to a shared list. Every remove_ method unadvises
 * the first helper whose matching delegate equals the handler and releases the connection point
 * when the last helper goes. A lock on the provider guards all of this, and the finalizer, which
 * Dispose invokes early, unadvises whatever remains.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    internal sealed partial class _IFPVerifyTemplateEvents_EventProvider : _IFPVerifyTemplateEvents_Event, IDisposable
    {
        /// <summary>
        /// Container cast in the constructor; kept so Init can repeat the lookup after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised helpers in subscription order, holding all six event kinds together; null before
        /// the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null whenever no helper is advised; its null state is what triggers Init in the add_
        /// methods.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs on the first add and on the first add after a full release; it always starts a new
        /// empty list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The 16 bytes become the IID through the byte-array constructor of Guid; they must
            // match the COM event interface or the lookup fails.
            Guid IID_Event = new Guid(new byte[] { 0x9f, 0x0e, 0x72, 0xad, 0x15, 0x0d, 0x92, 0x4e, 0xbb, 0xfe, 0x9f, 0x54, 0x6e, 0x59, 0x48, 0xb4 });
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Done(_IFPVerifyTemplateEvents_DoneEventHandler handler)
        {
            // Monitor on this keeps add, remove and the finalizer from interleaving on the list
            // and connection point.
            Monitor.Enter(this);
            try
            {
                // No connection point yet, or it was released by an earlier remove: fetch it
                // again.
                if (null == m_ConnectionPoint)
                    Init();
                // One helper per call, so a handler added twice is advised twice and needs two
                // removes to detach fully.
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper never reaches the list, so listed helpers always
                // hold a valid cookie.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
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
                // Nothing was ever added, or everything was removed: return without touching COM.
                if (null == m_aEventSinkHelpers)
                    return;
                // Count taken before removal; it is compared to 1 below to spot removal of the
                // last helper.
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only helpers with a Done delegate are compared; Equals matches on method and
                    // target, so an equivalent new delegate still matches.
                    if ((null != tmpSinkHelper.m_DoneDelegate) && (tmpSinkHelper.m_DoneDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // e.g. Done and Error each subscribed once gives cnt 2, so removing Done
                        // keeps the connection point for Error; removing Error next sees cnt 1 and
                        // releases it.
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

        /// <summary>
        /// Same steps as add_Done, filling m_DevDisconnectedDelegate.
        /// </summary>
        public void add_DevDisconnected(_IFPVerifyTemplateEvents_DevDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DevDisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_DevDisconnectedDelegate only; handlers of other kinds are never removed
        /// here even if equal.
        /// </summary>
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

        /// <summary>
        /// Same steps, filling m_DevConnectedDelegate.
        /// </summary>
        public void add_DevConnected(_IFPVerifyTemplateEvents_DevConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DevConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like the other removes, stops after the first match, so one duplicate stays subscribed.
        /// </summary>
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

        /// <summary>
        /// Same steps, filling m_ErrorDelegate; Error handlers receive an AIErrors code.
        /// </summary>
        public void add_Error(_IFPVerifyTemplateEvents_ErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_ErrorDelegate; a null handler matches nothing.
        /// </summary>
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

        /// <summary>
        /// Same steps, filling m_SampleReadyDelegate; this kind and SampleQuality share the
        /// connection point with the other four.
        /// </summary>
        public void add_SampleReady(_IFPVerifyTemplateEvents_SampleReadyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SampleReadyDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_SampleReadyDelegate; if this was the only helper left, the connection point
        /// is released too.
        /// </summary>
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

        /// <summary>
        /// Same steps, filling m_SampleQualityDelegate.
        /// </summary>
        public void add_SampleQuality(_IFPVerifyTemplateEvents_SampleQualityEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = new _IFPVerifyTemplateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SampleQualityDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_SampleQualityDelegate; removing the last helper of any kind nulls the list
        /// and connection point together.
        /// </summary>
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

        /// <summary>
        /// Explicit interface events route += and -= on _IFPVerifyTemplateEvents_Event to the add_
        /// and remove_ methods, one pair per event.
        /// </summary>
        event _IFPVerifyTemplateEvents_DoneEventHandler _IFPVerifyTemplateEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
        event _IFPVerifyTemplateEvents_DevDisconnectedEventHandler _IFPVerifyTemplateEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
        event _IFPVerifyTemplateEvents_DevConnectedEventHandler _IFPVerifyTemplateEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
        event _IFPVerifyTemplateEvents_ErrorEventHandler _IFPVerifyTemplateEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }
        event _IFPVerifyTemplateEvents_SampleReadyEventHandler _IFPVerifyTemplateEvents_Event.SampleReady { add { add_SampleReady(value); } remove { remove_SampleReady(value); } }
        event _IFPVerifyTemplateEvents_SampleQualityEventHandler _IFPVerifyTemplateEvents_Event.SampleQuality { add { add_SampleQuality(value); } remove { remove_SampleQuality(value); } }

        /// <summary>
        /// Stores the container only; the cast throws InvalidCastException if the object is not an
        /// IConnectionPointContainer, and the connection point is not looked up until the first
        /// add.
        /// </summary>
        public _IFPVerifyTemplateEvents_EventProvider(object objConnectionPointContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
        }

        /// <summary>
        /// Runs under the same lock as add and remove; a null connection point means no helper is
        /// advised, so there is nothing to undo.
        /// </summary>
        ~_IFPVerifyTemplateEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    return;
                // Unadvises each listed helper by its cookie, whatever its event kind.
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPVerifyTemplateEvents_SinkHelper tmpSinkHelper = (_IFPVerifyTemplateEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
                // Releases the connection point; any exception in this cleanup is swallowed so the
                // finalizer never throws.
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // Reflection invokes Object.Finalize virtually, which runs the finalizer above
            // immediately; SuppressFinalize then stops the GC from running it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
