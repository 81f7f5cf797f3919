/*
 * Exposes a second COM class with the same seven methods and four events as FPGetSampleClass, but
 * its own class GUID, interface and event source. Method and event bodies come from the runtime's
 * COM interop rather than managed code, and each method returns an AIErrors code. Strings cross as
 * BSTR and object arguments as VARIANT.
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
    [Guid("65875F06-D7FD-48DC-B730-7194824ABC4A")]
    [ComSourceInterfaces("Interop.FenviMex._IFPGetSampleXEvents\0\0")]
    public class FPGetSampleXClass : IFPGetSampleX, FPGetSampleX, _IFPGetSampleXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern AIErrors SetHost([MarshalAs(UnmanagedType.BStr)] [In] string vHost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern AIErrors CreateOp();

        /// <summary>
        /// Val may be omitted; when given it crosses as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern AIErrors Run([Optional] [MarshalAs(UnmanagedType.Struct)] [In] object Val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern AIErrors Cancel();

        /// <summary>
        /// Priority travels as its AIDevPriorities number, 1 to 3, and hWnd as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern AIErrors SetDevicePriority([In] AIDevPriorities Priority, [In] int hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern AIErrors SelectDevice([MarshalAs(UnmanagedType.BStr)] [In] string serNum);

        /// <summary>
        /// SetNonce carries DispId 8; no member here uses DispId 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern AIErrors SetNonce([MarshalAs(UnmanagedType.Struct)] [In] object Val);
        /// <summary>
        /// Handlers attached here are wired by the runtime to the _IFPGetSampleXEvents source of
        /// the COM object.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleXEvents_DoneEventHandler Done;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleXEvents_DevDisconnectedEventHandler DevDisconnected;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleXEvents_DevConnectedEventHandler DevConnected;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFPGetSampleXEvents_ErrorEventHandler Error;
    }
    /// <summary>
    /// Because of CoClass, new FPGetSampleX() builds an FPGetSampleXClass instance.
    /// </summary>
    [ComImport]
    [Guid("7DC0D902-7913-43F6-A279-B098999944A9")]
    [CoClass(typeof(FPGetSampleXClass))]
    public interface FPGetSampleX : IFPGetSampleX, _IFPGetSampleXEvents_Event
    {
    }
}
