/*
 * Declares a COM collection view that exposes an item count and an indexer taking a uint position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JALVALORCoreAPI
{
    [ComImport]
    [Guid("12F1273B-4A83-4350-9808-D2AB99FF876A")]
    [TypeIdentifier]
    [InterfaceType((short)1)]
    public interface IPXC_ContentItems
    {
        [DispId(1)]
        uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId 0 marks the indexer as the default member; in C# it is read as items[i].
        /// </summary>
        [DispId(0)]
        IPXC_ContentItem this[[In] uint nIndex] { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] get;  }
    }
}
