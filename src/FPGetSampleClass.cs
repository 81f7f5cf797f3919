/*
 * Declares the .NET view of a COM class that the runtime creates and calls through interop, so no
 * member has a managed body. Each extern method is forwarded by the runtime to the COM object and
 * returns an AIErrors code, with strings crossing as BSTR and object arguments as VARIANT. The
 * four events are bound through the source interface named in ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.FenviMex
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("887D3573-575F-4007-8E5A-E9CF33CE1BF9")]
    [ComSourceInterfaces("Interop.FenviMex._IFPGetSampleEvents\0\0")]
    public class FPGetSampleClass : IFPGetSample, FPGetSample, _IFPGetSampleEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern AIErrors SetHost([MarshalAs(UnmanagedType.BStr)] [In] string vHost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern AIErrors CreateOp();

        /// <summary>
        /// Val may be omitted; when given it is marshalled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern AIErrors Run([Optional] [MarshalAs(UnmanagedType.Struct)] [In] object Val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern AIErrors Cancel();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern AIErrors SelectDevice([MarshalAs(UnmanagedType.BStr)] [In] string serNum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern AIErrors SetNonce([MarshalAs(UnmanagedType.Struct)] [In] object Val);
        /// <summary>
        /// Event add and remove are also supplied by the runtime, which subscribes handlers on the
        /// COM event source.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleEvents_DoneEventHandler Done;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleEvents_DevDisconnectedEventHandler DevDisconnected;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleEvents_DevConnectedEventHandler DevConnected;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleEvents_ErrorEventHandler Error;
    }
    /// <summary>
    /// CoClass ties this interface to FPGetSampleClass, so new FPGetSample() constructs that class.
    /// </summary>
    [ComImport]
    [Guid("8EDB33DC-8AA3-4EB1-82A5-901A68CF838B")]
    [CoClass(typeof(FPGetSampleClass))]
    public interface FPGetSample : IFPGetSample, _IFPGetSampleEvents_Event
    {
    }
}
