/*
 * Declares the COM interface for a widget annotation's data and extends IPXC_AnnotData, so an
 * object read from IPXC_Annotation.Data can be cast to it, which runs QueryInterface. Each call
 * goes straight to the native object, and strings cross as BSTRs. Captions and icons are set once
 * per appearance type.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface, the order of member declarations sets the vtable slots, so
    /// members here must not be reordered and none may be inserted between them.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("413F80AD-8042-48F7-B6E6-EB1D499430C6")]
    public interface IPXC_AnnotData_Widget : IPXC_AnnotData
    {
        [DispId(1610743811)]
        string Contents { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Border([In] ref PXC_AnnotBorder pBorder);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCaption([In] PXC_AnnotAppType nType, [In, MarshalAs(UnmanagedType.BStr)] string pCaption, [In] bool bRemoveOthers = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIcon([In] PXC_AnnotAppType nType, [In, MarshalAs(UnmanagedType.Interface)] IPXC_XForm pIcon, [In] bool bRemoveOthers = false);
        [DispId(1610809364)]
        PXC_WidgetButtonTextPosition ButtonTextPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_IconOffset([In] ref PXC_Point pOffset);
        [DispId(1610809368)]
        int ContentRotation { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// FColor and SColor exchange IColor interface pointers, the same type that
        /// IPXC_Color.SetIColor accepts.
        /// </summary>
        [DispId(1610809370)]
        IColor FColor { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809372)]
        IColor SColor { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
