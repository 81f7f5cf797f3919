/*
 * Bridges COM connection-point events to .NET delegates. Each add_ method lazily looks up the
 * connection point, creates one sink helper holding only that handler, advises it and keeps it
 * with its cookie in a list; each remove_ method unadvises the first helper holding an equal
 * delegate and drops the connection point once the list empties. COM then calls the helper's Done,
 * DevDisconnected, DevConnected or Error, which forwards only when its delegate is set.
 * Subscription changes and the finalizer all run under a lock on the provider, and Dispose runs
 * the finalizer's cleanup early.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    /// <summary>
    /// COM sink advised on the connection point; the provider makes one per subscription, so only
    /// one of its four delegates is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFPRegisterTemplateXEvents_SinkHelper : _IFPRegisterTemplateXEvents
    {
        /// <summary>
        /// Each delegate field is set only by its matching add_ method; the other three stay null
        /// on that helper.
        /// </summary>
        public _IFPRegisterTemplateXEvents_DoneEventHandler m_DoneDelegate = null;
        public _IFPRegisterTemplateXEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate = null;
        public _IFPRegisterTemplateXEvents_DevConnectedEventHandler m_DevConnectedDelegate = null;
        public _IFPRegisterTemplateXEvents_ErrorEventHandler m_ErrorDelegate = null;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach exactly this helper.
        /// </summary>
        public int m_dwCookie = 0;

        internal _IFPRegisterTemplateXEvents_SinkHelper()
        {
        }

        /// <summary>
        /// COM calls every advised helper for each event, so a helper made for another event finds
        /// null here and ignores the call.
        /// </summary>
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

        /// <summary>
        /// result arrives as an AIErrors code, e.g. Er_NoDevice (-1), and is forwarded unchanged.
        /// </summary>
        public void Error(AIErrors result)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(result);
            }
        }
    }

    internal sealed partial class _IFPRegisterTemplateXEvents_EventProvider : _IFPRegisterTemplateXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and reused whenever Init runs again after the connection
        /// point was dropped.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised helpers in subscription order; null before the first add and again after the
        /// last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add and after the last helper is removed; each add_ method tests it
        /// to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The 16 bytes are read in the byte layout of the Guid constructor; they must match
            // the COM event interface IID.
            Guid IID_Event = new Guid(new byte[] { 0x75, 0xd5, 0xc0, 0x4f, 0xd8, 0x21, 0xd4, 0x11, 0x87, 0xe0, 0x00, 0x50, 0xda, 0x19, 0x68, 0x53 });
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Done(_IFPRegisterTemplateXEvents_DoneEventHandler handler)
        {
            // Locking on this serializes add, remove and the finalizer, so the list and connection
            // point change together.
            Monitor.Enter(this);
            try
            {
                // First subscription, or first after all were removed: look the connection point
                // up again.
                if (null == m_ConnectionPoint)
                    Init();
                // A fresh helper per handler gives each subscription its own cookie; adding the
                // same handler twice advises two helpers, so it runs twice per event.
                _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = new _IFPRegisterTemplateXEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is listed, so if it throws nothing is recorded;
                // the delegate is set afterward, and an event arriving in between meets the null
                // check and is ignored.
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

        public void remove_Done(_IFPRegisterTemplateXEvents_DoneEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null list means nothing is subscribed, so there is nothing to remove.
                if (null == m_aEventSinkHelpers)
                    return;
                // cnt is the count before removal; the loop breaks right after RemoveAt, so the
                // shortened list is never indexed with it.
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = (_IFPRegisterTemplateXEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals compares target and method, so a new delegate over the same
                    // method and object matches; a null handler matches nothing. Only the first
                    // match is removed.
                    if ((null != tmpSinkHelper.m_DoneDelegate) && (tmpSinkHelper.m_DoneDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // cnt 1 means the removed helper was the last: with one Done handler
                        // subscribed, removing it releases the connection point and nulls both
                        // fields, so the next add calls Init again. With cnt 2 both stay.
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
        /// Same steps as add_Done, storing the handler in m_DevDisconnectedDelegate; every event
        /// kind shares one connection point and one helper list.
        /// </summary>
        public void add_DevDisconnected(_IFPRegisterTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = new _IFPRegisterTemplateXEvents_SinkHelper();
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
        /// Matches on m_DevDisconnectedDelegate only, so a Done helper built from the same method
        /// is never removed here.
        /// </summary>
        public void remove_DevDisconnected(_IFPRegisterTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = (_IFPRegisterTemplateXEvents_SinkHelper)m_aEventSinkHelpers[i];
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
        /// Same steps again, storing the handler in m_DevConnectedDelegate.
        /// </summary>
        public void add_DevConnected(_IFPRegisterTemplateXEvents_DevConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = new _IFPRegisterTemplateXEvents_SinkHelper();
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
        /// Removing the last helper of any kind, not just DevConnected, releases the shared
        /// connection point.
        /// </summary>
        public void remove_DevConnected(_IFPRegisterTemplateXEvents_DevConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = (_IFPRegisterTemplateXEvents_SinkHelper)m_aEventSinkHelpers[i];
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
        /// Same steps, storing the handler in m_ErrorDelegate.
        /// </summary>
        public void add_Error(_IFPRegisterTemplateXEvents_ErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = new _IFPRegisterTemplateXEvents_SinkHelper();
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
        /// Matches on m_ErrorDelegate; other kinds' helpers are skipped by the null test.
        /// </summary>
        public void remove_Error(_IFPRegisterTemplateXEvents_ErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_aEventSinkHelpers)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = (_IFPRegisterTemplateXEvents_SinkHelper)m_aEventSinkHelpers[i];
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
        /// Explicit interface events route += and -= on _IFPRegisterTemplateXEvents_Event to the
        /// add_ and remove_ methods above.
        /// </summary>
        event _IFPRegisterTemplateXEvents_DoneEventHandler _IFPRegisterTemplateXEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
        event _IFPRegisterTemplateXEvents_DevDisconnectedEventHandler _IFPRegisterTemplateXEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
        event _IFPRegisterTemplateXEvents_DevConnectedEventHandler _IFPRegisterTemplateXEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
        event _IFPRegisterTemplateXEvents_ErrorEventHandler _IFPRegisterTemplateXEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }

        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException if the object lacks
        /// IConnectionPointContainer, and no COM lookup happens until the first add.
        /// </summary>
        public _IFPRegisterTemplateXEvents_EventProvider(object objConnectionPointContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
        }

        /// <summary>
        /// Unadvises each remaining helper by cookie and releases the connection point; null means
        /// nothing is subscribed. Exceptions are swallowed so finalization cannot throw.
        /// </summary>
        ~_IFPRegisterTemplateXEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _IFPRegisterTemplateXEvents_SinkHelper tmpSinkHelper = (_IFPRegisterTemplateXEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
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
            // Invoking Object.Finalize by reflection dispatches virtually to this class's
            // finalizer, running its cleanup now; SuppressFinalize then keeps the GC from running
            // it again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
