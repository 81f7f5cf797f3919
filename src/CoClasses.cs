/*
 * Declares managed bindings for six creatable COM components: get-template, register-template and
 * verify-template, each with an X variant, plus the dual interfaces they expose. Every method,
 * property and event is extern with InternalCall, so no managed logic runs and the runtime
 * forwards each call to the native object. Each class is paired with an interface that carries the
 * CoClass attribute, so code can write new FPGetTemplate() and receive an FPGetTemplateClass. The
 * shared operations (SetHost, CreateOp, Run, Cancel, SetDevicePriority, SelectDevice) repeat
 * across the types with the same DispIds, and each class's events come from the outgoing interface
 * named in its ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.FenviMex
{
	/// <summary>
	/// Creatable coclass (FCanCreate) whose Guid is the CLSID the runtime activates. Because of
	/// ClassInterfaceType.None no class interface is generated, so its members are reached through
	/// IFPGetTemplate, FPGetTemplate or the event interface. The ComSourceInterfaces string is a
	/// null-separated list ended by a double null, and here it names a single outgoing interface.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("12F2133A-4FAC-4AE6-97FB-CE45A16F8C49"), ComSourceInterfaces("Interop.FenviMex._IFPGetTemplateEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
	public class FPGetTemplateClass : IFPGetTemplate, FPGetTemplate, _IFPGetTemplateEvents_Event
	{
		/// <summary>
		/// An extern InternalCall member has no managed body, and the runtime dispatches it to the
		/// matching slot of the native object. DispId 1 fixes the IDispatch member ID that
		/// late-bound callers use, and the string crosses as a BSTR.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		/// <summary>
		/// Val is marshaled as a VARIANT (UnmanagedType.Struct on object) and marked Optional, so
		/// callers may leave it out. This declaration does not fix what the component expects
		/// inside the VARIANT.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		/// <summary>
		/// The window handle is carried as a 32-bit int rather than IntPtr, so the value passed
		/// must fit that width. Priority is an AIDevPriorities value passed by value.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// The DispIds skip from 6 to 9 here. Late binding resolves SetNonce by this number, so it
		/// has to match the type library entry. Val is a VARIANT like Run's argument, but it is not
		/// optional.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);

		/// <summary>
		/// These are extern events with InternalCall accessors. Adding or removing a handler hands
		/// the delegate to the runtime's COM event plumbing, so it is not stored in any managed
		/// field of this class.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_ErrorEventHandler Error;

		/// <summary>
		/// SampleReady and SampleQuality exist on this class but not on FPGetTemplateXClass, whose
		/// event interface gives only Done, DevDisconnected, DevConnected and Error.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_SampleReadyEventHandler SampleReady;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateEvents_SampleQualityEventHandler SampleQuality;
	}
	/// <summary>
	/// Shares IFPGetTemplate's Guid. Through the CoClass attribute, C# treats new FPGetTemplate()
	/// as creating an FPGetTemplateClass and typed as this interface. The body is empty because
	/// every member comes from IFPGetTemplate and the event interface.
	/// </summary>
	[ComImport, Guid("EFF4B41B-5BA3-49E9-89A0-62A26EDDC038"), CoClass(typeof(FPGetTemplateClass))]
	public interface FPGetTemplate : IFPGetTemplate, _IFPGetTemplateEvents_Event
	{
	}
	/// <summary>
	/// X variant of the get-template coclass, with its own CLSID. It keeps the same seven methods
	/// and DispIds, including SetNonce at 9, but its event interface carries four events.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("990C0638-306B-476C-8489-5268A51CEFA9"), ComSourceInterfaces("Interop.FenviMex._IFPGetTemplateXEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
	public class FPGetTemplateXClass : IFPGetTemplateX, FPGetTemplateX, _IFPGetTemplateXEvents_Event
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateXEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateXEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPGetTemplateXEvents_ErrorEventHandler Error;
	}
	/// <summary>
	/// Pairs with FPGetTemplateXClass the way FPGetTemplate pairs with FPGetTemplateClass, and
	/// shares IFPGetTemplateX's Guid.
	/// </summary>
	[ComImport, Guid("2786AEF9-FE4A-43B6-B1F5-47084FAABD3F"), CoClass(typeof(FPGetTemplateXClass))]
	public interface FPGetTemplateX : IFPGetTemplateX, _IFPGetTemplateXEvents_Event
	{
	}
	/// <summary>
	/// Register-template coclass. The public members implicitly satisfy the interfaces it lists,
	/// while IFPRegisterTemplate gets separate explicit implementations. The SecureMode, Learning
	/// and Target properties exist on the class only as IFPRegisterTemplate members. It declares no
	/// SetNonce.
	/// </summary>
	[ComImport, ComSourceInterfaces("Interop.FenviMex._IFPRegisterTemplateEvents\0\0"), Guid("D5F445DE-AEB2-4209-80F9-CF52DFEEB3AC"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class FPRegisterTemplateClass : IFPRegisterTemplate2, FPRegisterTemplate, _IFPRegisterTemplateEvents_Event, IFPRegisterTemplate
	{
		/// <summary>
		/// These public, DispId-tagged methods answer calls made through FPRegisterTemplate or a
		/// class reference. A call through an IFPRegisterTemplate reference binds to the explicit
		/// versions below instead.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// This and the next five members are explicit IFPRegisterTemplate implementations. Only a
		/// reference of that interface type reaches them, and they carry no DispId attribute in
		/// this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.CreateOp();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplate.SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// Each accessor of this property is a native call, and the setter's value is marked In
		/// only.
		/// </summary>
		extern AISecureModeMask IFPRegisterTemplate.SecureMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Reading and writing both cross into the component and there is no managed backing field,
		/// so a read right after a write returns whatever the component reports.
		/// </summary>
		extern bool IFPRegisterTemplate.Learning
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Takes an AIRegTargets value. Like the two properties above, it has no public counterpart
		/// on the class.
		/// </summary>
		extern AIRegTargets IFPRegisterTemplate.Target
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The register class offers the same six events as FPGetTemplateClass, taken from
		/// _IFPRegisterTemplateEvents.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_ErrorEventHandler Error;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_SampleReadyEventHandler SampleReady;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateEvents_SampleQualityEventHandler SampleQuality;
	}
	/// <summary>
	/// CoClass pairing for FPRegisterTemplateClass. It derives from IFPRegisterTemplate2 and the
	/// event interface, and lists IFPRegisterTemplate nowhere in its own declaration.
	/// </summary>
	[ComImport, Guid("5F768A5D-7897-4371-B6A2-1542C132E689"), CoClass(typeof(FPRegisterTemplateClass))]
	public interface FPRegisterTemplate : IFPRegisterTemplate2, _IFPRegisterTemplateEvents_Event
	{
	}
	/// <summary>
	/// X variant of the register coclass. It uses the same split between public DispId methods and
	/// explicit IFPRegisterTemplateX implementations, but it has no properties and only four
	/// events.
	/// </summary>
	[ComImport, ComSourceInterfaces("Interop.FenviMex._IFPRegisterTemplateXEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("4FC0D574-21D8-11D4-87E0-0050DA196853"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FPRegisterTemplateXClass : IFPRegisterTemplateX2, FPRegisterTemplateX, _IFPRegisterTemplateXEvents_Event, IFPRegisterTemplateX
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// These are the explicit IFPRegisterTemplateX versions. A call through that interface type
		/// lands here, and other references use the public methods above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.CreateOp();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern AIErrors IFPRegisterTemplateX.SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// Only the four basic events are exposed, with no SampleReady or SampleQuality.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateXEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateXEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPRegisterTemplateXEvents_ErrorEventHandler Error;
	}
	/// <summary>
	/// Empty interface that ties new FPRegisterTemplateX() to FPRegisterTemplateXClass. It derives
	/// from IFPRegisterTemplateX2 plus the event interface.
	/// </summary>
	[ComImport, Guid("719D1841-8329-4D10-BA03-8153B10D7A34"), CoClass(typeof(FPRegisterTemplateXClass))]
	public interface FPRegisterTemplateX : IFPRegisterTemplateX2, _IFPRegisterTemplateXEvents_Event
	{
	}
	/// <summary>
	/// Verify-template coclass with the six shared operation methods and no SetNonce. It raises the
	/// same six kinds of event as the get-template class, taken from _IFPVerifyTemplateEvents.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("900531EF-A0B9-4F21-BBDD-F91EE53B8E3F"), ComSourceInterfaces("Interop.FenviMex._IFPVerifyTemplateEvents\0\0")]
	public class FPVerifyTemplateClass : IFPVerifyTemplate, FPVerifyTemplate, _IFPVerifyTemplateEvents_Event
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_ErrorEventHandler Error;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_SampleReadyEventHandler SampleReady;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateEvents_SampleQualityEventHandler SampleQuality;
	}
	[ComImport, Guid("43297C75-9150-4B36-9E07-5A1CA35C2403"), CoClass(typeof(FPVerifyTemplateClass))]
	public interface FPVerifyTemplate : IFPVerifyTemplate, _IFPVerifyTemplateEvents_Event
	{
	}
	/// <summary>
	/// X variant of the verify coclass. Its methods are identical, and it has only the Done,
	/// DevDisconnected, DevConnected and Error events.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Interop.FenviMex._IFPVerifyTemplateXEvents\0\0"), Guid("4FC0D57A-21D8-11D4-87E0-0050DA196853")]
	public class FPVerifyTemplateXClass : IFPVerifyTemplateX, FPVerifyTemplateX, _IFPVerifyTemplateXEvents_Event
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateXEvents_DoneEventHandler Done;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateXEvents_DevDisconnectedEventHandler DevDisconnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateXEvents_DevConnectedEventHandler DevConnected;

		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _IFPVerifyTemplateXEvents_ErrorEventHandler Error;
	}
	/// <summary>
	/// Empty interface that ties new FPVerifyTemplateX() to FPVerifyTemplateXClass. Its members
	/// come from IFPVerifyTemplateX and the event interface.
	/// </summary>
	[ComImport, Guid("4FC0D579-21D8-11D4-87E0-0050DA196853"), CoClass(typeof(FPVerifyTemplateXClass))]
	public interface FPVerifyTemplateX : IFPVerifyTemplateX, _IFPVerifyTemplateXEvents_Event
	{
	}
	/// <summary>
	/// Dual interface (FDual | FDispatchable), so callers can use either the vtable or IDispatch
	/// with these DispIds. It repeats IFPGetSampleX's members because a ComImport interface's
	/// vtable slots come only from the members it declares itself, so their order must follow the
	/// native vtable.
	/// </summary>
	[ComImport, Guid("8EDB33DC-8AA3-4EB1-82A5-901A68CF838B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IFPGetSample : IFPGetSampleX
	{
		/// <summary>
		/// There is no PreserveSig, so a failing HRESULT from the native call surfaces as an
		/// exception, and the AIErrors value is what the native method hands back in its return
		/// slot.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// SetNonce is DispId 8 on both sample interfaces but 9 on the template interfaces and
		/// classes. Late-bound code that resolves by number must use the ID of the interface it
		/// actually holds.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);
	}
	/// <summary>
	/// Base sample interface. IFPGetSample redeclares these same seven members in the same order
	/// and with the same DispIds on top of it.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("7DC0D902-7913-43F6-A279-B098999944A9")]
	public interface IFPGetSampleX : IFPOperBaseX
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);
	}
	/// <summary>
	/// Dual interface whose Guid FPGetTemplate also uses, so both names refer to the same COM
	/// interface identity. It redeclares IFPGetTemplateX's members with matching order and DispIds.
	/// </summary>
	[ComImport, Guid("EFF4B41B-5BA3-49E9-89A0-62A26EDDC038"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IFPGetTemplate : IFPGetTemplateX
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);
	}
	/// <summary>
	/// FPGetTemplateX shares this Guid, and IFPGetTemplate builds on this interface.
	/// </summary>
	[ComImport, Guid("2786AEF9-FE4A-43B6-B1F5-47084FAABD3F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IFPGetTemplateX : IFPOperBaseX
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetHost([In][MarshalAs(UnmanagedType.BStr)] string vHost);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors CreateOp();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors Cancel();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SelectDevice([In][MarshalAs(UnmanagedType.BStr)] string serNum);

		/// <summary>
		/// SetNonce is the last member declared here. Any new member must be appended after it so
		/// that the existing slot positions stay where the native side expects them.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		AIErrors SetNonce([In][MarshalAs(UnmanagedType.Struct)] object Val);
	}
}
