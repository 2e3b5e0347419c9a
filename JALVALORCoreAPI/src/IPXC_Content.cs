/*
 * Gives access to a content object: Items lists its content items, Document leads back to the
 * owning IPXC_Document, and set_BBox sets the bounding box.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("48218110-62BE-44C5-941D-876995A45041"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Content
    {
        [DispId(1610678272)]
        IPXC_ContentItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678273)]
        IPXC_Document Document { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The PXC_Rect is passed by reference and marked In, as input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_BBox([In] ref PXC_Rect pBBox);
    }
}
