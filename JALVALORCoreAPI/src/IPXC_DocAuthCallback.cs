/*
 * Declares a COM callback interface with a single method that receives a document and a flags
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JALVALORCoreAPI
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this interface as dual, so it is
    /// reachable by vtable and through IDispatch.
    /// </summary>
    [ComImport]
    [Guid("DC9AAE23-822B-450A-B564-0EF534066C6D")]
    [TypeIdentifier]
    public interface IPXC_DocAuthCallback
    {
        /// <summary>
        /// The DispId identifies AuthDoc to late-bound IDispatch callers, so it must keep this
        /// value.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AuthDoc([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Document pDoc, [In] uint nFlags);
    }
}
