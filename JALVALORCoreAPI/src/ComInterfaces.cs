/*
 * Declares managed views of native COM interfaces for page lists, patterns, polygons, stamps, form
 * XObjects and PDF object variants, so managed code can call the native library through
 * runtime-supplied interop. Every member is marked InternalCall, so the runtime routes each call
 * to the COM object, and because no member uses PreserveSig a failing HRESULT surfaces as a
 * managed exception. Interfaces marked InterfaceIsIUnknown bind members to vtable slots in
 * declaration order, while those without an InterfaceType attribute default to dual interfaces
 * whose DispIds serve late binding. Objects flow between them: pages come from IPXC_Pages, stamp
 * info from collections handed out by IPXC_StampsManager, and IPXS_Inst creates array and
 * dictionary variants that can be tied to an IPXS_Document whose Root is itself a variant.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JALVALORCoreAPI
{
  /// <summary>
  /// TypeIdentifier makes this interface equivalent, by its GUID, to any interface carrying the
  /// same GUID in another assembly, so objects from there can be cast to it. Being IUnknown-based,
  /// the order of the members below fixes their vtable slots, and reordering or inserting members
  /// would send calls to a different native method.
  /// </summary>
  [ComImport, Guid("05403A24-06D0-4F8C-8435-30A86036B7F0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_Pages
  {
    [DispId(1)]
    uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    /// <summary>
    /// DispId 0 makes the indexer the COM default member. The index is a uint, so an int such as -1
    /// converted with an unchecked cast arrives as 4294967295 rather than as a small number.
    /// </summary>
    [DispId(0)]
    IPXC_Page this[[In] uint nIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// The media box is passed by reference, so native code receives the address of the caller's
    /// PXC_Rect, laid out as four doubles in left, bottom, right, top order. The progress monitor
    /// may be omitted and then reaches native code as a null interface pointer. Undo data comes
    /// back through the out parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AddEmptyPages([In] uint nBefore, [In] uint nCount, [In] ref PXC_Rect stMediaBox,
      [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress,
      [Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] out IPXC_UndoRedoData pUndoData);
    /// <summary>
    /// The pages to move are chosen by an IBitSet of indexes rather than by a start and a count.
    /// nMoveToBeforeThisPage uses the same uint index space as the indexer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void MovePages([In, MarshalAs(UnmanagedType.Interface)] IBitSet pIndexes, [In] uint nMoveToBeforeThisPage,
      [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress,
      [Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] out IPXC_UndoRedoData pUndoData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeletePages([In, MarshalAs(UnmanagedType.Interface)] IBitSet pIndexes,
      [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress,
      [Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] out IPXC_UndoRedoData pUndoData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_Page InsertPage([In] uint nBefore, [In] ref PXC_Rect stMediaBox,
      [Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] out IPXC_UndoRedoData pUndoData);
    /// <summary>
    /// Unlike the other page edits, this one has no undo data out parameter. Its progress monitor
    /// uses a plain C# default of null rather than the Optional and DefaultParameterValue pair, and
    /// nInsertPagesFlags is passed through as a raw uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void InsertPagesFromDoc([In, MarshalAs(UnmanagedType.Interface)] IPXC_Document pSrcDoc, [In] uint nInsertBefore,
      [In] uint nStartPage, [In] uint nNumPages, [In] uint nInsertPagesFlags,
      [In, MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress = null);
  }

  [ComImport, Guid("4E60DD2D-465D-4AFC-B4F7-53D038C3A0D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_Pattern
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetContent([In, MarshalAs(UnmanagedType.Interface)] IPXC_Content pContent, [In] uint nFlags = 0u);
  }

  /// <summary>
  /// Without an InterfaceType attribute this interface is dual, so its vtable begins after the
  /// IDispatch methods and the DispIds serve late-bound callers. DefaultMember names Item as the
  /// member reached through default-member syntax.
  /// </summary>
  [ComImport, Guid("CD244557-24CE-4D77-8787-4A78B63D5737"), DefaultMember("Item"), TypeIdentifier]
  public interface IPXC_PolygonSrcF
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    void Clear();
    /// <summary>
    /// The point arrives as an address. When nCount is above one, the reference should be to the
    /// first of that many consecutive points, such as ref points[0] of an array, rather than to a
    /// single local.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    void Insert([In] ref PXC_PointF stItems, [In] uint nCount = 1u, [In] uint nIndex = uint.MaxValue);
  }

  [ComImport, Guid("433BEDEA-14F6-4927-804C-7ECAA2F6FF2F"), DefaultMember("Item"), TypeIdentifier]
  public interface IPXC_QuadsF
  {
    [DispId(0x60020002)]
    uint Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020002)] get; }
  }

  [ComImport, Guid("84E498E3-16A3-423F-A0E6-F2674B2FB432"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_StampInfo
  {
    /// <summary>
    /// The BSTR returned here is copied into a managed string by the marshaler, which then frees
    /// the native one.
    /// </summary>
    [DispId(0x60010000)]
    string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// The size comes back as two separate out doubles rather than as a PXC_Size.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetSize(out double pWidth, out double pHeight);
  }

  [ComImport, Guid("C56684CF-7573-4EB8-99AE-38BCF2301DE0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_StampsCollection
  {
    [DispId(1)]
    uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0)]
    IPXC_StampInfo this[[In] uint nIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_StampInfo AddStamp([In, MarshalAs(UnmanagedType.Interface)] IAFS_File pFile,
      [In, MarshalAs(UnmanagedType.BStr)] string sID, [In] uint nPage = 0u);
  }

  [ComImport, Guid("1D44A3BD-8A1C-4A6E-BB84-AE2AC22796EB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_StampsManager
  {
    [DispId(0)]
    IPXC_StampsCollection this[[In] uint nIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_StampsCollection CreateEmptyCollection([In, MarshalAs(UnmanagedType.BStr)] string sName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_StampsCollection LoadCollection([In, MarshalAs(UnmanagedType.Interface)] IAFS_File pSource);
    /// <summary>
    /// The result is a signed int while the indexer takes a uint. Converting a negative result with
    /// an unchecked cast yields a huge index; for example -1 becomes 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int FindCollection([In, MarshalAs(UnmanagedType.BStr)] string sID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_StampInfo FindStamp([In, MarshalAs(UnmanagedType.BStr)] string sFullID);
  }

  [ComImport, Guid("F0B14EFC-D755-452A-A912-E18DE9D49536"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXC_XForm
  {
    /// <summary>
    /// The mode defaults to CAccessMode_Readonly, the zero value of PXC_ContentAccessMode, so
    /// omitting it requests read-only content.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXC_Content GetContent([In] PXC_ContentAccessMode kMode = PXC_ContentAccessMode.CAccessMode_Readonly);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetContent([In, MarshalAs(UnmanagedType.Interface)] IPXC_Content pContent, [In] uint nFlags = 0u);
  }

  [ComImport, Guid("3359F9E6-CB63-4BDC-874A-4EE7ABFD7369"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXS_Document
  {
    [DispId(0x60010000)]
    IPXS_PDFVariant Root { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// bWait is a C# bool, which COM interop marshals as VARIANT_BOOL by default. Nothing in these
    /// declarations ties a lock to its unlock, so pairing LockDocument with UnlockDocument, and
    /// LockDocumentExclusive with UnlockDocumentExclusive, rests with the callers, for example
    /// through try/finally.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LockDocument([In] bool bWait = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LockDocumentExclusive([In] bool bWait = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnlockDocument();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnlockDocumentExclusive();
  }

  [ComImport, Guid("9B44A054-D66C-4AC6-90DB-2E23FBB67EF5"), TypeIdentifier]
  public interface IPXS_Inst
  {
    /// <summary>
    /// StrToAtom receives its string as a null-terminated UTF-16 pointer that is valid only during
    /// the call, while AtomToStr returns a BSTR. Together they convert between strings and uint
    /// atoms.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    uint StrToAtom([In, MarshalAs(UnmanagedType.LPWStr)] string sString);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020008)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string AtomToStr([In] uint nAtom);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020016)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXS_PDFVariant NewVar_Array([In, Optional, DefaultParameterValue(0u)] uint nItems,
      [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IPXS_Document pDoc,
      [In] bool bIndirect = false);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020017)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXS_PDFVariant NewVar_Dict([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IPXS_Document pDoc, [In] bool bIndirect = false);
  }

  /// <summary>
  /// One interface covers string, name, array and dictionary values. The Dict_ members address
  /// entries by an LPWStr key, while the indexer and Arr_Insert address them by uint position.
  /// </summary>
  [ComImport, Guid("BDB161E3-1BFB-4523-98F9-E1290FAE2CF5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
  public interface IPXS_PDFVariant
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetString();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetName();

    [DispId(1)]
    uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0)]
    IPXS_PDFVariant this[[In] uint nIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPXS_PDFVariant Dict_Get([In, MarshalAs(UnmanagedType.LPWStr)] string sKey);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Dict_Set([In, MarshalAs(UnmanagedType.LPWStr)] string sKey, [In, MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pItem, [In] bool bClone = false);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Dict_SetInt([In, MarshalAs(UnmanagedType.LPWStr)] string sKey, [In] int nVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Dict_SetBool([In, MarshalAs(UnmanagedType.LPWStr)] string sKey, [In] bool bVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Dict_SetName([In, MarshalAs(UnmanagedType.LPWStr)] string sKey, [In, MarshalAs(UnmanagedType.LPWStr)] string sVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Arr_Insert([In, MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pItem, [In] uint nBefore = uint.MaxValue, [In] bool bClone = false);
  }

  /// <summary>
  /// This interface declares no members, so a reference to it can be passed, stored and cast, but
  /// no method can be called through it.
  /// </summary>
  [ComImport, Guid("88FB80A5-CA3D-49A4-83A0-115E8B8FBD11"), TypeIdentifier]
  public interface IPXC_AnnotData
  {
  }

  /// <summary>
  /// It derives from IPXC_AnnotData, so a markup data reference converts to IPXC_AnnotData without
  /// an explicit cast.
  /// </summary>
  [ComImport, Guid("42D67C96-CA7C-4830-AB1A-66FD0F3C98DD"), TypeIdentifier]
  public interface IPXC_AnnotData_Markup : IPXC_AnnotData
  {
  }

  [ComImport, Guid("A458A8A8-CE60-4195-948D-BE437DB75F44"), TypeIdentifier]
  public interface IPXC_BackgroundParams
  {
  }

  [ComImport, Guid("F5343D47-542E-4C91-92AA-631BC47396BB"), TypeIdentifier]
  public interface IPXC_CharFormat
  {
  }

  [ComImport, Guid("2FF4B0AE-6BF4-45A3-A14D-A4D227FFE809"), TypeIdentifier]
  public interface IPXC_EmbeddedFileStream
  {
  }

  [ComImport, Guid("792204A1-06F0-4D69-86EA-8EE348425826"), TypeIdentifier]
  public interface IPXC_Font
  {
  }

  [ComImport, Guid("52F220B2-545D-44C6-B336-F639EA42D6FF"), TypeIdentifier]
  public interface IPXC_GetPageTextOptions
  {
  }

  [ComImport, Guid("A0A79AD7-A3EE-45AF-B1B4-A62B8557BD29"), TypeIdentifier]
  public interface IPXC_GoToETargetItem
  {
  }

  [ComImport, Guid("5C16851C-2754-47CA-BBB0-5E706882FD92"), TypeIdentifier]
  public interface IPXC_OCContext
  {
  }

  [ComImport, Guid("B5E51B57-5BC8-48C0-8B40-DD7513E1CD13"), TypeIdentifier]
  public interface IPXC_ParaFormat
  {
  }

  [ComImport, Guid("90B736D8-076E-42E3-AF92-B33490FF03FC"), TypeIdentifier]
  public interface IPXC_Rects
  {
  }

  [ComImport, Guid("B36901C7-0E81-44B0-9203-998F44AC4FC5"), TypeIdentifier]
  public interface IPXC_Shading
  {
  }

  [ComImport, Guid("3F4ED328-3056-41C8-B8DD-F0171D246831"), TypeIdentifier]
  public interface IPXC_UndoRedoData
  {
  }

  [ComImport, Guid("A308230D-8645-4A8F-B25A-DC7C563F9B04"), TypeIdentifier]
  public interface IPXC_WatermarkParams
  {
  }
}
