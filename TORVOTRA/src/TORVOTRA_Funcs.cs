using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace TORVOTRA
{
    /// <summary>
    /// Holds only constants, nested types and static members, so it is used without an instance;
    /// every import names DLLName, so changing that constant rebinds all of them together, and the
    /// runtime loads the library on the first call and throws DllNotFoundException then if it
    /// cannot be found.
    /// </summary>
    public class TORVOTRA_Funcs
    {
        // Modify DLLName constant if you want to use other OCR tool
        private const string DLLName = "OcrTools.x64.dll";


        
        



        // ===================== OCR Tools DLL constants =====================


        public const int OCR_OK                     = 0;
        /// <summary>
        /// Values above int.MaxValue need the unchecked cast to fit an int; IS_DS_FAILED tests only
        /// the top bit, so the ERR codes starting with 0x8 or 0xC count as failures and the WRN
        /// codes starting with 0x4 count as success.
        /// </summary>
        public const int OCR_ERR_NOTIMPL            = unchecked((int)0x820A04B0);
        public const int OCR_ERR_INVARG             = unchecked((int)0x820A0001);
        public const int OCR_ERR_MEMALLOC           = unchecked((int)0xC20A03E8);
        public const int OCR_ERR_USER_BREAK         = unchecked((int)0xC20A01F4);
        /// <summary>
        /// Unlike OCR_ERR_USER_BREAK, this code has the top bit clear, so a caller that only checks
        /// IS_DS_SUCCESSFUL will see a user break as success and must compare against this constant
        /// to notice it.
        /// </summary>
        public const int OCR_WRN_USER_BREAK         = unchecked((int)0x420A2710);
        public const int OCR_ERR_DOCNOTREAD         = unchecked((int)0x820A2711);
        public const int OCR_ERR_WRONGPAGENUMBER    = unchecked((int)0x820A2712);
        public const int OCR_ERR_DOCHASNOPAGES      = unchecked((int)0x820A2713);
        // Zero number of pages in the input document
        public const int OCR_ERR_NOTLICENSED        = unchecked((int)0x820A2714);  // Evaluation version or not licensed product.
        public const int OCR_WRN_NOTLICENSED        = unchecked((int)0x420A2715);  // Evaluation version or not licensed product.
        /// <summary>
        /// Passes IS_DS_SUCCESSFUL (0x420A2716 &amp; 0x80000000 is 0) even though nothing was
        /// recognized, so an empty result must be detected by comparing the code with this
        /// constant.
        /// </summary>
        public const int OCR_WRN_NORESULTS          = unchecked((int)0x420A2716);  // OCR has no results: document or region is empty
        public const int OCR_ERR_INTERNAL           = unchecked((int)0x820A2717);  // Internal (unrecoverable) error.
        public const int OCR_ERR_POINTER            = unchecked((int)0x820A2718);  // Invalid pointer to object
        public const int OCR_WRN_NOTROTATED         = unchecked((int)0x420A2719);  // Rotation not performed.
        /// <summary>
        /// This field warning passes the success check and the text is still produced, while the
        /// matching error below fails it.
        /// </summary>
        public const int OCR_WRN_FIELDBOUNDS        = unchecked((int)0x420A271A);  // Warning: this field area is out of bounds and will be limited.
        public const int OCR_ERR_FIELDBOUNDS        = unchecked((int)0x820A271B);  // Error: this field area is out of bounds.
        /// <summary>
        /// Equals the length of both language arrays and the value of PXO_LanguageSize, so any new
        /// language must be added in all four places to keep them aligned.
        /// </summary>
        public const int OCR_NUM_LANGUAGES          = 37;

        /// <summary>
        /// Indexed by the integer value of PXO_Language, for example (int)PXO_Language.PXO_German
        /// is 2 and selects "german"; the entries stay exactly as written, and reordering them
        /// breaks that mapping.
        /// </summary>
        public static readonly string[] OCR_LangFullArrayW =
        {
            "english", "french", "german", "ukrainian", "russian",
            "chinese_simplified", "chinese_traditiona", "swedish",
            "indonesian", "slovenian", "serbian", "tagalog", "turkish",
            "hungarian", "finnish", "italian", "dutch", "norwegian",
            "japanese", "vietnamese", "spanish", "slovakian", "korean",
            "greek", "portuguese", "bulgarian", "latvain", "lithuanian",
            "polish", "danish", "czech", "catalan", "romanian", "hindi",
            "thai", "hebrew", "arabic"
        };

        /// <summary>
        /// Parallel to the full-name array by index, for example index 6 (PXO_ChineseTrad) gives
        /// "chi_tra" here and "chinese_traditiona" there.
        /// </summary>
        public static readonly string[] OCR_LangArrayW =
        {
            "eng", "fra", "deu", "ukr", "rus", "chi_sim", "chi_tra",
            "swe", "ind", "slv", "srp", "tgl", "tur",
            "hun", "fin", "ita", "nld", "nor", "jpn", "vie", "spa",
            "slk", "kor", "ell", "por", "bul", "lav", "lit", "pol", "dan", "ces", "cat", "rom",
            "hin", "tha", "heb", "ara"
        };

        /// <summary>
        /// Values are implicit and run 0 to 36 in declaration order, so inserting a member shifts
        /// every later value and desynchronizes both arrays and the integer the native side
        /// receives through PXO_Options.
        /// </summary>
        public enum PXO_Language
        {
            /// <summary>
            /// Being value 0, this is also what lang and SecondLanguage hold in a
            /// default-initialized options struct.
            /// </summary>
            PXO_English,
            PXO_French,
            PXO_German,
            PXO_Ukrainian,
            PXO_Russian,
            PXO_ChineseSimp,
            PXO_ChineseTrad,
            PXO_Swedish,
            PXO_Indonesian,
            PXO_Slovenian,
            PXO_Serbian,
            PXO_Tagalog,
            PXO_Turkish,
            PXO_Hungarian,
            PXO_Finnish,
            PXO_Italian,
            PXO_Dutch,
            PXO_Norwegian,
            PXO_Japanese,
            PXO_Vietnamese,
            PXO_Spanish,
            PXO_Slovakian,
            PXO_Korean,
            PXO_Greek,
            PXO_Portuguese,
            PXO_Bulgarian,
            PXO_Latvian,
            PXO_Lithuanian,
            PXO_Polish,
            PXO_Danish,
            PXO_Czech,
            PXO_Catalan,
            PXO_Romanian,
            PXO_Hindi,
            PXO_Thai,
            PXO_Hebrew,
            PXO_Arabic,
            /// <summary>
            /// Count sentinel equal to 37, not a language; used as an array index it is one past
            /// the end and throws IndexOutOfRangeException.
            /// </summary>
            PXO_LanguageSize
        };

        // Enumerator for Callback stages:
        public enum PXO_CallbackStage
        {
            /// <summary>
            /// Numbering starts at 1, so 0 matches no stage.
            /// </summary>
            PXOClb_Start = 1,       // Processing has just been started. Usually gives a possibility for cancellation.
            PXOClb_Processing = 2,      // Processing is at the middle.
            PXOClb_Finish = 3,      // It is the last callback for the current processing.
        };

        // OCR input field flags:
        public enum PXO_FieldInputFlags
        {
            /// <summary>
            /// Zero selects bottom-left, so an unset flags value of 0 means field coordinates count
            /// upward from the page bottom.
            /// </summary>
            PXO_Origin_BottomLeft = 0,
            PXO_Origin_TopLeft = 1
        };

        // Additional image processing flags:
        public enum OCR_ImageProcessingFlags
        {
            /// <summary>
            /// Members are bit values combined with OR and cast to uint for ImageFlags, for example
            /// Autorotate, GaussianBlur and SuppressOutput give 1 | 4 | 8 = 13; NoRotate is 0, so
            /// it is simply the absence of the other bits.
            /// </summary>
            OCR_Image_NoRotate = 0,         // Disables image rotation. This behavior is used by default.
            /// <summary>
            /// FastAutorotate below is 1 | 16 = 17 and so contains this bit, which means a test of
            /// flags &amp; OCR_Image_Autorotate is true for both modes.
            /// </summary>
            OCR_Image_Autorotate = 1,       // Page rotation angle is detected.

            OCR_Image_EdgeRefine = 2,
            // Image edges are sharpened, if image is blurred (edges are lighter in comparison to other pixels)

            OCR_Image_GaussianBlur = 4,
            // Removes low-frequency noise from image, if this noise black points noticeably cover other symbols.

            OCR_Image_SuppressOutput = 8,
            // Hide output. Be default printed a lot of info to stdout, if possible.

            OCR_Image_FastAutorotate = OCR_Image_Autorotate | 16,
            // Fast rotation detection, but lower quality

            OCR_Text_PlaceByLines = 32
            // Place text result on page by lines, even if Region mode indicates a subline mode like words or symbols.
        };

        // Region detection mode:
        public enum OCR_RegionMode
        {
            // Default common mode. Reserved for future.
            OCR_Auto                 = 1,

            // Column with full lines and single columns. Can be less stable than OCR_Auto. Provides minor speed boost.
            OCR_SingleColumn         = 4,

            // Rotates region clockwise, then apply OCR, then rotates back.
            OCR_VerticalText         = 5,

            // Process whole page as single uniform region.
            OCR_Block                = 6,

            // Just lines without layout analysis.
            OCR_Line                 = 7,

            // Very reliable way to get text with 2nd pass, if whole page or region have some flows.
            OCR_Word                 = 8,

            // Very slow and specific mode.
            OCR_Symbol               = 10,

            // Do not attempt to recognize text. Just rotate an input image.
            OCR_AutoRotateImageOnly  = 999,
        };

        /// <summary>
        /// Passed to OCR_SetCallback; the delegate instance must stay referenced from managed code
        /// for as long as the native side may call it, or the garbage collector can reclaim it and
        /// the call lands in freed memory; the bool return marshals as a four-byte BOOL.
        /// </summary>
        public delegate bool PXO_CALLBACK_FUNC(int state, int level, ref int param);

        // PXOpen
        // Main OCR options:
        [StructLayout(LayoutKind.Sequential, Pack =1)]
        public struct PXO_Options
        {
            /// <summary>
            /// With Pack = 1 the fields are laid out in declaration order with no padding, and the
            /// struct goes by reference to the native calls, so fields must not be reordered,
            /// inserted or removed; enum fields marshal as four-byte ints.
            /// </summary>
            public PXO_Language     lang;
            /// <summary>
            /// default(PXO_Options) leaves this 0, which matches no declared OCR_RegionMode value,
            /// so it needs an explicit setting.
            /// </summary>
            public OCR_RegionMode   RegionMode;

            /// <summary>
            /// The BStr fields are marshaled as BSTR pointers allocated from the strings; a null
            /// string goes as a null pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string           whitelist;

            [MarshalAs(UnmanagedType.BStr)]
            public string           blacklist;

            [MarshalAs(UnmanagedType.BStr)]
            public string           DataPath;
            
            /// <summary>
            /// Takes a combination of OCR_ImageProcessingFlags cast to uint, for example
            /// (uint)OCR_ImageProcessingFlags.OCR_Image_Autorotate for 1.
            /// </summary>
            public uint             ImageFlags;

            public int              raster_dpi;    // If input PDF documents doesnt have embed raster images, they will be rasterized at this DPI. If DPI is too low, OCR can be inaccurate.
            /// <summary>
            /// Holds PXO_English (0) in a default-initialized struct.
            /// </summary>
            public PXO_Language     SecondLanguage; // Secondary language
        };



        // Main OCR options, extended version:
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PXO_OptionsEx
        {
            /// <summary>
            /// Matches PXO_Options field for field up to the DPI field; from there this struct
            /// holds size where PXO_Options holds SecondLanguage, so the two cannot be swapped
            /// between OCR_MakeSearchable and OCR_MakeSearchableEx.
            /// </summary>
            public PXO_Language lang;
            public OCR_RegionMode RegionMode;
            [MarshalAs(UnmanagedType.BStr)]
            public string whitelist;

            [MarshalAs(UnmanagedType.BStr)]
            public string blacklist;

            [MarshalAs(UnmanagedType.BStr)]
            public string DataPath;

            public uint             ImageFlags;

            public int              rasterOcrDpi;    // If input PDF documents doesnt have embed raster images, they will be rasterized at this DPI. If DPI is too low, OCR can be inaccurate.
            /// <summary>
            /// With Pack = 1 the total size depends on every field and its marshaled width, so
            /// adding or changing a field changes the value this must report.
            /// </summary>
            public uint             size;            // Size of this structure

            // Input document rasterization DPI. If 0, DPI of input PDF document will be used.
            public int              rasterOutputDpi;

            // Overrides 'lang', 'RegionMode', 'ImageFlags' in BaseOptions settings.
            [MarshalAs(UnmanagedType.BStr)]
            public string           languagesList;
        };

        
        // Input fields:
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PXO_InputField
        {
            // PDF fields:
            public double   left;
            /// <summary>
            /// Values are PDF points, 72 to the inch, so a one-inch square at the bottom-left
            /// corner is left 0, bottom 0, right 72, top 72 when the bottom-left origin is used.
            /// </summary>
            public double   bottom;
            public double   right;
            public double   top;
            /// <summary>
            /// Follows the four eight-byte doubles, so with Pack = 1 it sits at byte offset 32.
            /// </summary>
            public uint     nPage;

            /// <summary>
            /// Per-field character filters, marshaled as BSTRs like those in PXO_Options; null
            /// sends a null pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string   whitelist;

            [MarshalAs(UnmanagedType.BStr)]
            public string   blacklist;

            /// <summary>
            /// Travels with the field through OCR_SaveTemplateW and OCR_LoadTemplateW.
            /// </summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string   label;       // Label describes input fied, can be used to store it name
        };

        /// <summary>
        /// Same field order as the Win32 RECT: four four-byte ints, 16 bytes with no padding,
        /// holding pixel coordinates of the raster image in OCR results.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        // OCR symbol position
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OCR_Baseline
        {
            /// <summary>
            /// The binary order is X1, X2, Y1, Y2, not point by point as the symbol comment writes
            /// it, so reading or reordering the fields must keep this layout.
            /// </summary>
            public int X1;
            public int X2;
            public int Y1;
            public int Y2;
            public int Height;
        }

        // Page rendering settings
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OCR_RasterPageSettings
        {
            /// <summary>
            /// Filled by OCRp_Page or OCRp_Field and passed back unchanged to OCRp_RasterRectToPDF;
            /// with Pack = 1 the offsets are imgDPI 0, scalefactor 4, pdfwidth 12, pdfheight 20,
            /// imgwidth 28, imgheight 32 and flags 36, for 40 bytes in all.
            /// </summary>
            public int imgDPI;          // Raster image DPI. Read-only, do not change it or sudden results may occur.
            public double scalefactor;  // Zoom factor between image and PDF. Read-only, do not change it.
            public double pdfwidth;     // Page width, in PDF Units. Read-only, do not change it.
            public double pdfheight;    // Page height, in PDF Units. Read-only, do not change it.
            public int imgwidth;        // Result image width, in pixels. Read-only, do not change it.
            public int imgheight;       // Result image height, in pixels. Read-only, do not change it.
            /// <summary>
            /// Holds OCR_ImageProcessingFlags bits, read with the same masks as ImageFlags.
            /// </summary>
            public uint flags;          // Flags of OCR_ImageProcessingFlags
        };

        // Current OCR symbol
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct OCR_SymbolBox
        {
            /// <summary>
            /// Filled through OCRp_GetSymbolFromRegion; this pixel rectangle becomes PDF
            /// coordinates by passing it with the raster settings from the same page call to
            /// OCRp_RasterRectToPDF.
            /// </summary>
            public RECT rcBound;        // Symbol position in pixels
            public OCR_Baseline LineBaseline;  // Baseline position (x1;y1 - x2;y2)

            public RECT             rcLineBound;    // Parent line boundaries
            /// <summary>
            /// An inline character buffer of fixed size, not a pointer, so its width is part of the
            /// struct layout and of every field offset after it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string           wcSymbol;
            public double           nConfidence;    // Confidence of current symbol recognition.
            /// <summary>
            /// Without MarshalAs each bool marshals as a four-byte Win32 BOOL, so the six flags
            /// take 24 bytes before the two two-byte shorts.
            /// </summary>
            public bool             isbold;         // Does the symbol bolded?
            public bool             isitalic;       // Does the symbol italicized?
            public bool             isunderlined;   // Does the symbol underlined?
            public bool             isserif;        // Antiqua or Grotesk?
            public bool             ismonospace;    // Does symbol has a variable pitch?
            public bool             issmallcaps;    // Do letter is small or upper?
            public short            pointsize;      // Font size
            public short            fontid;         // Font ID index

        };

        // Returns true if DS Return code shows succesfull operation:
        public static bool IS_DS_SUCCESSFUL(int x)
        {
            // Masks only the top bit: OCR_OK (0) and every WRN code give 0 and return true, while
            // OCR_ERR_INTERNAL (0x820A2717) keeps the bit and returns false.
            return (x & unchecked((int)0x80000000)) == 0;
        }

        // Returns true if DS Return code shows unsuccesfull operation:
        public static bool IS_DS_FAILED(int x)
        {
            // The exact complement of IS_DS_SUCCESSFUL, so for any code exactly one of the two
            // returns true.
            return (x & unchecked((int)0x80000000)) != 0;
        }



        // ===================== OCR Tools DLL Import =====================

        // create new PAGELIST object
        [DllImport(DLLName)]
        public static extern int OCR_NewPagelist(out IntPtr pagelist);

        // add page to PAGELIST
        [DllImport(DLLName)]
        public static extern uint OCR_AddPage(IntPtr pagelist, UInt32 Page);

        // retrieve number of pages in PAGELIST object
        [DllImport(DLLName)]
        public static extern uint OCR_NumPages(IntPtr pagelist, out UInt32 nPages);


        // retrieve page number by zero-based index from PAGELIST object
        [DllImport(DLLName)]
        public static extern int OCR_GetPageByIndex(IntPtr pagelist, UInt32 nIndex, out UInt32 nPage);

        // delete previously allocated PAGELIST object
        [DllImport(DLLName)]
        public static extern int OCR_ReleasePagelist(out IntPtr pagelist);

        // create new INPUTFIELDARRAY object
        [DllImport(DLLName)]
        public static extern int OCR_NewInputFields(out IntPtr infields);

        // add InputField to INPUTFIELDARRAY
        [DllImport(DLLName)]
        public static extern UInt32 OCR_AddInputField(IntPtr infields, PXO_InputField InField);

        // retrieve number of fields in INPUTFIELDARRAY
        [DllImport(DLLName)]
        public static extern uint OCR_NumInputFields(IntPtr infields, out UInt32 NumFields);

        // Get input field by zero-based index in INPUTFIELDARRAY object
        [DllImport(DLLName, EntryPoint = "OCR_GetInputFieldByIndex")]
        private static extern int OCR_GetInputFieldByIndexRaw(IntPtr infields, uint nIndex, IntPtr InField);

        // Mono cannot bring a struct with BStr fields back from native code, so the field is read
        // from the native memory here, and its BSTRs freed as the marshaller would free them.
        public static int OCR_GetInputFieldByIndex(IntPtr infields, uint nIndex, out PXO_InputField InField)
        {
            Type t = typeof(PXO_InputField);
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(t));
            Func<string, IntPtr> at = name => p + (int)Marshal.OffsetOf(t, name);
            Func<string, double> number = name => BitConverter.Int64BitsToDouble(Marshal.ReadInt64(at(name)));
            Func<string, string> text = name =>
            {
                IntPtr b = Marshal.ReadIntPtr(at(name));
                string s = b == IntPtr.Zero ? null : Marshal.PtrToStringBSTR(b);
                if (b != IntPtr.Zero) Marshal.FreeBSTR(b);
                return s;
            };
            InField = new PXO_InputField();
            int ret = OCR_GetInputFieldByIndexRaw(infields, nIndex, p);
            if (IS_DS_SUCCESSFUL(ret))
            {
                InField.left = number("left");
                InField.bottom = number("bottom");
                InField.right = number("right");
                InField.top = number("top");
                InField.nPage = (uint)Marshal.ReadInt32(at("nPage"));
                InField.whitelist = text("whitelist");
                InField.blacklist = text("blacklist");
                InField.label = text("label");
            }
            Marshal.FreeHGlobal(p);
            return ret;
        }

        // delete previously allocated INPUTFIELDARRAY
        [DllImport(DLLName)]
        public static extern int OCR_ReleaseInputFields(out IntPtr infields);

        // initialize INPUTFIELDARRAY by pages from PAGELIST
        [DllImport(DLLName)]
        public static extern int OCR_PagesToInputFields(IntPtr infields, PXO_InputField InField, IntPtr pagelist);

        // save INPUTFIELDARRAY object as template in XML format
        [DllImport(DLLName)]
        public static extern int OCR_SaveTemplateW(IntPtr infields, [MarshalAs(UnmanagedType.LPWStr)] string fName);

        // load INPUTFIELDARRAY object from template
        [DllImport(DLLName)]
        public static extern int OCR_LoadTemplateW(IntPtr infields, [MarshalAs(UnmanagedType.LPWStr)] string fName);

        // ================= OCR Tools =================

        // initialize environment and setup license key
        [DllImport(DLLName)]
        public static extern int OCR_Init(out IntPtr pdf, [MarshalAs(UnmanagedType.LPStr)] string key, [MarshalAs(UnmanagedType.LPStr)] string devCode);

        // Load input PDF document to perform Optical Character Recognition:
        [DllImport(DLLName)]
        public static extern int OCR_LoadW(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string fName);

        // Output PDF document as result of OCR:
        [DllImport(DLLName)]
        public static extern int OCR_SaveW(IntPtr pdf,  [MarshalAs(UnmanagedType.LPWStr)] string fName);

        // Retrieve number of pages in recognized document:
        [DllImport(DLLName)]
        public static extern int OCR_GetNumInputPages(IntPtr pdf, out UInt32 nPages);

        // Perform OCR with settings Options.
        // Writes the output PDF file with a searchable mode.
        // Options go [In] here and below: the library only reads them, and Mono cannot copy a
        // struct with BStr fields back.
        [DllImport(DLLName)]
        public static extern int OCR_MakeSearchable(IntPtr pdf, [In] ref PXO_Options Options, IntPtr pagelist);
        
        // Perform OCR with extended settings
        [DllImport(DLLName)]
        public static extern int OCR_MakeSearchableEx(IntPtr pdf, [In] ref PXO_OptionsEx Options, IntPtr pagelist);
                                                                                        
        // Perform OCR on portion of source rasterized pages.
        // If PAGELIST object is provided than OCR is executed on this pages only.
        // If PAGELIST is 0, all source pages are recognized.
        // Recognized text may array of null-terminated strings, separated by delim.
        // If delim is NULL, source strings just concatenated.
        [DllImport(DLLName)] 
        public static extern int OCR_GetText(IntPtr pdf, [In] ref PXO_Options Options, [Out, MarshalAs(UnmanagedType.BStr)] out string bstrTextOut, IntPtr pagelist, [MarshalAs(UnmanagedType.LPWStr)] string delim);

        // Perform OCR on one field.
        // Rectangle positions described in PDF format Units (Points).
        [DllImport(DLLName)]
        public static extern int OCR_GetField(IntPtr pdf, [In] ref PXO_Options Options, [Out, MarshalAs(UnmanagedType.BStr)] out string TextOut, PXO_InputField InField, uint Flags);
        
        // Perform OCR on arount of fields.
        // Results of OCR loading splitted by delim string.
        // If delim is null, all results will be joined result text one-by-one, without any delimiters
        [DllImport(DLLName)]
        public static extern int OCR_GetFields(IntPtr pdf, [In] ref PXO_Options Options, [Out, MarshalAs(UnmanagedType.BStr)] out string TextOut, IntPtr infields, [MarshalAs(UnmanagedType.LPWStr)] string delim, uint Flags);
        
        // Set customer's callback function to track OCR state
        [DllImport(DLLName)]
        public static extern int OCR_SetCallback(IntPtr pdf, PXO_CALLBACK_FUNC clbFn, int clbParam);

        // Release document and remove input>PDF memory stream:
        [DllImport(DLLName)]
        public static extern int OCR_Delete(IntPtr pdf);

        // Finalize envirinment:
        [DllImport(DLLName)]
        public static extern int OCR_Finalize();

        // Process OCR on current page from rasterized image (or pdf embed image). Return list of regions.
        // Destroyed by function OCRp_FreePage
        [DllImport(DLLName)]
        public static extern int OCRp_Page(
            IntPtr pdf,                 // Document presented as APIDocument object
            UInt32 npage,               // Zero-based page index of PDF document. 
            [In] ref PXO_Options Options,    // OCR options
            out IntPtr PageResults,     // Result of OCR on page.
                                        // Root OCR object, OCR_Page.
                                        // Destroy by OCRp_FreePage function.
            out OCR_RasterPageSettings RasterSettings);  // Page rendering settings

        // Perform Optical Character Recognition only on one PDF field on input PDF document
        // Destroyed by function OCRp_FreePage     
        [DllImport(DLLName)]
        public static extern int OCRp_Field(
            IntPtr pdf,                         // Document presented as APIDocument object
            PXO_InputField InField,             // Input field
            [In] ref PXO_Options Options,            // OCR options
            out IntPtr PageResults,             // Recognized symbols, an OCR_Page pointer.
                                                // Destroy by OCRp_FreePage function.
            out OCR_RasterPageSettings RasterSettings);  // Page rendering settings

        // Return whole PageResults as text.
        // Text output is available as BSTR object
        [DllImport(DLLName)]
        public static extern int OCRp_PageText(IntPtr PageResults, [Out, MarshalAs(UnmanagedType.BStr)] out string TextOut);

        // Retrieve the number of regions on the page OCR results object
        [DllImport(DLLName)]
        public static extern int OCRp_RegionCountFromPage(IntPtr PageResults, out UInt32 RegionCount);

        // Return handle of subregion by its index. [0-RegionCount] range.
        // Destroyed simultaneously with page by function OCRp_FreePage
        [DllImport(DLLName)]
        public static extern int OCRp_GetRegionFromPage(
            IntPtr PageResults,     // Recognized symbols, an page results pointer
            UInt32 Region,          // Region index, must be in [0-RegionCount] range
            out IntPtr RegionResults);   // Output symbols descriptor 

        // Retrieve the number of symbols in the region
        [DllImport(DLLName)]
        public static extern int OCRp_SymbolCountFromRegion(
            IntPtr RegionResults,   // Recognized symbols, an reegion results pointer
            out UInt32 SymbolCount);     //Output symbols count, obtained from  region

        // Get one recognized symbol, by index in 0-SymbolCount of current recognized region.
        // Destroyed simultaneously with page by function OCRp_FreePage
        [DllImport(DLLName)]
        public static extern int OCRp_GetSymbolFromRegion(
            IntPtr RegionResults,   // Recognized symbols, an reegion results pointer
            UInt32 Symbol,          // Symbol index, must be in [0-SymbolCount] range
            out OCR_SymbolBox pSymbolBox);  // Output symbol results, coordinates in page pixels and symbol code 

        // Convert RECT coordinates from raster image coordinates in pixels to PDF Coordinates
        [DllImport(DLLName)]
        public static extern int OCRp_RasterRectToPDF(
                RECT SourceRect,
                OCR_RasterPageSettings RasterSettings,
                out Double left,
                out Double bottom,
                out Double right,
                out Double top);

        // Delete page from memory. Automatically destroys all the object hierarchy on page
        [DllImport(DLLName)]
        public static extern int OCRp_FreePage(ref IntPtr PageResults);

    }
}
