/*
 * Gives access to a content state's fill color as an IPXC_Color interface that can be read or
 * replaced. An IColor can be applied to it through IPXC_Color.SetIColor.
 */
namespace JALVALORCoreAPI
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("9DCF7F61-CA23-4DFC-805E-91175AB7C685"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_CState
    {
        [DispId(1610678275)]
        IPXC_Color FillColor { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
