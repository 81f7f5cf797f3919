/*
 * Turns COM connection-point events into .NET delegate calls for two event interfaces, and adds a
 * sink class for a third. Each event provider wraps an IConnectionPointContainer and looks up its
 * connection point the first time a handler is added. For each added handler it creates its own
 * sink helper, advises it, and keeps it in a list together with the cookie Advise returned. The
 * event source calls into every advised sink, and each sink forwards only the event whose delegate
 * slot it holds. Removing the last handler unadvises the sink and releases the connection point,
 * so a later add starts over from Init. The finalizer, which Dispose also runs, unadvises whatever
 * sinks remain.
 */
using System;
using System.Runtime.InteropServices;
namespace Interop.FenviMex
{
	/// <summary>
	/// The object handed to Advise for the sample events. ClassInterface None means COM sees only
	/// the implemented event interface, not a generated class interface, and FHidden hides the type
	/// in type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IFPGetSampleEvents_SinkHelper : _IFPGetSampleEvents
	{
		/// <summary>
		/// One delegate slot per event. The provider fills exactly one slot for each sink it
		/// creates, so calls for the other events find null here and are ignored.
		/// </summary>
		public _IFPGetSampleEvents_DoneEventHandler m_DoneDelegate;
		public _IFPGetSampleEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;
		public _IFPGetSampleEvents_DevConnectedEventHandler m_DevConnectedDelegate;
		public _IFPGetSampleEvents_ErrorEventHandler m_ErrorDelegate;
		/// <summary>
		/// Cookie from Advise that identifies this sink to the connection point. The provider hands
		/// it back to Unadvise, so it must not change while the sink is advised.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Called by the event source. Passes pSample unchanged to the Done handler, or does
		/// nothing if this sink was created for a different event.
		/// </summary>
		public void Done(object pSample)
		{
			if (m_DoneDelegate != null)
			{
				m_DoneDelegate(pSample);
			}
		}
		/// <summary>
		/// Has no arguments. It only runs the handler when this sink was advised for
		/// DevDisconnected.
		/// </summary>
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
		/// The error code is passed straight through. No mapping or check is applied here.
		/// </summary>
		public void Error([In] AIErrors errcode)
		{
			if (m_ErrorDelegate != null)
			{
				m_ErrorDelegate(errcode);
			}
		}
		/// <summary>
		/// Internal, so only this assembly creates sinks. A new sink has no handler and cookie 0
		/// until the provider sets both after Advise.
		/// </summary>
		internal _IFPGetSampleEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DoneDelegate = null;
			m_DevDisconnectedDelegate = null;
			m_DevConnectedDelegate = null;
			m_ErrorDelegate = null;
		}
	}
	/// <summary>
	/// Implements the sample event interface by advising one sink per handler on the container's
	/// connection point. Add, remove and finalization all lock on this instance, so they never
	/// interleave on the same provider.
	/// </summary>
	internal sealed class _IFPGetSampleEvents_EventProvider : _IFPGetSampleEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor. Init reads it to find the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sinks currently advised, in the order they were added. It is null before the first add
		/// and after the last remove, and at all other times it is non-null together with
		/// m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected. Every add checks it and calls Init when it is null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Finds the connection point and starts an empty sink list. If FindConnectionPoint throws,
		/// neither field is assigned, so the next add tries again.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint CP = null;
			// The IID given to FindConnectionPoint picks which of the container's connection
			// points this provider uses.
			System.Guid IID_Event = new System.Guid(0xd8b14cb0, 0x3795, 0x41ad, 0xb9, 0xfc, 0xe0, 0x78, 0x31, 0x63, 0xf3, 0xf4);
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out CP);
			m_ConnectionPoint = CP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a new sink, even for a delegate that is already registered. Adding the
		/// same handler twice therefore makes it run twice per event.
		/// </summary>
		public void add_Done(_IFPGetSampleEvents_DoneEventHandler h)
		{
			// Holding the lock makes the Init check and the list update atomic with respect to
			// other add and remove calls.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// Every handler gets its own sink so it can later be unadvised alone by its
				// cookie.
				_IFPGetSampleEvents_SinkHelper eventSink = new _IFPGetSampleEvents_SinkHelper();
				int cookie = 0;
				// If Advise throws, the sink is never stored and the finally block still releases
				// the lock.
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				// The delegate is set after Advise. An event arriving in between reaches a null
				// slot and is dropped.
				eventSink.m_DoneDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unadvises the first sink whose Done delegate equals h, using delegate equality, which
		/// compares target and method. Nothing happens if no sink matches or nothing was ever
		/// added.
		/// </summary>
		public void remove_Done(_IFPGetSampleEvents_DoneEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// cnt is the count before removal. The loop breaks right after RemoveAt, so
					// the stale bound is never used to index further.
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPGetSampleEvents_SinkHelper eventSink = (_IFPGetSampleEvents_SinkHelper)m_aEventSinkHelpers[index];
						// The null check skips sinks that were created for other events of this
						// provider.
						if ((eventSink.m_DoneDelegate != null) && eventSink.m_DoneDelegate.Equals(h))
						{
							// The sink leaves the list before Unadvise. If Unadvise throws, the
							// sink is already gone from the list.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
							// cnt of 1 means the list is now empty. Example: one handler added,
							// then removed, gives cnt 1, so the connection point is released and
							// both fields go back to null.
							if (cnt <= 1)
							{
								// Releases the runtime wrapper's reference to the connection
								// point. Any later add goes through Init again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
		/// Same pattern as add_Done, but it fills the DevDisconnected slot of a fresh sink.
		/// </summary>
		public void add_DevDisconnected(_IFPGetSampleEvents_DevDisconnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPGetSampleEvents_SinkHelper eventSink = new _IFPGetSampleEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_DevDisconnectedDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches only on the DevDisconnected slot. Handlers with the same delegate value for
		/// other events stay in place.
		/// </summary>
		public void remove_DevDisconnected(_IFPGetSampleEvents_DevDisconnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPGetSampleEvents_SinkHelper eventSink = (_IFPGetSampleEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_DevDisconnectedDelegate != null) && eventSink.m_DevDisconnectedDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one DevConnected handler through its own advised sink.
		/// </summary>
		public void add_DevConnected(_IFPGetSampleEvents_DevConnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPGetSampleEvents_SinkHelper eventSink = new _IFPGetSampleEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_DevConnectedDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first matching DevConnected sink. When it was the only sink left, this also
		/// releases the connection point.
		/// </summary>
		public void remove_DevConnected(_IFPGetSampleEvents_DevConnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPGetSampleEvents_SinkHelper eventSink = (_IFPGetSampleEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_DevConnectedDelegate != null) && eventSink.m_DevConnectedDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one Error handler through its own advised sink.
		/// </summary>
		public void add_Error(_IFPGetSampleEvents_ErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPGetSampleEvents_SinkHelper eventSink = new _IFPGetSampleEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_ErrorDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Error handlers are matched on the Error slot alone. When this removes the last sink of
		/// any kind, the provider disconnects.
		/// </summary>
		public void remove_Error(_IFPGetSampleEvents_ErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPGetSampleEvents_SinkHelper eventSink = (_IFPGetSampleEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_ErrorDelegate != null) && eventSink.m_ErrorDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The explicit interface events send subscribe and unsubscribe to the public add and
		/// remove methods, so both paths share the same lock and list.
		/// </summary>
		event _IFPGetSampleEvents_DoneEventHandler _IFPGetSampleEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
		event _IFPGetSampleEvents_DevDisconnectedEventHandler _IFPGetSampleEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
		event _IFPGetSampleEvents_DevConnectedEventHandler _IFPGetSampleEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
		event _IFPGetSampleEvents_ErrorEventHandler _IFPGetSampleEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }
		/// <summary>
		/// The cast fails with InvalidCastException if the object does not implement
		/// IConnectionPointContainer. No connection point is looked up until the first add.
		/// </summary>
		public _IFPGetSampleEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises every remaining sink by cookie and then releases the connection point. Every
		/// exception is swallowed, so cleanup errors never escape the finalizer or Dispose.
		/// </summary>
		~_IFPGetSampleEvents_EventProvider()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null connection point means there was never an add, or the last handler was
				// already removed, so there is nothing to unadvise.
				if (m_ConnectionPoint != null)
				{
					// When the connection point is non-null the list is non-null too, because Init
					// sets both and remove clears both together.
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPGetSampleEvents_SinkHelper eventSink = (_IFPGetSampleEvents_SinkHelper)m_aEventSinkHelpers[index];
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
					}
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
		/// Runs the finalizer body right away through reflection and then stops the GC from running
		/// it again.
		/// </summary>
		public void Dispose()
		{
			// MethodInfo.Invoke on the virtual Finalize method dispatches to this class's
			// finalizer, so all advised sinks are unadvised here.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for the template registration events. It works like the sample sink, with two extra
	/// slots for the sample-ready and sample-quality events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IFPRegisterTemplateEvents_SinkHelper : _IFPRegisterTemplateEvents
	{
		public _IFPRegisterTemplateEvents_DoneEventHandler m_DoneDelegate;
		public _IFPRegisterTemplateEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;
		public _IFPRegisterTemplateEvents_DevConnectedEventHandler m_DevConnectedDelegate;
		public _IFPRegisterTemplateEvents_ErrorEventHandler m_ErrorDelegate;
		/// <summary>
		/// Like the other slots, each sink holds at most one of these two, as set by the provider.
		/// </summary>
		public _IFPRegisterTemplateEvents_SampleReadyEventHandler m_SampleReadyDelegate;
		public _IFPRegisterTemplateEvents_SampleQualityEventHandler m_SampleQualityDelegate;
		/// <summary>
		/// Passed back to Unadvise by the provider when this sink's handler is removed or the
		/// provider is finalized.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Forwards the pTemplate object unchanged to the Done handler.
		/// </summary>
		public void Done(object pTemplate)
		{
			if (m_DoneDelegate != null)
			{
				m_DoneDelegate(pTemplate);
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
		public void Error([In] AIErrors errcode)
		{
			if (m_ErrorDelegate != null)
			{
				m_ErrorDelegate(errcode);
			}
		}
		/// <summary>
		/// Forwards pSample to the SampleReady handler, if this sink holds one.
		/// </summary>
		public void SampleReady(object pSample)
		{
			if (m_SampleReadyDelegate != null)
			{
				m_SampleReadyDelegate(pSample);
			}
		}
		/// <summary>
		/// Passes the quality value through as-is. Nothing is filtered here.
		/// </summary>
		public void SampleQuality([In] AISampleQuality Quality)
		{
			if (m_SampleQualityDelegate != null)
			{
				m_SampleQualityDelegate(Quality);
			}
		}
		/// <summary>
		/// Starts with all six slots null and cookie 0.
		/// </summary>
		internal _IFPRegisterTemplateEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DoneDelegate = null;
			m_DevDisconnectedDelegate = null;
			m_DevConnectedDelegate = null;
			m_ErrorDelegate = null;
			m_SampleReadyDelegate = null;
			m_SampleQualityDelegate = null;
		}
	}
	/// <summary>
	/// Same lazy connect, per-handler advise, and disconnect-on-last-remove scheme as the sample
	/// provider, covering six events.
	/// </summary>
	internal sealed class _IFPRegisterTemplateEvents_EventProvider : _IFPRegisterTemplateEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Uses this provider's own IID, so it attaches to a different connection point than the
		/// sample provider.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint CP = null;
			// Selects the registration events connection point in FindConnectionPoint.
			System.Guid IID_Event = new System.Guid(0xbf015fb2, 0x0034, 0x4e8b, 0x9c, 0xfb, 0xfe, 0x8c, 0xe0, 0x36, 0x2a, 0xab);
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out CP);
			m_ConnectionPoint = CP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Advises a new sink holding only the Done handler and records its cookie.
		/// </summary>
		public void add_Done(_IFPRegisterTemplateEvents_DoneEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_DoneDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first sink whose Done delegate equals h. cnt is read before removal, so a
		/// value of 1 means this provider is now empty.
		/// </summary>
		public void remove_Done(_IFPRegisterTemplateEvents_DoneEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_DoneDelegate != null) && eventSink.m_DoneDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one DevDisconnected handler through its own advised sink.
		/// </summary>
		public void add_DevDisconnected(_IFPRegisterTemplateEvents_DevDisconnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_DevDisconnectedDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches only on the DevDisconnected slot and removes just one sink.
		/// </summary>
		public void remove_DevDisconnected(_IFPRegisterTemplateEvents_DevDisconnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_DevDisconnectedDelegate != null) && eventSink.m_DevDisconnectedDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one DevConnected handler through its own advised sink.
		/// </summary>
		public void add_DevConnected(_IFPRegisterTemplateEvents_DevConnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_DevConnectedDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first DevConnected sink that matches. When the list becomes empty, the
		/// connection point is released.
		/// </summary>
		public void remove_DevConnected(_IFPRegisterTemplateEvents_DevConnectedEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_DevConnectedDelegate != null) && eventSink.m_DevConnectedDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one Error handler through its own advised sink.
		/// </summary>
		public void add_Error(_IFPRegisterTemplateEvents_ErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_ErrorDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first matching Error sink, with the same release rule on the last one.
		/// </summary>
		public void remove_Error(_IFPRegisterTemplateEvents_ErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_ErrorDelegate != null) && eventSink.m_ErrorDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one SampleReady handler. Each registration adds a separate Advise, so the
		/// source calls one more sink per event.
		/// </summary>
		public void add_SampleReady(_IFPRegisterTemplateEvents_SampleReadyEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_SampleReadyDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first sink whose SampleReady delegate equals h. Sinks for any other event
		/// leave this one untouched.
		/// </summary>
		public void remove_SampleReady(_IFPRegisterTemplateEvents_SampleReadyEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_SampleReadyDelegate != null) && eventSink.m_SampleReadyDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Registers one SampleQuality handler through its own advised sink.
		/// </summary>
		public void add_SampleQuality(_IFPRegisterTemplateEvents_SampleQualityEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IFPRegisterTemplateEvents_SinkHelper eventSink = new _IFPRegisterTemplateEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSink, out cookie);
				eventSink.m_dwCookie = cookie;
				eventSink.m_SampleQualityDelegate = h;
				m_aEventSinkHelpers.Add(eventSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removing the final SampleQuality sink disconnects the provider only if no other sinks
		/// remain, because cnt counts sinks for every event.
		/// </summary>
		public void remove_SampleQuality(_IFPRegisterTemplateEvents_SampleQualityEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((eventSink.m_SampleQualityDelegate != null) && eventSink.m_SampleQualityDelegate.Equals(h))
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
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Interface event accessors that delegate to the public add and remove methods above.
		/// </summary>
		event _IFPRegisterTemplateEvents_DoneEventHandler _IFPRegisterTemplateEvents_Event.Done { add { add_Done(value); } remove { remove_Done(value); } }
		event _IFPRegisterTemplateEvents_DevDisconnectedEventHandler _IFPRegisterTemplateEvents_Event.DevDisconnected { add { add_DevDisconnected(value); } remove { remove_DevDisconnected(value); } }
		event _IFPRegisterTemplateEvents_DevConnectedEventHandler _IFPRegisterTemplateEvents_Event.DevConnected { add { add_DevConnected(value); } remove { remove_DevConnected(value); } }
		event _IFPRegisterTemplateEvents_ErrorEventHandler _IFPRegisterTemplateEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }
		event _IFPRegisterTemplateEvents_SampleReadyEventHandler _IFPRegisterTemplateEvents_Event.SampleReady { add { add_SampleReady(value); } remove { remove_SampleReady(value); } }
		event _IFPRegisterTemplateEvents_SampleQualityEventHandler _IFPRegisterTemplateEvents_Event.SampleQuality { add { add_SampleQuality(value); } remove { remove_SampleQuality(value); } }
		/// <summary>
		/// Keeps the container. The connection point is found only when the first handler is added.
		/// </summary>
		public _IFPRegisterTemplateEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Cleanup mirrors the sample provider. Remaining sinks are unadvised in list order, then
		/// the connection point is released and errors are ignored.
		/// </summary>
		~_IFPRegisterTemplateEvents_EventProvider()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						_IFPRegisterTemplateEvents_SinkHelper eventSink = (_IFPRegisterTemplateEvents_SinkHelper)m_aEventSinkHelpers[index];
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
					}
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
		/// Runs the finalizer body through reflection, then suppresses finalization so the GC does
		/// not run it a second time.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for the template retrieval events. It has the same six forwarding slots as the
	/// registration sink.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IFPGetTemplateEvents_SinkHelper : _IFPGetTemplateEvents
	{
		/// <summary>
		/// Each slot is invoked only when non-null, so a sink answers just the event it was set up
		/// for.
		/// </summary>
		public _IFPGetTemplateEvents_DoneEventHandler m_DoneDelegate;
		public _IFPGetTemplateEvents_DevDisconnectedEventHandler m_DevDisconnectedDelegate;
		public _IFPGetTemplateEvents_DevConnectedEventHandler m_DevConnectedDelegate;
		public _IFPGetTemplateEvents_ErrorEventHandler m_ErrorDelegate;
		public _IFPGetTemplateEvents_SampleReadyEventHandler m_SampleReadyDelegate;
		public _IFPGetTemplateEvents_SampleQualityEventHandler m_SampleQualityDelegate;
		/// <summary>
		/// Cookie from Advise. It is 0 until a caller sets it after advising the sink.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Passes pTemplate unchanged to the Done handler.
		/// </summary>
		public void Done(object pTemplate)
		{
			if (m_DoneDelegate != null)
			{
				m_DoneDelegate(pTemplate);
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
		public void Error([In] AIErrors errcode)
		{
			if (m_ErrorDelegate != null)
			{
				m_ErrorDelegate(errcode);
			}
		}
		/// <summary>
		/// Forwards pSample to the SampleReady handler, if this sink holds one.
		/// </summary>
		public void SampleReady(object pSample)
		{
			if (m_SampleReadyDelegate != null)
			{
				m_SampleReadyDelegate(pSample);
			}
		}
		/// <summary>
		/// Passes the quality value unchanged to the SampleQuality handler.
		/// </summary>
		public void SampleQuality([In] AISampleQuality Quality)
		{
			if (m_SampleQualityDelegate != null)
			{
				m_SampleQualityDelegate(Quality);
			}
		}
		/// <summary>
		/// Internal constructor. It clears every slot and the cookie, ready for the caller to fill
		/// one slot after Advise.
		/// </summary>
		internal _IFPGetTemplateEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DoneDelegate = null;
			m_DevDisconnectedDelegate = null;
			m_DevConnectedDelegate = null;
			m_ErrorDelegate = null;
			m_SampleReadyDelegate = null;
			m_SampleQualityDelegate = null;
		}
	}
}
