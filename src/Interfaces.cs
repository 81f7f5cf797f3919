/*
 * Declares managed views of COM interfaces so .NET code can call operation objects and receive
 * their callbacks. IFPOperBaseX and the interfaces derived from it carry the calls; each of them
 * returns an AIErrors value. The _…Events dispinterfaces are source interfaces that the COM
 * objects call back through IDispatch by DispId. Each _…Event interface links one source interface
 * to an event-provider type, so managed code can subscribe with += using the delegate types
 * declared at the end.
 */
namespace Interop.FenviMex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because this is an IDispatch-only interface, callbacks arrive through IDispatch::Invoke and
    /// are matched by DispId, not by member order. Each DispId must therefore equal the number the
    /// COM object fires for that callback.
    /// </summary>
    [Guid("D8B14CB0-3795-41AD-B9FC-E0783163F3F4"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFPGetSampleEvents
    {
        /// <summary>
        /// The sample arrives as an IDispatch pointer and reaches managed code as an object
        /// wrapper. Every event interface here uses the same numbering: Done is 1, DevDisconnected
        /// 2, DevConnected 3 and Error 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DevDisconnected();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DevConnected();
        /// <summary>
        /// AIErrors is an enum, so the code crosses as its underlying integer value; no object is
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Error([In] AIErrors errcode);
    }

    /// <summary>
    /// ComEventInterface ties this managed event interface to its source interface and to the
    /// provider type that handles adding and removing handlers. FHidden keeps it out of
    /// type-library browsers, and ComVisible(false) keeps it from being exposed to COM.
    /// </summary>
    [ComEventInterface(typeof(_IFPGetSampleEvents), typeof(_IFPGetSampleEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPGetSampleEvents_Event
    {
        /// <summary>
        /// Each event's delegate type repeats the matching source method's parameters, including
        /// the IDispatch marshaling, so the callback's arguments map one to one.
        /// </summary>
        event _IFPGetSampleEvents_DoneEventHandler Done;
        event _IFPGetSampleEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPGetSampleEvents_DevConnectedEventHandler DevConnected;
        event _IFPGetSampleEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// This interface has the same four DispIds as _IFPGetSampleEvents but a different Guid. The
    /// Guid, not the member layout, decides which source interface a subscription binds to.
    /// </summary>
    [Guid("6CC8A97D-34A0-4A22-82B5-3F75947312C2"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFPGetSampleXEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DevDisconnected();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void DevConnected();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Error([In] AIErrors errcode);
    }

    /// <summary>
    /// Pairs _IFPGetSampleXEvents with its own provider type, so handlers here attach to the X
    /// source interface only.
    /// </summary>
    [ComEventInterface(typeof(_IFPGetSampleXEvents), typeof(_IFPGetSampleXEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPGetSampleXEvents_Event
    {
        event _IFPGetSampleXEvents_DoneEventHandler Done;
        event _IFPGetSampleXEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPGetSampleXEvents_DevConnectedEventHandler DevConnected;
        event _IFPGetSampleXEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// Extends the four-callback set with SampleReady at DispId 5 and SampleQuality at DispId 6.
    /// </summary>
    [Guid("B163C653-1417-45A1-B993-C5F669112585"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFPGetTemplateEvents
    {
        /// <summary>
        /// Done here passes an object named pTemplate, while SampleReady below passes one named
        /// pSample; both arrive as IDispatch wrappers.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DevDisconnected();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DevConnected();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Error([In] AIErrors errcode);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SampleReady([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);
        /// <summary>
        /// The quality arrives as an AISampleQuality enum value, not as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SampleQuality([In] AISampleQuality Quality);
    }

    /// <summary>
    /// Lists six events, one for each method of _IFPGetTemplateEvents, including the two callbacks
    /// that the X interface does not have.
    /// </summary>
    [ComEventInterface(typeof(_IFPGetTemplateEvents), typeof(_IFPGetTemplateEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPGetTemplateEvents_Event
    {
        event _IFPGetTemplateEvents_DoneEventHandler Done;
        event _IFPGetTemplateEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPGetTemplateEvents_DevConnectedEventHandler DevConnected;
        event _IFPGetTemplateEvents_ErrorEventHandler Error;
        event _IFPGetTemplateEvents_SampleReadyEventHandler SampleReady;
        event _IFPGetTemplateEvents_SampleQualityEventHandler SampleQuality;
    }

    /// <summary>
    /// Unlike _IFPGetTemplateEvents, this source interface stops at DispId 4, so its _Event
    /// interface exposes only Done, the two device events and Error.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C79C53A6-ECE2-4313-AA3B-BCBECE3A6483"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFPGetTemplateXEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void DevDisconnected();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DevConnected();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Error([In] AIErrors errcode);
    }

    [ComEventInterface(typeof(_IFPGetTemplateXEvents), typeof(_IFPGetTemplateXEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPGetTemplateXEvents_Event
    {
        event _IFPGetTemplateXEvents_DoneEventHandler Done;
        event _IFPGetTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPGetTemplateXEvents_DevConnectedEventHandler DevConnected;
        event _IFPGetTemplateXEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// Has the same six-callback shape and DispIds as _IFPGetTemplateEvents, under a different
    /// Guid.
    /// </summary>
    [Guid("BF015FB2-0034-4E8B-9CFB-FE8CE0362AAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFPRegisterTemplateEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void DevDisconnected();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DevConnected();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Error([In] AIErrors errcode);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SampleReady([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SampleQuality([In] AISampleQuality Quality);
    }

    /// <summary>
    /// Subscribing to SampleReady or SampleQuality here binds only to _IFPRegisterTemplateEvents,
    /// not to the X source below.
    /// </summary>
    [ComEventInterface(typeof(_IFPRegisterTemplateEvents), typeof(_IFPRegisterTemplateEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPRegisterTemplateEvents_Event
    {
        event _IFPRegisterTemplateEvents_DoneEventHandler Done;
        event _IFPRegisterTemplateEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPRegisterTemplateEvents_DevConnectedEventHandler DevConnected;
        event _IFPRegisterTemplateEvents_ErrorEventHandler Error;
        event _IFPRegisterTemplateEvents_SampleReadyEventHandler SampleReady;
        event _IFPRegisterTemplateEvents_SampleQualityEventHandler SampleQuality;
    }

    /// <summary>
    /// Four-callback source interface; it has no SampleReady or SampleQuality members.
    /// </summary>
    [ComImport, Guid("4FC0D575-21D8-11D4-87E0-0050DA196853"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFPRegisterTemplateXEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Done([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void DevDisconnected();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DevConnected();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Error([In] AIErrors errcode);
    }

    /// <summary>
    /// Exposes only the four events declared by _IFPRegisterTemplateXEvents.
    /// </summary>
    [ComEventInterface(typeof(_IFPRegisterTemplateXEvents), typeof(_IFPRegisterTemplateXEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFPRegisterTemplateXEvents_Event
    {
        event _IFPRegisterTemplateXEvents_DoneEventHandler Done;
        event _IFPRegisterTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;
        event _IFPRegisterTemplateXEvents_DevConnectedEventHandler DevConnected;
        event _IFPRegisterTemplateXEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, so early-bound
    /// calls go through vtable slots in the order the methods are declared here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("7B868EA0-1BA8-11D4-87DF-0050DA196853")]
    public interface IFPOperBaseX
    {
        /// <summary>
        /// PreserveSig is not set, so the runtime checks the COM HRESULT and throws on a failure
        /// code. The AIErrors value comes back through the retval parameter, which means callers
        /// may need to handle both an exception and an error-valued return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        /// <summary>
        /// The object is marshaled as a VARIANT (UnmanagedType.Struct). The Optional attribute
        /// marks the argument as one that may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([In, MarshalAs(UnmanagedType.Struct), Optional] object Val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Cancel();
        /// <summary>
        /// The window handle is taken as a 32-bit int, not as an IntPtr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
    }

    /// <summary>
    /// .NET interface inheritance does not carry COM vtable slots. Each derived interface therefore
    /// redeclares the inherited methods in the same order, hiding the base members, and its own
    /// additions follow after them. Reordering or dropping a redeclared method would shift every
    /// later slot, so calls would land on the wrong COM method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86B6E658-10FE-4538-9FC9-59DD43305043")]
    public interface IFPRegisterTemplate : IFPRegisterTemplateX
    {
        /// <summary>
        /// The DispIds 1 to 6 repeat those of the base interfaces, so late-bound callers reach the
        /// same methods by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        AIErrors CreateOp();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([In, MarshalAs(UnmanagedType.Struct), Optional] object Val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        AIErrors Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
        /// <summary>
        /// The getter and setter share DispId 7, and the setter's value is passed in only.
        /// </summary>
        [DispId(7)]
        AISecureModeMask SecureMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        /// <summary>
        /// In COM interop, bool is marshaled by default as VARIANT_BOOL, where true is -1 and false
        /// is 0.
        /// </summary>
        [DispId(8)]
        bool Learning { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        /// <summary>
        /// Target is another read/write property; it follows SecureMode and Learning as the last of
        /// the three added slots.
        /// </summary>
        [DispId(9)]
        AIRegTargets Target { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
    }

    /// <summary>
    /// Inherits from IFPRegisterTemplate and again redeclares the six operation methods with
    /// DispIds 1 to 6 in the same order.
    /// </summary>
    [ComImport, Guid("5F768A5D-7897-4371-B6A2-1542C132E689"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFPRegisterTemplate2 : IFPRegisterTemplate
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([In, Optional, MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
    }

    /// <summary>
    /// Sits between IFPOperBaseX and IFPRegisterTemplate in the inheritance chain.
    /// IFPRegisterTemplateX2 also derives from it.
    /// </summary>
    [ComImport, Guid("4FC0D573-21D8-11D4-87E0-0050DA196853"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFPRegisterTemplateX : IFPOperBaseX
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        /// <summary>
        /// The attribute order inside the brackets differs from the other interfaces; it has no
        /// effect on marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        AIErrors Run([MarshalAs(UnmanagedType.Struct), In, Optional] object Val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        AIErrors Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        AIErrors SelectDevice([MarshalAs(UnmanagedType.BStr), In] string serNum);
    }

    /// <summary>
    /// Declares only the six redeclared methods under its own Guid, so it adds no members of its
    /// own.
    /// </summary>
    [ComImport, Guid("719D1841-8329-4D10-BA03-8153B10D7A34"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFPRegisterTemplateX2 : IFPRegisterTemplateX
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([In, Optional, MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Cancel();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
    }

    /// <summary>
    /// Derives from IFPVerifyTemplateX and redeclares the six operation methods in base order,
    /// keeping the vtable aligned.
    /// </summary>
    [ComImport, Guid("43297C75-9150-4B36-9E07-5A1CA35C2403"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFPVerifyTemplate : IFPVerifyTemplateX
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        AIErrors SetHost([In, MarshalAs(UnmanagedType.BStr)] string vHost);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([In, Optional, MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Cancel();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
    }

    /// <summary>
    /// Derives from IFPOperBaseX with the same six methods and DispIds as the register interfaces;
    /// only the Guid tells them apart.
    /// </summary>
    [ComImport, Guid("4FC0D579-21D8-11D4-87E0-0050DA196853"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFPVerifyTemplateX : IFPOperBaseX
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetHost([MarshalAs(UnmanagedType.BStr), In] string vHost);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors CreateOp();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors Run([MarshalAs(UnmanagedType.Struct), In, Optional] object Val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        AIErrors Cancel();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        AIErrors SelectDevice([In, MarshalAs(UnmanagedType.BStr)] string serNum);
    }

    /// <summary>
    /// Each delegate is a handler type for one event in the _…Event interfaces. ComVisible(false)
    /// keeps these delegates managed-only.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPGetSampleEvents_DevConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetSampleEvents_DevDisconnectedEventHandler();

    /// <summary>
    /// Keeps the IDispatch marshaling of the source method, so a handler receives the same wrapper
    /// object that Done delivers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPGetSampleEvents_DoneEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);

    /// <summary>
    /// Handlers receive the AIErrors value exactly as the COM object reported it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPGetSampleEvents_ErrorEventHandler([In] AIErrors errcode);

    [ComVisible(false)]
    public delegate void _IFPGetSampleXEvents_DevConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetSampleXEvents_DevDisconnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetSampleXEvents_DoneEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);

    [ComVisible(false)]
    public delegate void _IFPGetSampleXEvents_ErrorEventHandler([In] AIErrors errcode);

    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_DevConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_DevDisconnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_DoneEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);

    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_ErrorEventHandler([In] AIErrors errcode);

    /// <summary>
    /// Used by the SampleQuality event of _IFPGetTemplateEvents_Event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_SampleQualityEventHandler([In] AISampleQuality Quality);

    /// <summary>
    /// Used by the SampleReady event of _IFPGetTemplateEvents_Event; its argument is the pSample
    /// wrapper.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPGetTemplateEvents_SampleReadyEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);

    [ComVisible(false)]
    public delegate void _IFPGetTemplateXEvents_DevConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetTemplateXEvents_DevDisconnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPGetTemplateXEvents_DoneEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pTemplate);

    [ComVisible(false)]
    public delegate void _IFPGetTemplateXEvents_ErrorEventHandler([In] AIErrors errcode);

    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_DevConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_DevDisconnectedEventHandler();

    /// <summary>
    /// Has the same shape as the other Done handlers but is a distinct type, so a handler written
    /// for one event interface's Done does not convert implicitly to another's.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_DoneEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object pTemplate);

    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_ErrorEventHandler([In] AIErrors errcode);

    /// <summary>
    /// Delivers the AISampleQuality value by value for _IFPRegisterTemplateEvents_Event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_SampleQualityEventHandler([In] AISampleQuality Quality);

    /// <summary>
    /// Mirrors SampleReady at DispId 5 of _IFPRegisterTemplateEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateEvents_SampleReadyEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSample);

    /// <summary>
    /// Takes no arguments, matching DevConnected at DispId 3 of _IFPRegisterTemplateXEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateXEvents_DevConnectedEventHandler();

    /// <summary>
    /// Takes no arguments, matching DevDisconnected at DispId 2 of _IFPRegisterTemplateXEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFPRegisterTemplateXEvents_DevDisconnectedEventHandler();
}
