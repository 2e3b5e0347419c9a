/*
 * Declares a managed view of an existing IUnknown-based COM interface for a single content item,
 * with a read-only Type, a pair of state accessors and two read-write handle properties. Slot
 * order is fixed in the same way as for the other imported interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JALVALORCoreAPI
{
    [ComImport]
    [Guid("6474B46D-6449-4690-80B5-A4FEED59AD45")]
    [TypeIdentifier]
    [InterfaceType((short)1)]
    public interface IPXC_ContentItem
    {
        [DispId(1610678272)]
        PXC_CIType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_CState GetCState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCState([In] [MarshalAs(UnmanagedType.Interface)] IPXC_CState pState);

        /// <summary>
        /// A get-and-set property takes two consecutive vtable slots, getter first, so both
        /// accessors must stay in place.
        /// </summary>
        [DispId(1610678298)]
        uint Image_Handle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610678306)]
        uint XForm_Handle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Omitting both arguments sends false and RI_RelativeColorimetric, values fixed into the
        /// caller when it is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIXC_Page Image_CreateIXCPage([In] bool bToGraycale = false, [In] PXC_RenderingIntent nRI = PXC_RenderingIntent.RI_RelativeColorimetric);
    }
}
