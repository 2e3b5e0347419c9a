/*
 * Exposes a collection of annotations that callers can walk with foreach through IEnumerable and
 * add to with Insert.
 */
namespace JALVALORCoreAPI
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, DefaultMember("Item"), Guid("D6334D4C-7BC1-4E5E-B39A-F32E125F1027")]
    public interface IPXC_AnnotsList : IEnumerable
    {
        /// <summary>
        /// Leaving nIndex out passes uint.MaxValue to the native list.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] IPXC_Annotation pItems, [In] uint nIndex = uint.MaxValue);
    }
}
