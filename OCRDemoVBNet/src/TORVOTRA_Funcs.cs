/*
 * Declares the managed side of a native text-recognition library: enums and a packed options
 * struct whose numeric values and field order must match what the library expects, plus extern
 * entry points called through P/Invoke. A caller runs OCR_Init to fill an instance handle, passes
 * that handle to the load, callback, recognize and save calls, and ends with OCR_Delete and
 * OCR_Finalize. The language enum doubles as an index into two parallel tables of language names
 * and codes. Every extern returns an Int32 result code, which IS_DS_SUCCESSFUL and IS_DS_FAILED
 * classify by its top bit. A delegate handed to OCR_SetCallback must stay referenced from managed
 * code for as long as the library may call it, or the garbage collector can reclaim it.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace OCRDemoVBNet
{
    /// <summary>
    /// Holds no instance state; every member is a constant, a static table, an extern or a nested
    /// type, so callers use the class name directly.
    /// </summary>
    public class TORVOTRA_Funcs
    {
        /// <summary>
        /// Every DllImport below binds to this one file name, so changing it redirects all the
        /// externs at once.
        /// </summary>
        const String DLLName = "OcrTools.x86.dll";

        ///<summary>Language IDs</summary>
        public enum PXO_Language
        {
            /// <summary>
            /// Members count up from 0 in the same order as OCR_LangFullArrayW and OCR_LangArrayW,
            /// so a cast to int indexes both tables; for example PXO_German is 2, giving "german"
            /// and "deu".
            /// </summary>
            PXO_English = 0,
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
            /// <summary>
            /// PXO_Arabic is 36, the last real language, so the member after it equals 37 and
            /// serves as the language count.
            /// </summary>
            PXO_Arabic,

            // hidden from user
            PXO_LanguageSize
        }
     
        ///<summary>OCR Options</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PXO_Options
        {
            ///<summary>OCR language</summary>
            public PXO_Language lang;

            ///<summary>OCR Text Region Selection</summary>
            public OCR_RegionMode RegionMode;

            ///<summary>Only these symbols are used in 'recognize'</summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string whitelist;

            ///<summary>These symbols are excluded from 'recognize'</summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string blacklist;

            ///<summary>Path to Tesseract training data</summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string DataPath;

            ///<summary>Image processing flags</summary>
            public Int32 ImageFlags;

            ///<summary>Final raster dpi.​</summary>
            public Int32 raster_dpi;

            ///<summary>reserved</summary>
            public Int32 reserved;
        }
        ///<summary>Callback running stages</summary>
        public enum PXO_CallbackStage
        {
            /// <summary>
            /// Numbering starts at 1, so 0 matches none of these stages.
            /// </summary>
            PXOClb_Start = 1,
            PXOClb_Processing,
            PXOClb_Finish
        }
        ///<summary>OCR Text Region Selection</summary>
        public enum OCR_RegionMode
        {
            /// <summary>
            /// The gaps in these numbers are part of the native contract, since the value is copied
            /// as-is into PXO_Options.RegionMode; renumbering a member changes which mode the
            /// library receives.
            /// </summary>
            OCR_Auto = 1,
            OCR_SingleColumn = 4,
            OCR_VerticalText = 5,
            OCR_Block = 6,
            OCR_Line = 7,
            OCR_Word = 8,
            OCR_Symbol = 10,

            /// <summary>
            /// This value sits far outside the other modes, so it cannot be mistaken for any of
            /// them.
            /// </summary>
            OCR_AutoRotateImageOnly = 999
        };
        ///<summary>Image processing flags, combine with | operator</summary>
        public enum OCR_ImageProcessingFlags
        {
            /// <summary>
            /// Zero sets no bits, so ORing it into other flags changes nothing; it only means that
            /// none of the other options are chosen.
            /// </summary>
            OCR_Image_NoRotate = 0,
            /// <summary>
            /// The next three flags are separate single bits (1, 2, 4), so any mix of them can be
            /// ORed together and stored in PXO_Options.ImageFlags.
            /// </summary>
            OCR_Image_Autorotate = 1,
            OCR_Image_EdgeRefine = 2,
            OCR_Image_GaussianBlur = 4,
            /// <summary>
            /// Bit 8 is independent of the cleanup bits above and can be combined with them.
            /// </summary>
            OCR_Image_SuppressOutput = 8,

            /// <summary>
            /// 17 is 16 plus 1, so this value also sets the OCR_Image_Autorotate bit; a test such
            /// as (flags &amp; OCR_Image_Autorotate) != 0 is true for it as well.
            /// </summary>
            OCR_Image_FastAutorotate = 17,

            ///<summary>Form pieces of text into lines in text!  By default text for each rectangle are places as new lines in output stream.</summary>
            OCR_Text_PlaceByLines = 32
        };
        ///<summary>A callback function for OCR routines</summary>
        public delegate bool PXO_CALLBACK_FUNC(int state, int level, ref Int32 param);

        ///<summary>Available languages count</summary>
        public const int OCR_NUM_LANGUAGES = (int)PXO_Language.PXO_LanguageSize;

        ///<summary>Language full names</summary>
        public static readonly String[] OCR_LangFullArrayW =
            {
            "english",
            "french",
            "german",
            "ukrainian",
            "russian",
            "chinese_simplified",
            "chinese_traditiona",
            "swedish",
            "indonesian",
            "slovenian",
            "serbian",
            "tagalog",
            "turkish",
            "hungarian",
            "finnish",
            "italian",
            "dutch",
            "norwegian",
            "japanese",
            "vietnamese",
            "spanish",
            "slovakian",
            "korean",
            "greek",
            "portuguese",
            "bulgarian",
            "latvain",
            "lithuanian",
            "polish",
            "danish",
            "czech",
            "catalan",
            "romanian",
            "hindi",
            "thai",
            "hebrew",
            "arabic"
        };
        ///<summary>Language codes (to use with another function parameters)</summary>
        public static readonly String[] OCR_LangArrayW =
            {
            "eng",
            "fra",
            "deu",
            "ukr",
            "rus",
            "chi_sim",
            "chi_tra",
            "swe",
            "ind",
            "slv",
            "srp",
            "tgl",
            "tur",
            "hun",
            "fin",
            "ita",
            "nld",
            "nor",
            "jpn",
            "vie",
            "spa",
            "slk",
            "kor",
            "ell",
            "por",
            "bul",
            "lav",
            "lit",
            "pol",
            "dan",
            "ces",
            "cat",
            "rom",
            "hin",
            "tha",
            "heb",
            "ara"
        };

        ///<summary>Initialize OCR functionality. Call before OCR-related main DLL calls.</summary>
        ///<param name="pdf">main pdf-lib instance</param>
        ///<param name="key">OCR DLL License Key.​</param>
        ///<param name="devCode">OCR DLL license developer code.</param>
        [DllImport(DLLName)]
        public static extern Int32 OCR_Init(ref Int32 pdf, [MarshalAs(UnmanagedType.LPStr)] String key, [MarshalAs(UnmanagedType.LPStr)] String devCode);

        ///<summary>Load an image into memory and initialize to be OCR'ed. That is, make it a current OCR target.</summary>
        ///<param name="pdf">main pdf-lib instance</param>
        ///<param name="fName">file of the input image to pass to OCR.  Unicode version.</param>
        [DllImport(DLLName)]
        public static extern Int32 OCR_LoadW(Int32 pdf, [MarshalAs(UnmanagedType.LPWStr)] String fName);

        ///<summary>Save an OCR'ed image with recognized text to the specified file.</summary>
        ///<param name="pdf">OCR main instance</param>
        ///<param name="fName">the name of image file to save OCR'ed image including recognized text as PDF. Unicode version</param>
        [DllImport(DLLName)]
        public static extern Int32 OCR_SaveW(Int32 pdf, [MarshalAs(UnmanagedType.LPWStr)] String fName);

        ///<summary>Detects and recognizes the text from the image.</summary>
        ///<param name="Options">pointer to PXO Options, see PXO_OPTIONS structure</param>
        ///<param name="pagelist">Specifies the set of pages to process. You can then process those pages one at a time. Passing Nil (VB.Net) or null (VC++) results in all pages being processed.</param>
        // Options go [In]: the library only reads them, and Mono cannot copy a struct with BStr
        // fields back.
        [DllImport(DLLName)]
        public static extern Int32 OCR_MakeSearchable(Int32 pdf, [In] ref PXO_Options Options, IntPtr pagelist);

        ///<summary>Register a function that should be called periodically for progress / page completion and / or abort functionality</summary>
        ///<param name="pdf">main OCR instance</param>
        ///<param name="clbFn"> A pointer to a function to execute periodically. If this parameter is zero, no functions will be executed.</param>
        ///<param name="clbParam">A lParam to pass to each execution of the callback function executed.</param>
        [DllImport(DLLName)]
        public static extern Int32 OCR_SetCallback(Int32 pdf, PXO_CALLBACK_FUNC clbFn, Int32 clbParam);

        ///<summary>Delete OCR instance</summary>
        ///<param name="pdf">main OCR instance</param>
        [DllImport(DLLName)]
        public static extern Int32 OCR_Delete(Int32 pdf);

        ///<summary>Uninitialize OCR functionality. Call after all OCR-related calls are finished.</summary>
        [DllImport(DLLName)]
        public static extern Int32 OCR_Finalize();

        /// <summary>
        /// Returns true for zero and for every positive result code; for example, 0 and 5 both
        /// count as success.
        /// </summary>
        public static bool IS_DS_SUCCESSFUL(Int32 x)
        {
            // The literal 0x80000000 is a uint, so both operands are widened to long, and a
            // negative Int32 is sign-extended with bit 31 set. The test therefore comes down to x
            // >= 0; for example, -1 gives a nonzero AND and counts as failure.
            return ((x & 0x80000000) == 0);
        }
        /// <summary>
        /// This is the exact complement of IS_DS_SUCCESSFUL: for any code, exactly one of the two
        /// returns true.
        /// </summary>
        public static bool IS_DS_FAILED(Int32 x)
        {
            // Tests the same top bit, so every negative code, such as int.MinValue or -1, counts
            // as a failure.
            return ((x & 0x80000000) != 0);
        }
    }
}
