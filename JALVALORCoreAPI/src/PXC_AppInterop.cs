/*
 * Declares managed views of COM dual interfaces, one for each kind of annotation data, so that
 * native annotation objects can be read and changed from C#. When a COM object is cast to one of
 * these interfaces, the runtime queries it for the Guid on that interface. If the object does not
 * support it, the cast throws InvalidCastException. Members are reached either through vtable
 * slots, which follow declaration order, or by DispId through IDispatch. Strings cross as BSTRs,
 * and colors, fonts and shape sets cross as interface pointers. Structs go in by reference through
 * set_ or Set methods that have no matching getter here.
 */
using System;
using System.Runtime.InteropServices;

namespace JALVALORCoreAPI
{
    /// <summary>
    /// Early-bound calls use vtable slots in the order the members below are declared. Inserting,
    /// removing or reordering a member shifts every later slot, so calls land on the wrong native
    /// method.
    /// </summary>
    [ComImport,
        Guid("3C807320-34C0-459B-A114-ED2D81A6AF99"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_FreeText : IPXC_AnnotData_Markup
    {
        /// <summary>
        /// The setter passes a BSTR that the runtime allocates from the .NET string. The getter's
        /// returned BSTR is copied into a .NET string and then freed by the marshaler.
        /// </summary>
        [DispId(1610743811)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Contents { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This is a write-only form. The border struct is passed as a pointer to the caller's
        /// value and marked as input only, and no getter is declared to read it back.
        /// </summary>
        void set_Border([In] ref PXC_AnnotBorder pBorder);

        /// <summary>
        /// Opacity is a plain double passed by value, so it needs no marshaling attribute.
        /// </summary>
        [DispId(1610743817)]
        double Opacity { get; [param: In] set; }

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610809348)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Subject { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        /// <summary>
        /// IColor crosses as a COM interface pointer, so the getter returns a runtime wrapper
        /// around the native color object rather than a copy of its values.
        /// </summary>
        [DispId(1610874882)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor SColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The font is exchanged as an interface pointer in the same way as the colors.
        /// </summary>
        [DispId(1610874884)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IPXC_Font DefaultFont { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610874886)]
        double DefaultFontSize { get; [param: In] set; }

        [DispId(1610874890)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor DefaultTextColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        /// <summary>
        /// TextRotation is an int here, while the stamp interface below declares Rotation as a
        /// double, so values assigned through each must fit that type.
        /// </summary>
        [DispId(1610874896)]
        int TextRotation { get; [param: In] set; }
    }

    /// <summary>
    /// The line data adds leader, caption and endpoint members. Its vtable layout again depends
    /// only on the declaration order below.
    /// </summary>
    [ComImport,
        Guid("86173B4B-38B1-4E9B-B709-AC685599CBDD"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Line : IPXC_AnnotData_Markup
    {
        [DispId(1610743809)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor Color { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610743811)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Contents { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        void set_Border([In] ref PXC_AnnotBorder pBorder);

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610874880)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor FColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        /// <summary>
        /// LeaderLine and LeaderLineExtension are plain doubles passed by value in both directions.
        /// </summary>
        [DispId(1610874884)]
        double LeaderLine { get; [param: In] set; }

        [DispId(1610874886)]
        double LeaderLineExtension { get; [param: In] set; }

        [DispId(1610874890)]
        bool ShowCaption { get; [param: In] set; }

        [DispId(1610874892)]
        bool CaptionInLine { get; [param: In] set; }

        /// <summary>
        /// The caption offset can only be set through this method. The size struct is passed by
        /// reference for the native side to read.
        /// </summary>
        void set_CaptionOffset([In] ref PXC_Size pOffset);

        /// <summary>
        /// Both endpoints are set in one call, each passed as a pointer to the caller's PXC_Point.
        /// There is no getter for them here.
        /// </summary>
        void SetLinePoints([In] ref PXC_Point pStartPoint, [In] ref PXC_Point pEndPoint);

        /// <summary>
        /// The ending styles are enum values passed by value, start first and then end.
        /// </summary>
        void SetLineEndings([In] PXC_AnnotLineEndingStyle nStart, [In] PXC_AnnotLineEndingStyle nEnd);
    }

    /// <summary>
    /// Poly data has the same Title, FColor and SColor members as the other markup interfaces, and
    /// adds BlendMode and a Vertices object.
    /// </summary>
    [ComImport,
        Guid("9614D3B4-29B6-4144-B66E-5B2B4983DD83"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Poly : IPXC_AnnotData_Markup
    {
        void set_Border([In] ref PXC_AnnotBorder pBorder);

        [DispId(1610743819)]
        PXC_BlendMode BlendMode { get; [param: In] set; }

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610874880)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor FColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610874882)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor SColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Vertices is exchanged as an interface pointer, so the getter returns a wrapper around
        /// the native point collection instead of an array.
        /// </summary>
        [DispId(1610874884)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IPXC_PolygonSrcF Vertices { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Popup derives from IPXC_AnnotData rather than IPXC_AnnotData_Markup. Apart from what that
    /// base supplies, it exposes only Opened.
    /// </summary>
    [ComImport,
        Guid("966A579B-95A4-4AC5-BA1C-986CCDE8FBE7"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Popup : IPXC_AnnotData
    {
        [DispId(1610809344)]
        bool Opened { get; [param: In] set; }
    }

    [ComImport,
        Guid("BFC28142-9D89-43B8-AA7A-B996C3941506"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Redaction : IPXC_AnnotData_Markup
    {
        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610874880)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor FColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610874882)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor SColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Quads cross as one IPXC_QuadsF interface pointer, not as separate point structs.
        /// </summary>
        [DispId(1610874884)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IPXC_QuadsF Quads { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }
    }

    [ComImport,
        Guid("75613F78-2238-4D2B-9A5B-C3F75749EEB1"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_SquareCircle : IPXC_AnnotData_Markup
    {
        [DispId(1610743809)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor Color { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610743811)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Contents { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        void set_Border([In] ref PXC_AnnotBorder pBorder);

        [DispId(1610743817)]
        double Opacity { get; [param: In] set; }

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610874880)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor FColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610874882)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor SColor { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Stamp data is set through methods for its box and name, and through a Rotation property that
    /// is a double.
    /// </summary>
    [ComImport,
        Guid("5AC83776-F880-4853-946B-A276DD9E49C4"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Stamp : IPXC_AnnotData_Markup
    {
        [DispId(1610743813)]
        double Rotation { get; [param: In] set; }

        /// <summary>
        /// The bounding box is passed as a PXC_Rect by reference and is write-only here.
        /// </summary>
        void set_BBox([In] ref PXC_Rect pRect);

        /// <summary>
        /// The name is marshaled to a BSTR for the duration of the call. A null string is passed as
        /// a null BSTR.
        /// </summary>
        void SetStampName([In, MarshalAsAttribute(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// Text data declares only color, contents, opacity and title. It has no border or geometry
    /// members.
    /// </summary>
    [ComImport,
        Guid("0CB1FEF8-C4D1-4B62-8D7E-18C0224C6821"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_Text : IPXC_AnnotData_Markup
    {
        [DispId(1610743809)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor Color { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610743811)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Contents { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610743817)]
        double Opacity { get; [param: In] set; }

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Text markup data takes its covered area as a whole IPXC_QuadsF object, set or read in one
    /// step.
    /// </summary>
    [ComImport,
        Guid("F04571C7-0996-4B4E-8623-014916FB1441"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPXC_AnnotData_TextMarkup : IPXC_AnnotData_Markup
    {
        [DispId(1610743809)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IColor Color { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }

        [DispId(1610809346)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string Title { get; [param: In, MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispId(1610874880)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        IPXC_QuadsF Quads { get; [param: In, MarshalAsAttribute(UnmanagedType.Interface)] set; }
    }
}
