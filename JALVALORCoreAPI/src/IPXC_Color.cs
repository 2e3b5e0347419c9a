/*
 * Wraps a native color object, and SetIColor applies an IColor to it, such as a widget's FColor or
 * SColor.
 */
namespace JALVALORCoreAPI
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, DefaultMember("Value"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C71B505C-9D4B-4AE4-B8E7-803E4734E9E1")]
    public interface IPXC_Color
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIColor([In, MarshalAs(UnmanagedType.Interface)] IColor pColor);
    }
}
