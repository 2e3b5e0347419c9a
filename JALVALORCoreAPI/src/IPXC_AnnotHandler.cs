/*
 * Declares the native rotation entry point that IPXC_Annotation.Handler returns: RotateAnnot takes
 * the annotation to turn, a float angle, a bAbsolute flag and a pivot point passed by reference.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("414BC38D-BB2E-4F0E-B016-78C5D1DEA8A6")]
    public interface IPXC_AnnotHandler
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RotateAnnot([In, MarshalAs(UnmanagedType.Interface)] IPXC_Annotation pAnnot, [In] float nAngle, [In] bool bAbsolute, [In] ref PXC_Point stRotationPoint);
    }
}
