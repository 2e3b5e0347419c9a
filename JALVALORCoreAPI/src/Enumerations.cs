/*
 * Defines the enums and sequential structs that the COM interfaces exchange with native code:
 * points, rectangles, sizes and matrices, annotation border settings, and mode and format values.
 * Each type carries TypeIdentifier with a shared scope and its own name, so the runtime treats it
 * as the same type as an identically identified type in another assembly. In the structs, field
 * order and Pack fix the memory layout native code reads, so fields must not be reordered or
 * retyped. Enums with no named members still accept any integer through a cast.
 */
using System.Runtime.InteropServices;

namespace JALVALORCoreAPI
{
  /// <summary>
  /// Values start at 1, so default(IXC_CreationDisposition) is 0 and matches neither member.
  /// </summary>
  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.IXC_CreationDisposition")]
  public enum IXC_CreationDisposition
  {
    CreationDisposition_Skip = 1,
    CreationDisposition_Overwrite = 2,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.IXC_DitherMethod")]
  public enum IXC_DitherMethod
  {
    Dither_None = 0,
    Dither_Floyd_Steinberg = 0x1,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.IXC_PageFormat")]
  public enum IXC_PageFormat
  {
    PageFormat_Empty = 0x0,
    PageFormat_1Indexed = 0x1,
    PageFormat_8Indexed = 0x2,
    PageFormat_8Gray = 0x3,
    PageFormat_8AlphaGray = 0x4,
    PageFormat_8RGB = 0x5,
    PageFormat_8ARGB = 0x6,
    PageFormat_16Gray = 0x7,
    PageFormat_16AlphaGray = 0x8,
    PageFormat_16RGB = 0x9,
    PageFormat_16ARGB = 0xa,
    /// <summary>
    /// This value is a single high bit, well apart from the consecutive codes 0x1 to 0xa above it.
    /// </summary>
    PageFormat_Vector = 0x8000,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_AnnotAppType")]
  public enum PXC_AnnotAppType
  {
    AAT_Normal = 0,
    AAT_Rollover = 1,
    AAT_Down = 2,
    /// <summary>
    /// _AAT_Last_ equals the number of states before it, so a loop from AAT_Normal while below
    /// _AAT_Last_ visits 0, 1 and 2.
    /// </summary>
    _AAT_Last_ = 3,
  }

  /// <summary>
  /// With Pack = 4 and int-based enums, the layout is 4 + 4 + 4 + 4 + 40 + 4 = 60 bytes with no
  /// padding.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 4), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_AnnotBorder")]
  public struct PXC_AnnotBorder
  {
    public PXC_AnnotBorderStyle nStyle;
    public PXC_AnnotBorderEffect nEffect;
    public float nWidth;
    public uint nDashCount;
    /// <summary>
    /// ByValArray embeds exactly ten floats inline. The array is null in a default struct, so it
    /// needs a new float[10] before marshaling, and an array of another length does not match the
    /// declared layout.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public float[] DashArray;
    public float nEffectLevel;
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_AnnotBorderEffect")]
  public enum PXC_AnnotBorderEffect
  {
    ABE_Standard = 0,
    ABE_Cloudy = 1,
    /// <summary>
    /// As with _AAT_Last_, this value equals the count of the effects before it, which are 0 and 1.
    /// </summary>
    _ABE_Last_ = 2,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_Destination")]
  public struct PXC_Destination
  {
  }

  /// <summary>
  /// In the PDF a-to-f order, a point (x, y) maps to (a*x + c*y + e, b*x + d*y + f). For example,
  /// a=2, d=3, e=10 and the rest zero send (1, 1) to (12, 3). A default matrix is all zeros rather
  /// than the identity, which needs a=1 and d=1.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_Matrix")]
  public struct PXC_Matrix
  {
    public double a;
    public double b;
    public double c;
    public double d;
    public double e;
    public double f;
  }

  /// <summary>
  /// Doubles make this 16 bytes, whereas PXC_PointF below is 8 bytes of floats and is the type
  /// IPXC_PolygonSrcF.Insert expects.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_Point")]
  public struct PXC_Point
  {
    public double x;
    public double y;
  }

  [StructLayout(LayoutKind.Sequential, Pack = 4), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_PointF")]
  public struct PXC_PointF
  {
    public float x;
    public float y;
  }

  /// <summary>
  /// The fields are ordered left, bottom, right, top, giving 32 bytes, and IPXC_Pages passes this
  /// struct by reference for media boxes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_Rect")]
  public struct PXC_Rect
  {
    public double left;
    public double bottom;
    public double right;
    public double top;
  }

  [StructLayout(LayoutKind.Sequential, Pack = 4), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_RectF")]
  public struct PXC_RectF
  {
    public float left;
    public float bottom;
    public float right;
    public float top;
  }

  [StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_Size")]
  public struct PXC_Size
  {
    public double cx;
    public double cy;
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_TextLineInfo")]
  public struct PXC_TextLineInfo
  {
  }

  /// <summary>
  /// Unlike PXC_Rect, the order here is left, top, right, bottom, using ints, so converting between
  /// the two must map fields by name and not by position.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 4), TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.tagRECT")]
  public struct tagRECT
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
  }

  /// <summary>
  /// No members are named, so values of this and the other empty enums are written as casts of raw
  /// integers.
  /// </summary>
  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.ColorType")]
  public enum ColorType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_AnnotBorderStyle")]
  public enum PXC_AnnotBorderStyle
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_AnnotLineEndingStyle")]
  public enum PXC_AnnotLineEndingStyle
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_BlendMode")]
  public enum PXC_BlendMode
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_BookmarkStyle")]
  public enum PXC_BookmarkStyle
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_BoxType")]
  public enum PXC_BoxType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_CIType")]
  public enum PXC_CIType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_ContentAccessMode")]
  public enum PXC_ContentAccessMode
  {
    /// <summary>
    /// As the zero value, this is also what a default PXC_ContentAccessMode holds, and it is the
    /// default argument of IPXC_XForm.GetContent.
    /// </summary>
    CAccessMode_Readonly = 0,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_FillRule")]
  public enum PXC_FillRule
  {
    /// <summary>
    /// Being zero, this is the value of an uninitialised PXC_FillRule.
    /// </summary>
    FillRule_Winding = 0,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_FormFieldType")]
  public enum PXC_FormFieldType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_LineCap")]
  public enum PXC_LineCap
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_LineJoin")]
  public enum PXC_LineJoin
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_PermStatus")]
  public enum PXC_PermStatus
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_RenderColor")]
  public enum PXC_RenderColor
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_RenderingIntent")]
  public enum PXC_RenderingIntent
  {
    /// <summary>
    /// Being zero, this is the value of an uninitialised PXC_RenderingIntent.
    /// </summary>
    RI_RelativeColorimetric = 0,
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_StdEncryptionMehtod")]
  public enum PXC_StdEncryptionMehtod
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_StdPatternType")]
  public enum PXC_StdPatternType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_TextRenderingMode")]
  public enum PXC_TextRenderingMode
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_TextSmoothMode")]
  public enum PXC_TextSmoothMode
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_TriggerType")]
  public enum PXC_TriggerType
  {
  }

  [TypeIdentifier("5521ef47-d777-4167-811a-04c668417782", "JALVALORCoreAPI.PXC_WidgetButtonTextPosition")]
  public enum PXC_WidgetButtonTextPosition
  {
  }
}
