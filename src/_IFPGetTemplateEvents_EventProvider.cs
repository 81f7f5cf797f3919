/*
 * Lets .NET code subscribe to the six callbacks (Done, DevDisconnected, DevConnected, Error,
 * SampleReady, SampleQuality) of a COM object that exposes connection points. Each add finds the
 * connection point on first use, wraps the handler in its own sink helper, registers that sink
 * with Advise, and records it in a list with its cookie. Each remove finds the first sink whose
 * field for that event equals the handler, unadvises it, and releases the connection point when it
 * was the last sink. The finalizer, also run by Dispose, unadvises all remaining sinks. A lock on
 * the provider instance covers every one of these steps.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    internal sealed partial class _IFPGetTemplateEvents_EventProvider : _IFPGetTemplateEvents_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor and kept for the provider's lifetime, so the connection point
        /// can be looked up again after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks from all six events share this list, one entry per add call. It is null before the
        /// first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and cleared when the last sink is removed. The add accessors test it for
        /// null to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface and replaces the sink list with an
        /// empty one. It is called only under the lock and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid IID_Event;
            // Event interface ID, made by passing a fixed 16-byte array to the Guid constructor.
            IID_Event = new Guid(new byte[] { 0x53, 0xc6, 0x63, 0xb1, 0x17, 0x14, 0xa1, 0x45, 0xb9, 0x93, 0xc5, 0xf6, 0x69, 0x11, 0x25, 0x85 });
            // A failed lookup surfaces as an exception through this interop signature. That leaves
            // m_ConnectionPoint null, so a later add repeats the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            // Created after the lookup succeeds, which keeps the list and the connection point
            // either both set or both null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every add makes a separate sink and a separate Advise registration. Two adds of one
        /// handler therefore mean two calls per callback.
        /// </summary>
        public event _IFPGetTemplateEvents_DoneEventHandler Done
        {
            add
            {
                // Takes the provider's own monitor, so concurrent subscriptions cannot interleave
                // their Init, Advise and list updates.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Runs Init on the first subscription, and again on the first subscription
                    // after a full release.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    // The sink is registered before its Done field is set. Until then, the sink's
                    // null check ignores any callback that arrives. If Advise throws, the list is
                    // left unchanged.
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    // Kept on the sink so a later Unadvise can name exactly this registration.
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_DoneDelegate = value;
                    // Appended at the end, so remove, which scans from index 0, finds earlier
                    // duplicates first.
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    // Releases the monitor whether Init, Advise or the list update succeeded or
                    // threw.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Looks for the first sink whose Done field equals value. A null list, an empty list
            // or no match leaves everything unchanged.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Snapshot taken before any removal. The loop ends right after a RemoveAt,
                        // so the stale count is never used on the shorter list.
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Sinks created by other events' add accessors have a null Done
                                // field and fail this test.
                                if (eventSink.m_DoneDelegate != null && eventSink.m_DoneDelegate.Equals(value))
                                {
                                    // Dropped from the list first, then unadvised with the cookie
                                    // recorded at add time.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // cnt is the pre-removal count, so a value of 1 means the list
                                    // is now empty. Example: with three sinks listed, removing two
                                    // leaves the connection point in place. Removing the third
                                    // sees cnt 1, releases the connection point and nulls both
                                    // fields.
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Only one subscription is removed per call, even if several
                                    // sinks hold an equal delegate.
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Done, with the handler kept in the sink's DevDisconnected field.
        /// </summary>
        public event _IFPGetTemplateEvents_DevDisconnectedEventHandler DevDisconnected
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_DevDisconnectedDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Compares only DevDisconnected fields, so removing this handler cannot detach a sink
            // added for another event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (eventSink.m_DevDisconnectedDelegate != null && eventSink.m_DevDisconnectedDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Done, with the handler kept in the sink's DevConnected field.
        /// </summary>
        public event _IFPGetTemplateEvents_DevConnectedEventHandler DevConnected
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    // As in the other add accessors, the cookie from Advise is stored before the
                    // sink joins the list.
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_DevConnectedDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (eventSink.m_DevConnectedDelegate != null && eventSink.m_DevConnectedDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Done, with the handler kept in the sink's Error field.
        /// </summary>
        public event _IFPGetTemplateEvents_ErrorEventHandler Error
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_ErrorDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Matches on the Error field alone. A sink that carries a
                                // different event's handler is passed over even if that delegate
                                // equals value.
                                if (eventSink.m_ErrorDelegate != null && eventSink.m_ErrorDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Done, with the handler stored in the sink's SampleReady field.
        /// </summary>
        public event _IFPGetTemplateEvents_SampleReadyEventHandler SampleReady
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    // A new registration for each SampleReady handler, independent of any sinks
                    // already advised for other events.
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_SampleReadyDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes the first sink whose SampleReady field equals value, and releases the
            // connection point when that sink was the last one listed.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (eventSink.m_SampleReadyDelegate != null && eventSink.m_SampleReadyDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // The same last-sink test as the other remove accessors. When
                                    // the list drops to empty, the next add runs Init again.
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Done, with the handler stored in the sink's SampleQuality field.
        /// </summary>
        public event _IFPGetTemplateEvents_SampleQualityEventHandler SampleQuality
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetTemplateEvents_SinkHelper eventSink = new _IFPGetTemplateEvents_SinkHelper();
                    int cookie = 0;
                    // If this Advise fails, the exception leaves through finally without adding
                    // the sink, and any sinks already listed stay registered.
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_SampleQualityDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Only sinks created by the SampleQuality add accessor have this
                                // field set, so only they can match.
                                if (eventSink.m_SampleQualityDelegate != null && eventSink.m_SampleQualityDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // When cnt is 1, this removal emptied the list, so the
                                    // connection point is released and both fields are reset to
                                    // null.
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < cnt);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast to IConnectionPointContainer throws InvalidCastException here if the object
        /// lacks that interface. The lookup itself waits until the first add.
        /// </summary>
        public _IFPGetTemplateEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises each remaining sink and releases the connection point. It does nothing when
        /// m_ConnectionPoint is null because nothing was added or every sink was removed.
        /// </summary>
        ~_IFPGetTemplateEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            // The empty catch below swallows any exception from Unadvise or the release, and the
            // lock is still released in finally.
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Not null here, because Init and remove set and clear the list together with
                    // m_ConnectionPoint.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _IFPGetTemplateEvents_SinkHelper eventSink = (_IFPGetTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Every listed cookie is unadvised in list order. The list itself is
                            // left as it is.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            index++;
                        } while (index < cnt);
                    }
                    // Drops the wrapper reference taken in Init, whether or not any sinks were
                    // still listed.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exits the monitor entered at the top of the finalizer.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the finalizer's cleanup at once, then keeps the GC from running it a second time.
        /// </summary>
        public void Dispose()
        {
            // Finalize is protected on Object, so it is called through reflection. The virtual
            // call reaches the destructor above.
            typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            // Prevents a second round of Unadvise and release calls during garbage collection.
            GC.SuppressFinalize(this);
        }
    }
}
