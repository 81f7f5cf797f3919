/*
 * Declares the COM interop view of outgoing dispatch interfaces that a verification component
 * calls back on, along with matching delegate types and hidden _Event interfaces. A caller adds a
 * handler to an event on an _Event interface. The provider named in its ComEventInterface
 * attribute then attaches a sink to the COM object, and when the object invokes a DispId on the
 * source interface, the matching delegate runs. The X source interface carries the first four
 * callbacks of the fuller one, under the same DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
	/// <summary>
	/// The template argument arrives as an IDispatch pointer and is handed to the handler as a
	/// plain runtime-callable object.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IFPRegisterTemplateXEvents_DoneEventHandler([In][MarshalAs(UnmanagedType.IDispatch)] object pTemplate);

	[ComVisible(false)]
	public delegate void _IFPRegisterTemplateXEvents_ErrorEventHandler([In] AIErrors errcode);

	/// <summary>
	/// The COM object reaches these members through IDispatch by DispId, not by vtable slot, so
	/// each DispId must match the component's type library or callbacks land on the wrong method.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("AD720E9F-0D15-4E92-BBFE-9F546E5948B4")]
	public interface _IFPVerifyTemplateEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Done([In] bool VerifyOk, [In] ref object[] pInfo, [In] AISecureModeMask Val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void DevDisconnected();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void DevConnected();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Error([In] AIErrors errcode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SampleReady([In][MarshalAs(UnmanagedType.IDispatch)] object pSample);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void SampleQuality([In] AISampleQuality Quality);
	}

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_DevConnectedEventHandler();

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_DevDisconnectedEventHandler();

	/// <summary>
	/// This signature, including the ref on pInfo, must match _IFPVerifyTemplateEvents.Done,
	/// because the provider's sink passes the callback arguments through to this delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_DoneEventHandler([In] bool VerifyOk, [In] ref object[] pInfo, [In] AISecureModeMask Val);

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_ErrorEventHandler([In] AIErrors errcode);

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_SampleQualityEventHandler([In] AISampleQuality Quality);

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateEvents_SampleReadyEventHandler([In][MarshalAs(UnmanagedType.IDispatch)] object pSample);

	/// <summary>
	/// Adding a handler here goes through _IFPVerifyTemplateEvents_EventProvider, which connects a
	/// sink for _IFPVerifyTemplateEvents to the COM object. FHidden keeps the interface out of
	/// type-library browsing.
	/// </summary>
	[ComEventInterface(typeof(_IFPVerifyTemplateEvents), typeof(_IFPVerifyTemplateEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IFPVerifyTemplateEvents_Event
	{
		event _IFPVerifyTemplateEvents_DoneEventHandler Done;

		event _IFPVerifyTemplateEvents_DevDisconnectedEventHandler DevDisconnected;

		event _IFPVerifyTemplateEvents_DevConnectedEventHandler DevConnected;

		event _IFPVerifyTemplateEvents_ErrorEventHandler Error;

		event _IFPVerifyTemplateEvents_SampleReadyEventHandler SampleReady;

		event _IFPVerifyTemplateEvents_SampleQualityEventHandler SampleQuality;
	}

	/// <summary>
	/// This interface has the same DispIds 1 to 4 and signatures as the first four members of
	/// _IFPVerifyTemplateEvents, but its own GUID, so a sink advised on it has no SampleReady or
	/// SampleQuality member to receive.
	/// </summary>
	[ComImport]
	[Guid("4FC0D57B-21D8-11D4-87E0-0050DA196853")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IFPVerifyTemplateXEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Done([In] bool VerifyOk, [In] ref object[] pInfo, [In] AISecureModeMask Val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void DevDisconnected();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void DevConnected();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Error([In] AIErrors errcode);
	}

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateXEvents_DevConnectedEventHandler();

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler();

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateXEvents_DoneEventHandler([In] bool VerifyOk, [In] ref object[] pInfo, [In] AISecureModeMask Val);

	[ComVisible(false)]
	public delegate void _IFPVerifyTemplateXEvents_ErrorEventHandler([In] AIErrors errcode);

	/// <summary>
	/// These events are wired through _IFPVerifyTemplateXEvents_EventProvider, so only the four
	/// callbacks the X interface declares can reach handlers here.
	/// </summary>
	[ComEventInterface(typeof(_IFPVerifyTemplateXEvents), typeof(_IFPVerifyTemplateXEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IFPVerifyTemplateXEvents_Event
	{
		event _IFPVerifyTemplateXEvents_DoneEventHandler Done;

		event _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;

		event _IFPVerifyTemplateXEvents_DevConnectedEventHandler DevConnected;

		event _IFPVerifyTemplateXEvents_ErrorEventHandler Error;
	}

}
