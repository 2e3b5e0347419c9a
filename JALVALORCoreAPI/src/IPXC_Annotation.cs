/*
 * Describes a native annotation whose type and rectangle are read-only, while its flags, its data
 * and each per-trigger actions list can be replaced. Handler leads to the rotation interface, and
 * Data leads to the appearance data, such as IPXC_AnnotData_Widget.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("CDB9AA23-8FFD-4371-A45A-0200861C597C")]
    public interface IPXC_Annotation
    {
        [DispId(1610743808)]
        uint Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        PXC_Rect Rect { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743817)]
        uint Flags { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IndexerName makes this C# indexer appear as Actions, so annot[trigger] reads or replaces
        /// the actions list for one trigger.
        /// </summary>
        [DispId(1610743819)]
        [IndexerName("Actions")]
        IPXC_ActionsList this[[In] PXC_TriggerType nTrigger] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743827)]
        IPXC_AnnotData Data { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743829)]
        IPXC_AnnotHandler Handler { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Takes another IPXC_Annotation as the popup, and its interface pointer is marshaled in
        /// only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPopup([In, MarshalAs(UnmanagedType.Interface)] IPXC_Annotation pPopup);
    }
}
