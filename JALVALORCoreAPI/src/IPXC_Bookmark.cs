/*
 * Models one node of a bookmark tree. Parent, FirstChild, LastChild, Previous and Next are
 * read-only links, so a walk descends through FirstChild and moves sideways through Next. The tree
 * is edited through AddNewChild, AddNewSibling, AddChild, AddSibling and Unlink, each a plain call
 * on the native node.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("38E42380-37E3-4FBB-9B21-948A7FB9FD57"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Bookmark
    {
        [DispId(1610678272)]
        string Title { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610678274)]
        IPXC_Bookmark Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678278)]
        PXC_BookmarkStyle Style { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ChildrenCount is unsigned, so compare it with a uint, or cast it, when looping with an
        /// int index.
        /// </summary>
        [DispId(1610678282)]
        uint ChildrenCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678283)]
        IPXC_Bookmark FirstChild { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678284)]
        IPXC_Bookmark LastChild { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678285)]
        IPXC_Bookmark Previous { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678286)]
        IPXC_Bookmark Next { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The underlying PDF object is exposed as an IPXS_PDFVariant and has no setter here.
        /// </summary>
        [DispId(1610678288)]
        IPXS_PDFVariant PDFObject { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// AddNewChild and AddNewSibling return the created bookmark as a COM interface pointer,
        /// which can then be given a Title, Style and Actions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Bookmark AddNewChild([In] bool bLast);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Bookmark AddNewSibling([In] bool bBefore);
        /// <summary>
        /// AddSibling and AddChild take an existing IPXC_Bookmark instead of creating one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddSibling([In, MarshalAs(UnmanagedType.Interface)] IPXC_Bookmark pSibling, [In] bool bPrev);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddChild([In, MarshalAs(UnmanagedType.Interface)] IPXC_Bookmark pChild, [In] bool bLast);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unlink();
        [DispId(1610678295)]
        IPXC_ActionsList Actions { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
