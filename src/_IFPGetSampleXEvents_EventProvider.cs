/*
 * Lets .NET code subscribe to the four callbacks (Done, DevDisconnected, DevConnected, Error) of a
 * COM object that exposes connection points. Each add finds the connection point on first use,
 * wraps the handler in a new sink helper, registers that sink with Advise, and keeps it in a list
 * together with its cookie. Each remove walks the list, unadvises the first sink holding an equal
 * delegate, and releases the connection point once the last sink is gone. The finalizer, which
 * Dispose also runs, unadvises every sink still listed and releases the connection point. All of
 * these steps run under a lock on the provider instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
    internal sealed partial class _IFPGetSampleXEvents_EventProvider : _IFPGetSampleXEvents_Event, IDisposable
    {
        /// <summary>
        /// Container passed to the constructor. It is never reset, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per add call, in subscription order, shared by all four events. It is
        /// null until the first add and becomes null again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init. A null value marks "not initialised" and makes add call
        /// Init; it is set back to null when the last sink is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts a fresh, empty sink
        /// list. Callers hold the lock and call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid IID_Event;
            // Event interface ID, built by passing a fixed 16-byte array to the Guid constructor.
            IID_Event = new Guid(new byte[] { 0x7d, 0xa9, 0xc8, 0x6c, 0xa0, 0x34, 0x22, 0x4a, 0x82, 0xb5, 0x3f, 0x75, 0x94, 0x73, 0x12, 0xc2 });
            // The interop signature turns a failing HRESULT into an exception. In that case
            // m_ConnectionPoint stays null and no list is created, so the next add tries the
            // lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pCP);
            m_ConnectionPoint = pCP;
            // Created only after a successful lookup, so the list and the connection point come
            // into being together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add registers its own sink. Adding the same handler twice therefore gives two
        /// Advise registrations, and the handler runs twice per callback until it is removed twice.
        /// </summary>
        public event _IFPGetSampleXEvents_DoneEventHandler Done
        {
            add
            {
                // Locks on the provider itself, so every add, remove and the finalizer run one at
                // a time. The list, the cookies and the connection point therefore change
                // together.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The first add, and the first add after the last remove released everything,
                    // both call Init.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IFPGetSampleXEvents_SinkHelper eventSink = new _IFPGetSampleXEvents_SinkHelper();
                    int cookie = 0;
                    // The sink is advised before its delegate is stored. A callback that arrives
                    // in between finds the field null, and the sink's null check skips it. If
                    // Advise throws, the sink never reaches the list, and finally still releases
                    // the lock.
                    m_ConnectionPoint.Advise(eventSink, out cookie);
                    // remove and the finalizer pass this cookie to Unadvise, so it must be kept on
                    // the sink it belongs to.
                    eventSink.m_dwCookie = cookie;
                    eventSink.m_DoneDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    // Runs on both success and exception, so a failing Init or Advise cannot leave
                    // the monitor held.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes at most one subscription: the first listed sink whose Done delegate equals
            // value. Removing a handler that was never added, or removing after everything was
            // released, does nothing.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Count is read before any removal. The break right after RemoveAt means
                        // the shortened list is never indexed with the old count.
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < cnt)
                        {
                            do
                            {
                                _IFPGetSampleXEvents_SinkHelper eventSink = (_IFPGetSampleXEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Sinks made for the other events have a null Done field and are
                                // skipped, which lets one list serve all four events. Matching
                                // uses delegate equality, so an equal handler created elsewhere
                                // also matches.
                                if (eventSink.m_DoneDelegate != null && eventSink.m_DoneDelegate.Equals(value))
                                {
                                    // The sink is taken out of the list before Unadvise, so it is
                                    // gone from the list even if Unadvise throws.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // cnt is the count before removal, so this branch runs only
                                    // when the removed sink was the last one. Example: the list
                                    // holds [Done sink, Error sink]. Removing the Error handler
                                    // sees cnt 2 and keeps the connection point. Removing the Done
                                    // handler next sees cnt 1, releases the connection point and
                                    // nulls both fields, so a later add runs Init again.
                                    if (cnt <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Stops after the first match, so duplicate subscriptions stay
                                    // active until each is removed.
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
        /// Same add/remove pattern as Done, with the handler stored in the sink's DevDisconnected
        /// field.
        /// </summary>
        public event _IFPGetSampleXEvents_DevDisconnectedEventHandler DevDisconnected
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
                    _IFPGetSampleXEvents_SinkHelper eventSink = new _IFPGetSampleXEvents_SinkHelper();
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
                                _IFPGetSampleXEvents_SinkHelper eventSink = (_IFPGetSampleXEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Only this event's field is compared, so sinks that carry a
                                // handler for another event are never removed here.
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
        /// Same pattern as Done, keyed on the sink's DevConnected field.
        /// </summary>
        public event _IFPGetSampleXEvents_DevConnectedEventHandler DevConnected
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
                    _IFPGetSampleXEvents_SinkHelper eventSink = new _IFPGetSampleXEvents_SinkHelper();
                    int cookie = 0;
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
                                _IFPGetSampleXEvents_SinkHelper eventSink = (_IFPGetSampleXEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        /// Same pattern as Done, keyed on the sink's Error field. The handler receives the error
        /// code that the sink is called with.
        /// </summary>
        public event _IFPGetSampleXEvents_ErrorEventHandler Error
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
                    _IFPGetSampleXEvents_SinkHelper eventSink = new _IFPGetSampleXEvents_SinkHelper();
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
                                _IFPGetSampleXEvents_SinkHelper eventSink = (_IFPGetSampleXEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        /// The object must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException here. No connection point is looked up until the first add.
        /// </summary>
        public _IFPGetSampleXEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point. If m_ConnectionPoint is
        /// null because nothing was added or everything was removed, there is nothing to do.
        /// </summary>
        ~_IFPGetSampleXEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            // Any exception from Unadvise or the release is swallowed by the empty catch below, so
            // finalization does not throw; finally still releases the lock.
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null here because Init sets it together with
                    // m_ConnectionPoint and remove clears both together.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _IFPGetSampleXEvents_SinkHelper eventSink = (_IFPGetSampleXEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Unlike remove, this loop does not take sinks off the list. It only
                            // unadvises each cookie in order.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            index++;
                        } while (index < cnt);
                    }
                    // Drops the wrapper reference obtained in Init. This also happens when the
                    // list is empty, because Init ran regardless of how many sinks remain.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Runs the finalizer's cleanup immediately, then stops the GC from running it again.
        /// </summary>
        public void Dispose()
        {
            // Object.Finalize is protected, so it is reached through reflection. Invoking it on
            // this instance dispatches virtually to the destructor above.
            typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            // Without this call, the GC would later run the finalizer a second time and repeat the
            // Unadvise and release calls.
            GC.SuppressFinalize(this);
        }
    }
}
