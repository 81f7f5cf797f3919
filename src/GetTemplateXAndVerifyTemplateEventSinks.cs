/*
 * Connects .NET delegates to COM connection-point events for two event interfaces, and supplies
 * sink objects that the COM source calls back. A consumer subscribing through an explicit
 * interface event reaches an add_ method. On first use that method looks up the connection point
 * on the wrapped container, then creates a sink helper, advises it and stores the returned cookie
 * and the delegate in a shared list. The source calls the sink's methods, which forward to the
 * stored delegate. Removal unadvises one sink and releases the connection point when none remain;
 * Dispose or finalization unadvises every remaining sink, all under a lock on the provider.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.FenviMex
{
    internal sealed partial class _IFPVerifyTemplateXEvents_EventProvider : _IFPVerifyTemplateXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init uses it only to look up the connection point, and
        /// nothing here releases it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription, shared by all four event kinds, so its
        /// count is the total across them. It is null before the first add and again after the last
        /// remove, and it is non-null whenever m_ConnectionPoint is.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: add methods run Init when it is null, and the finalizer skips
        /// cleanup when it is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs lazily from the add methods when no connection point is held, so it always starts a
        /// fresh, empty list. A failing FindConnectionPoint surfaces as an exception through the
        /// interop wrapper, leaving both fields unchanged.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Identifies the outgoing event interface to look up; it must be the interface the
            // sink helper implements for Advise to accept the sink.
            Guid IID_Event = new Guid("{4FC0D57B-21D8-11D4-87E0-0050DA196853}");
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call adds a separate subscription, even for a handler already added, so adding
        /// handler A twice creates two sinks and two cookies.
        /// </summary>
        public void add_Done(_IFPVerifyTemplateXEvents_DoneEventHandler handler)
        {
            // Locking on the provider serializes adds, removes and the finalizer over the shared
            // list and connection point; the finally block releases the lock even when Advise
            // throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // True on the first subscription and again after the last one was removed, which
                // reconnects through Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A separate sink per handler gives every subscription its own cookie, so it can
                // be unadvised without affecting the others.
                _IFPVerifyTemplateXEvents_SinkHelper pSinkHelper = new _IFPVerifyTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, nothing has been added to the list yet, so the list still
                // matches the live connections. A callback arriving before the delegate is set
                // finds it null and is ignored.
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DoneDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first sink whose Done delegate equals the handler.
        /// Removing a handler that was never added does nothing.
        /// </summary>
        public void remove_Done(_IFPVerifyTemplateXEvents_DoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null means nothing is subscribed, so removal is a no-op instead of dereferencing
                // a null list.
                if (m_aEventSinkHelpers != null)
                {
                    // Captured before removal; it serves as the loop bound and, when it is 1,
                    // shows that the entry being removed is the last one.
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPVerifyTemplateXEvents_SinkHelper pSink = (_IFPVerifyTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Delegate equality compares target and method, so a newly built delegate
                        // for the same method and instance matches. Sinks created for other event
                        // kinds hold null here and are skipped.
                        if (pSink.m_DoneDelegate != null && pSink.m_DoneDelegate.Equals(handler))
                        {
                            // The entry leaves the list before Unadvise runs; if Unadvise throws,
                            // the entry is already gone and the exception propagates after the
                            // lock is released.
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            // Example: with a Done handler and an Error handler subscribed,
                            // removing Done sees a count of 2 and keeps the connection. Removing
                            // Error then sees 1, so it releases the connection point and nulls
                            // both fields, and the next add calls Init again.
                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Required because the list has shrunk while nCount is stale;
                            // continuing the loop would skip an element and index past the end.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as add_Done, but the new sink carries only the DevDisconnected delegate.
        /// </summary>
        public void add_DevDisconnected(_IFPVerifyTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPVerifyTemplateXEvents_SinkHelper pSinkHelper = new _IFPVerifyTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DevDisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches only the DevDisconnected delegates, removing the first match, and tears down
        /// the connection when it was the last sink of any kind.
        /// </summary>
        public void remove_DevDisconnected(_IFPVerifyTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPVerifyTemplateXEvents_SinkHelper pSink = (_IFPVerifyTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_DevDisconnectedDelegate != null && pSink.m_DevDisconnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as add_Done, storing the handler in the sink's DevConnected field.
        /// </summary>
        public void add_DevConnected(_IFPVerifyTemplateXEvents_DevConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPVerifyTemplateXEvents_SinkHelper pSinkHelper = new _IFPVerifyTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DevConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_Done for DevConnected: one match removed, the connection released only
        /// when the shared list held a single entry.
        /// </summary>
        public void remove_DevConnected(_IFPVerifyTemplateXEvents_DevConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPVerifyTemplateXEvents_SinkHelper pSink = (_IFPVerifyTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_DevConnectedDelegate != null && pSink.m_DevConnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as add_Done, storing the handler in the sink's Error field.
        /// </summary>
        public void add_Error(_IFPVerifyTemplateXEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPVerifyTemplateXEvents_SinkHelper pSinkHelper = new _IFPVerifyTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_Done for Error handlers; the null check skips sinks made for other
        /// events.
        /// </summary>
        public void remove_Error(_IFPVerifyTemplateXEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPVerifyTemplateXEvents_SinkHelper pSink = (_IFPVerifyTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_ErrorDelegate != null && pSink.m_ErrorDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Consumer += and -= on the interface's events route to the add_ and remove_ methods
        /// above, so every subscription goes through the locked path.
        /// </summary>
        event _IFPVerifyTemplateXEvents_DoneEventHandler _IFPVerifyTemplateXEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
        event _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler _IFPVerifyTemplateXEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
        event _IFPVerifyTemplateXEvents_DevConnectedEventHandler _IFPVerifyTemplateXEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
        event _IFPVerifyTemplateXEvents_ErrorEventHandler _IFPVerifyTemplateXEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }

        /// <summary>
        /// Does not connect; the cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. Connection happens lazily on the first add.
        /// </summary>
        public _IFPVerifyTemplateXEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises every remaining sink by its cookie and then releases the connection point. It
        /// does not clear the list or null the fields. All exceptions are swallowed, so a failing
        /// Unadvise stops the loop without propagating.
        /// </summary>
        ~_IFPVerifyTemplateXEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Safe to dereference because the list is non-null whenever the connection
                    // point is.
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPVerifyTemplateXEvents_SinkHelper pSink = (_IFPVerifyTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                    }

                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A C# finalizer cannot be called directly, so the protected Finalize method is found by
        /// reflection (instance, non-public) and invoked to run the same cleanup immediately.
        /// </summary>
        public void Dispose()
        {
            typeof(_IFPVerifyTemplateXEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // The cleanup has already run, so the garbage collector is told not to run the
            // finalizer again later.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives calls from the COM source for the GetTemplateX event interface.
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// marks the type hidden in type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFPGetTemplateXEvents_SinkHelper : _IFPGetTemplateXEvents
    {
        /// <summary>
        /// At most one of these four delegate fields is set per sink by the provider below; the
        /// others stay null, so calls for unsubscribed events are ignored.
        /// </summary>
        public _IFPGetTemplateXEvents_DoneEventHandler m_DoneDelegate;

        public _IFPGetTemplateXEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;

        public _IFPGetTemplateXEvents_DevConnectedEventHandler m_DevConnectedDelegate;

        public _IFPGetTemplateXEvents_ErrorEventHandler m_ErrorDelegate;

        /// <summary>
        /// Returned by Advise and kept for the matching Unadvise; it is 0 until the provider stores
        /// the real value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates sinks.
        /// </summary>
        internal _IFPGetTemplateXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DoneDelegate = null;
            this.m_DevDisconnectedDelegate = null;
            this.m_DevConnectedDelegate = null;
            this.m_ErrorDelegate = null;
        }

        /// <summary>
        /// Forwards the template object unchanged to the Done handler, if one is set.
        /// </summary>
        public void Done(object TemplateOut)
        {
            if (m_DoneDelegate != null)
            {
                m_DoneDelegate(TemplateOut);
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
        /// Forwards the error code from the source to the Error handler when this sink was created
        /// for Error.
        /// </summary>
        public void Error(AIErrors nError)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(nError);
            }
        }
    }

    internal sealed partial class _IFPGetTemplateXEvents_EventProvider : _IFPGetTemplateXEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the VerifyTemplateX provider, with a different event interface IID
        /// and a fresh list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Must match the interface implemented by _IFPGetTemplateXEvents_SinkHelper, since
            // that helper is the sink this provider advises.
            Guid IID_Event = new Guid("{C79C53A6-ECE2-4313-AA3B-BCBECE3A6483}");
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Creates one advised sink per call and records its cookie. The first call after
        /// construction, or after the last removal, connects through Init.
        /// </summary>
        public void add_Done(_IFPGetTemplateXEvents_DoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPGetTemplateXEvents_SinkHelper pSinkHelper = new _IFPGetTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DoneDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose Done delegate equals the handler, then unadvises it;
        /// the connection point is released when this was the only sink left.
        /// </summary>
        public void remove_Done(_IFPGetTemplateXEvents_DoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPGetTemplateXEvents_SinkHelper pSink = (_IFPGetTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_DoneDelegate != null && pSink.m_DoneDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            // nCount is the size before RemoveAt, so 1 here means the list is now
                            // empty.
                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a DevDisconnected subscription with its own sink and cookie, under the provider
        /// lock.
        /// </summary>
        public void add_DevDisconnected(_IFPGetTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPGetTemplateXEvents_SinkHelper pSinkHelper = new _IFPGetTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DevDisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unknown handlers and an already-empty provider leave everything unchanged.
        /// </summary>
        public void remove_DevDisconnected(_IFPGetTemplateXEvents_DevDisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPGetTemplateXEvents_SinkHelper pSink = (_IFPGetTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_DevDisconnectedDelegate != null && pSink.m_DevDisconnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a DevConnected subscription with its own sink and cookie.
        /// </summary>
        public void add_DevConnected(_IFPGetTemplateXEvents_DevConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPGetTemplateXEvents_SinkHelper pSinkHelper = new _IFPGetTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_DevConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The break after removal keeps the loop from reading past the shortened list.
        /// </summary>
        public void remove_DevConnected(_IFPGetTemplateXEvents_DevConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPGetTemplateXEvents_SinkHelper pSink = (_IFPGetTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_DevConnectedDelegate != null && pSink.m_DevConnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an Error subscription, calling Init first when no connection point is held.
        /// </summary>
        public void add_Error(_IFPGetTemplateXEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IFPGetTemplateXEvents_SinkHelper pSinkHelper = new _IFPGetTemplateXEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The last removal of any event kind releases the connection point and resets the list to
        /// null.
        /// </summary>
        public void remove_Error(_IFPGetTemplateXEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPGetTemplateXEvents_SinkHelper pSink = (_IFPGetTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (pSink.m_ErrorDelegate != null && pSink.m_ErrorDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);

                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Routes consumer subscriptions on the GetTemplateX event interface to the locked add_ and
        /// remove_ methods.
        /// </summary>
        event _IFPGetTemplateXEvents_DoneEventHandler _IFPGetTemplateXEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
        event _IFPGetTemplateXEvents_DevDisconnectedEventHandler _IFPGetTemplateXEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
        event _IFPGetTemplateXEvents_DevConnectedEventHandler _IFPGetTemplateXEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
        event _IFPGetTemplateXEvents_ErrorEventHandler _IFPGetTemplateXEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }

        /// <summary>
        /// Only stores the container; the cast throws if it lacks IConnectionPointContainer.
        /// </summary>
        public _IFPGetTemplateXEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises the remaining cookies and releases the connection point if connected;
        /// exceptions are swallowed.
        /// </summary>
        ~_IFPGetTemplateXEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IFPGetTemplateXEvents_SinkHelper pSink = (_IFPGetTemplateXEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                    }

                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the finalizer body through reflection now, then suppresses the later finalizer run.
        /// </summary>
        public void Dispose()
        {
            typeof(_IFPGetTemplateXEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the VerifyTemplate event interface, which has six callbacks; each forwards to its
    /// delegate field when that field is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFPVerifyTemplateEvents_SinkHelper : _IFPVerifyTemplateEvents
    {
        public _IFPVerifyTemplateEvents_DoneEventHandler m_DoneDelegate;

        public _IFPVerifyTemplateEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;

        public _IFPVerifyTemplateEvents_DevConnectedEventHandler m_DevConnectedDelegate;

        public _IFPVerifyTemplateEvents_ErrorEventHandler m_ErrorDelegate;

        /// <summary>
        /// Invoked by SampleReady with the sample object from the source.
        /// </summary>
        public _IFPVerifyTemplateEvents_SampleReadyEventHandler m_SampleReadyDelegate;

        /// <summary>
        /// Invoked by SampleQuality with the quality value.
        /// </summary>
        public _IFPVerifyTemplateEvents_SampleQualityEventHandler m_SampleQualityDelegate;

        /// <summary>
        /// Holds the Advise cookie needed to unadvise this sink; it is 0 until set.
        /// </summary>
        public int m_dwCookie;

        internal _IFPVerifyTemplateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DoneDelegate = null;
            this.m_DevDisconnectedDelegate = null;
            this.m_DevConnectedDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_SampleReadyDelegate = null;
            this.m_SampleQualityDelegate = null;
        }

        /// <summary>
        /// pInfo is passed by reference through the delegate, so an array the handler assigns to
        /// pInfo replaces the caller's array in the call from the source.
        /// </summary>
        public void Done(bool bMatch, ref object[] pInfo, AISecureModeMask fSecureModeMask)
        {
            if (m_DoneDelegate != null)
            {
                m_DoneDelegate(bMatch, ref pInfo, fSecureModeMask);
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

        public void Error(AIErrors nError)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(nError);
            }
        }

        /// <summary>
        /// The sample object is passed through unchanged; with no handler set, the callback is
        /// dropped.
        /// </summary>
        public void SampleReady(object Sample)
        {
            if (m_SampleReadyDelegate != null)
            {
                m_SampleReadyDelegate(Sample);
            }
        }

        /// <summary>
        /// Forwards the quality value to the SampleQuality handler only when one is set.
        /// </summary>
        public void SampleQuality(AISampleQuality pQuality)
        {
            if (m_SampleQualityDelegate != null)
            {
                m_SampleQualityDelegate(pQuality);
            }
        }
    }
}
