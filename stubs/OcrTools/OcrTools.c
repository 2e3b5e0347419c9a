/*
 * OcrTools: a stand-in of our own for the OCR vendor's OcrTools.x86.dll and OcrTools.x64.dll,
 * Windows libraries that can't be had here. It holds every function that the two TORVOTRA_Funcs
 * copies declare, and no other, and hands the real work to Debian's poppler (reading and
 * rasterizing PDF pages), leptonica (filters and turns) and tesseract (recognition, orientation
 * detection and its PDF renderer for the searchable result).
 * One source builds both libraries: with OCR_HANDLE32 the instance handle is an Int32 (002's
 * declarations), otherwise it is pointer-sized (003's).
 * No key is valid here: OCR_Init answers OCR_WRN_NOTLICENSED for every key.
 * Strings arrive as UTF-16 (LPWStr) or as BSTRs (a 4-byte byte count before the UTF-16 text, as
 * Mono marshals them); strings handed back are BSTRs allocated that way with malloc.
 */
#include <glib.h>
#include <glib/gstdio.h>
#include <poppler.h>
#include <cairo.h>
#include <leptonica/allheaders.h>
#include <tesseract/capi.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

#define OCR_OK                  0
#define OCR_ERR_INVARG          ((int)0x820A0001)
#define OCR_ERR_USER_BREAK      ((int)0xC20A01F4)
#define OCR_ERR_DOCNOTREAD      ((int)0x820A2711)
#define OCR_ERR_WRONGPAGENUMBER ((int)0x820A2712)
#define OCR_ERR_DOCHASNOPAGES   ((int)0x820A2713)
#define OCR_WRN_NOTLICENSED     ((int)0x420A2715)
#define OCR_WRN_NORESULTS       ((int)0x420A2716)
#define OCR_ERR_INTERNAL        ((int)0x820A2717)
#define OCR_ERR_POINTER         ((int)0x820A2718)
#define OCR_WRN_NOTROTATED      ((int)0x420A2719)
#define OCR_WRN_FIELDBOUNDS     ((int)0x420A271A)
#define OCR_ERR_FIELDBOUNDS     ((int)0x820A271B)
#define FAILED(rc) ((rc) < 0)

enum { F_AUTOROTATE = 1, F_EDGEREFINE = 2, F_GAUSSIANBLUR = 4, F_SUPPRESSOUTPUT = 8, F_PLACEBYLINES = 32 };
enum { CLB_START = 1, CLB_PROCESSING, CLB_FINISH };
enum { ORIGIN_TOPLEFT = 1, REGION_ROTATEONLY = 999 };
enum { K_INST = 1, K_PAGELIST, K_FIELDS, K_PAGE, K_REGION };

/* Tesseract's codes, in the order of PXO_Language. */
static const char *const codes[] = {
    "eng", "fra", "deu", "ukr", "rus", "chi_sim", "chi_tra", "swe", "ind", "slv", "srp", "tgl", "tur",
    "hun", "fin", "ita", "nld", "nor", "jpn", "vie", "spa", "slk", "kor", "ell", "por", "bul", "lav",
    "lit", "pol", "dan", "ces", "cat", "rom", "hin", "tha", "heb", "ara"};
#define NUM_LANGUAGES ((int)(sizeof codes / sizeof *codes))

#ifdef OCR_HANDLE32
typedef int32_t OCRH;
#else
typedef intptr_t OCRH;
#endif
typedef gunichar2 *BSTR;

/* The callers' structs, as Mono marshals them (Pack = 1). */
#pragma pack(push, 1)
typedef struct { int32_t lang, RegionMode; BSTR whitelist, blacklist, DataPath; uint32_t ImageFlags; int32_t raster_dpi, SecondLanguage; } PXO_Options;
typedef struct { int32_t lang, RegionMode; BSTR whitelist, blacklist, DataPath; uint32_t ImageFlags; int32_t rasterOcrDpi; uint32_t size; int32_t rasterOutputDpi; BSTR languagesList; } PXO_OptionsEx;
typedef struct { double left, bottom, right, top; uint32_t nPage; BSTR whitelist, blacklist, label; } PXO_InputField;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t X1, X2, Y1, Y2, Height; } OCR_Baseline;
typedef struct { int32_t imgDPI; double scalefactor, pdfwidth, pdfheight; int32_t imgwidth, imgheight; uint32_t flags; } OCR_RasterPageSettings;
typedef struct { RECT rcBound; OCR_Baseline LineBaseline; RECT rcLineBound; gunichar2 wcSymbol[2]; double nConfidence;
                 int32_t isbold, isitalic, isunderlined, isserif, ismonospace, issmallcaps; int16_t pointsize, fontid; } OCR_SymbolBox;
#pragma pack(pop)

typedef int32_t (*callback_t)(int32_t state, int32_t level, int32_t *param);
typedef struct { int kind; OCRH id; PopplerDocument *doc; callback_t clb; int32_t param; GBytes *result; } inst_t;
typedef struct { int kind; GArray *pages; } pagelist_t;
typedef struct { double left, bottom, right, top; uint32_t page; char *whitelist, *blacklist, *label; } field_t;
typedef struct { int kind; GArray *fields; } fields_t;
typedef struct { int kind; GArray *symbols; } region_t;
typedef struct { int kind; char *text; GPtrArray *regions; } page_t;

/* What one OCR call works with: its instance, its options and the tesseract it opened. */
typedef struct {
    inst_t *in;
    GString *langs;
    char *whitelist, *blacklist, *datapath, dir[32];
    uint32_t flags;
    int psm, dpi, outdpi, level;
    TessBaseAPI *api;
} job_t;

/* ---- handles: every object this library hands out is kept here, so an unknown one is told. */

static GPtrArray *live;
static OCRH last_id;

static void *track(void *o) {
    if (!live) live = g_ptr_array_new();
    g_ptr_array_add(live, o);
    return o;
}

static void *known(const void *o, int kind) {
    for (guint i = 0; o && live && i < live->len; i++)
        if (live->pdata[i] == o && *(const int *)o == kind) return (void *)o;
    return NULL;
}

static inst_t *instance(OCRH h) {
    for (guint i = 0; live && i < live->len; i++) {
        inst_t *in = live->pdata[i];
        if (in->kind == K_INST && in->id == h) return in;
    }
    return NULL;
}

/* ---- strings */

static char *utf8(const gunichar2 *w) { return w ? g_utf16_to_utf8(w, -1, NULL, NULL, NULL) : NULL; }

static char *filename(const gunichar2 *w) {
    char *s = utf8(w);
    return s ? g_strdelimit(s, "\\", '/') : NULL;
}

static BSTR bstr(const char *s) {
    glong n = 0;
    gunichar2 *w = g_utf8_to_utf16(s ? s : "", -1, NULL, &n, NULL);
    uint32_t *b = malloc(4 + (n + 1) * 2);
    b[0] = (uint32_t)n * 2;
    memcpy(b + 1, w, (n + 1) * 2);
    g_free(w);
    return (BSTR)(b + 1);
}

/* ---- tesseract */

static void remove_dir(const char *dir) {
    GDir *d = g_dir_open(dir, 0, NULL);
    for (const char *n; d && (n = g_dir_read_name(d));) {
        char *p = g_build_filename(dir, n, NULL);
        g_unlink(p);
        g_free(p);
    }
    if (d) g_dir_close(d);
    g_rmdir(dir);
}

/* The data folder's file for a tesseract language code. */
static char *data_file(const job_t *j, const char *code) { return g_strconcat(j->datapath, code, ".dat", NULL); }

/* Tesseract reads <code>.traineddata from one folder: a new folder gets links named so to the
 * data folder's <code>.dat files, osd among them where it is there. */
static TessBaseAPI *tess_open(job_t *j, const char *langs) {
    strcpy(j->dir, "/tmp/ocrtools-XXXXXX");
    if (!g_mkdtemp(j->dir)) return NULL;
    char *all = g_strconcat(langs, "+osd", NULL), **v = g_strsplit(all, "+", -1);
    for (char **c = v; *c; c++) {
        char *src = data_file(j, *c), *abs = g_canonicalize_filename(src, NULL);
        char *dst = g_strdup_printf("%s/%s.traineddata", j->dir, *c);
        if (symlink(abs, dst)) {}
        g_free(src), g_free(abs), g_free(dst);
    }
    g_strfreev(v), g_free(all);
    TessBaseAPI *api = TessBaseAPICreate();
    if (j->flags & F_SUPPRESSOUTPUT) TessBaseAPISetVariable(api, "debug_file", "/dev/null");
    if (TessBaseAPIInit3(api, j->dir, langs)) {
        TessBaseAPIDelete(api);
        remove_dir(j->dir);
        return NULL;
    }
    return api;
}

static void tess_close(job_t *j, TessBaseAPI *api) {
    if (!api) return;
    TessBaseAPIDelete(api);
    remove_dir(j->dir);
}

static void char_lists(job_t *j, const char *whitelist, const char *blacklist) {
    TessBaseAPISetVariable(j->api, "tessedit_char_whitelist", whitelist && *whitelist ? whitelist : j->whitelist ? j->whitelist : "");
    TessBaseAPISetVariable(j->api, "tessedit_char_blacklist", blacklist && *blacklist ? blacklist : j->blacklist ? j->blacklist : "");
}

/* ---- a job: the instance, the options and a tesseract for them */

static int add_lang(job_t *j, const char *code) {
    char *f = data_file(j, code);
    gboolean there = *code && g_file_test(f, G_FILE_TEST_IS_REGULAR);
    g_free(f);
    if (!there) return OCR_ERR_INVARG;
    if (j->langs->len) g_string_append_c(j->langs, '+');
    g_string_append(j->langs, code);
    return OCR_OK;
}

static void job_end(job_t *j) {
    tess_close(j, j->api);
    if (j->langs) g_string_free(j->langs, TRUE);
    g_free(j->whitelist), g_free(j->blacklist), g_free(j->datapath);
}

/* Looks up the instance and its document, reads the options and opens tesseract for them; a
 * languages list, where given, takes the place of lang and second. */
static int job_begin(job_t *j, OCRH h, int lang, int second, int region, const BSTR *lists, uint32_t flags,
                     int dpi, int outdpi, const BSTR list) {
    memset(j, 0, sizeof *j);
    if (!(j->in = instance(h))) return OCR_ERR_POINTER;
    if (!j->in->doc) return OCR_ERR_DOCNOTREAD;
    j->langs = g_string_new(NULL);
    j->whitelist = utf8(lists[0]), j->blacklist = utf8(lists[1]);
    j->datapath = lists[2] ? filename(lists[2]) : g_strdup("");
    j->flags = flags, j->dpi = dpi, j->outdpi = outdpi;
    j->psm = region == REGION_ROTATEONLY ? 0 : region;
    if (region == REGION_ROTATEONLY) j->flags |= F_AUTOROTATE;
    if (dpi <= 0 || outdpi < 0) return OCR_ERR_INVARG;
    int rc = OCR_OK;
    if (list && *list) {
        char *s = utf8(list), **v = g_strsplit(s, "+", -1);
        for (char **c = v; *c && !FAILED(rc); c++) rc = add_lang(j, *c);
        g_strfreev(v), g_free(s);
    } else if (lang < 0 || lang >= NUM_LANGUAGES || second < 0 || second >= NUM_LANGUAGES) {
        rc = OCR_ERR_INVARG;
    } else {
        rc = add_lang(j, codes[lang]);
        if (!FAILED(rc) && second != lang) rc = add_lang(j, codes[second]);
    }
    if (FAILED(rc)) return rc;
    if (!(j->api = tess_open(j, j->langs->str))) return OCR_ERR_INTERNAL;
    TessBaseAPISetPageSegMode(j->api, j->psm);
    char_lists(j, NULL, NULL);
    return OCR_OK;
}

static int job_options(job_t *j, OCRH h, const PXO_Options *o) {
    if (!o) return memset(j, 0, sizeof *j), OCR_ERR_POINTER;
    return job_begin(j, h, o->lang, o->SecondLanguage, o->RegionMode, &o->whitelist, o->ImageFlags, o->raster_dpi, 0, NULL);
}

static int step(job_t *j, int state, int level) {
    j->level = level;
    return !j->in->clb || j->in->clb(state, level, &j->in->param);
}

/* Ends the callbacks, then the job: a break skips the finish, and no text at all is a warning. */
static int job_finish(job_t *j, int rc, gboolean got_text) {
    if (rc != OCR_ERR_USER_BREAK) step(j, CLB_FINISH, j->level);
    job_end(j);
    return !FAILED(rc) && !got_text ? OCR_WRN_NORESULTS : rc;
}

/* The pages to work on: every page for no list, else the list's, each in the document; on a
 * failure there is no array to free. */
static int pages_of(job_t *j, const void *pagelist, GArray **pages) {
    int n = poppler_document_get_n_pages(j->in->doc);
    const pagelist_t *pl = known(pagelist, K_PAGELIST);
    if (pagelist && !pl) return OCR_ERR_POINTER;
    *pages = g_array_new(FALSE, FALSE, sizeof(guint32));
    if (!pagelist) {
        for (guint32 p = 0; p < (guint32)n; p++) g_array_append_val(*pages, p);
        return OCR_OK;
    }
    for (guint i = 0; i < pl->pages->len; i++) {
        guint32 p = g_array_index(pl->pages, guint32, i);
        if (p >= (guint32)n) return g_array_free(*pages, TRUE), *pages = NULL, OCR_ERR_WRONGPAGENUMBER;
        g_array_append_val(*pages, p);
    }
    return OCR_OK;
}

/* ---- pages */

static PIX *rasterize(PopplerDocument *doc, int n, int dpi, double *w, double *h) {
    PopplerPage *page = poppler_document_get_page(doc, n);
    poppler_page_get_size(page, w, h);
    int pw = (int)(*w * dpi / 72 + 0.5), ph = (int)(*h * dpi / 72 + 0.5);
    cairo_surface_t *s = cairo_image_surface_create(CAIRO_FORMAT_RGB24, pw, ph);
    cairo_t *cr = cairo_create(s);
    cairo_set_source_rgb(cr, 1, 1, 1);
    cairo_paint(cr);
    cairo_scale(cr, dpi / 72.0, dpi / 72.0);
    poppler_page_render_for_printing(page, cr);
    cairo_destroy(cr);
    cairo_surface_flush(s);
    PIX *pix = pixCreate(pw, ph, 32);
    l_uint32 *dst = pixGetData(pix);
    int wpl = pixGetWpl(pix), stride = cairo_image_surface_get_stride(s);
    const unsigned char *src = cairo_image_surface_get_data(s);
    for (int y = 0; y < ph; y++)
        for (int x = 0; x < pw; x++) {
            uint32_t v = ((const uint32_t *)(src + y * stride))[x];
            composeRGBPixel((v >> 16) & 255, (v >> 8) & 255, v & 255, dst + y * wpl + x);
        }
    pixSetResolution(pix, dpi, dpi);
    cairo_surface_destroy(s);
    g_object_unref(page);
    return pix;
}

static void replace(PIX **pix, PIX *by) {
    if (!by) return;
    pixDestroy(pix);
    *pix = by;
}

/* Turns the page upright by tesseract's orientation detection with osd.dat; gives the quarter
 * turns made, or -1 where the detection could not run. */
static int turn(job_t *j, PIX **pix) {
    job_t osd = *j;
    char *f = data_file(j, "osd");
    TessBaseAPI *api = g_file_test(f, G_FILE_TEST_IS_REGULAR) ? tess_open(&osd, "osd") : NULL;
    int deg = 0, q = -1;
    float conf, script_conf;
    const char *script;
    g_free(f);
    if (api) {
        TessBaseAPISetImage2(api, *pix);
        TessBaseAPISetSourceResolution(api, j->dpi);
        if (TessBaseAPIDetectOrientationScript(api, &deg, &conf, &script, &script_conf)) q = (4 - deg / 90) % 4;
    }
    tess_close(&osd, api);
    if (q > 0) replace(pix, pixRotateOrth(*pix, q));
    return q;
}

/* Rasterizes page n, turns and filters it as the options say and runs OCR on it, or on the
 * field's rectangle, calling back for each step. The page image stays in *out. */
static int ocr_page(job_t *j, int n, const field_t *field, uint32_t origin, PIX **out, double *w, double *h) {
    int rc = OCR_OK, quarters = 0, level = 4 * n;
    *out = NULL;
    if (n < 0 || n >= poppler_document_get_n_pages(j->in->doc)) return OCR_ERR_WRONGPAGENUMBER;
    if (!step(j, CLB_PROCESSING, level + 1)) return OCR_ERR_USER_BREAK;
    PIX *pix = rasterize(j->in->doc, n, j->dpi, w, h);
    *out = pix;
    if (j->flags & F_AUTOROTATE) {
        if (!step(j, CLB_PROCESSING, level + 2)) return OCR_ERR_USER_BREAK;
        if ((quarters = turn(j, out)) < 0) rc = OCR_WRN_NOTROTATED;
    }
    if (j->flags & F_EDGEREFINE) replace(out, pixUnsharpMasking(*out, 1, 0.5));
    if (j->flags & F_GAUSSIANBLUR) {
        L_KERNEL *k = makeGaussianKernel(2, 2, 1.0, 1.0);
        replace(out, pixConvolveRGB(*out, k));
        kernelDestroy(&k);
    }
    if (!step(j, CLB_PROCESSING, level + 3)) return OCR_ERR_USER_BREAK;
    int ppi = j->dpi;
    PIX *img = NULL;
    if (j->outdpi && j->outdpi != j->dpi) {
        /* The page images are written at the output DPI: OCR runs on the raster made at the OCR DPI,
         * brought to the output image's size, so that the results fit that image. */
        img = rasterize(j->in->doc, n, j->outdpi, w, h);
        if (quarters > 0) replace(&img, pixRotateOrth(img, quarters));
        replace(out, pixScaleToSize(*out, pixGetWidth(img), pixGetHeight(img)));
        ppi = j->outdpi;
    }
    TessBaseAPISetImage2(j->api, *out);
    TessBaseAPISetSourceResolution(j->api, ppi);
    if (field) {
        double s = ppi / 72.0, W = pixGetWidth(*out), H = pixGetHeight(*out);
        double x0 = field->left * s, x1 = field->right * s;
        double y0 = origin == ORIGIN_TOPLEFT ? field->top * s : H - field->top * s;
        double y1 = origin == ORIGIN_TOPLEFT ? field->bottom * s : H - field->bottom * s;
        double l = MAX(MIN(x0, x1), 0), r = MIN(MAX(x0, x1), W), t = MAX(MIN(y0, y1), 0), b = MIN(MAX(y0, y1), H);
        if (l >= r || t >= b) return OCR_ERR_FIELDBOUNDS;
        if (l != MIN(x0, x1) || r != MAX(x0, x1) || t != MIN(y0, y1) || b != MAX(y0, y1)) rc = OCR_WRN_FIELDBOUNDS;
        TessBaseAPISetRectangle(j->api, (int)l, (int)t, (int)(r - l), (int)(b - t));
    }
    if (TessBaseAPIRecognize(j->api, NULL)) rc = OCR_ERR_INTERNAL;
    if (img) {
        TessBaseAPISetInputImage(j->api, pixClone(img)); /* tesseract takes it over */
        replace(out, img);
    }
    if (FAILED(rc)) return rc;
    if (!step(j, CLB_PROCESSING, level + 4)) return OCR_ERR_USER_BREAK;
    return rc;
}

/* Keeps the first failure, else the last warning. */
static int worst(int rc, int next) { return FAILED(rc) || next == OCR_OK ? rc : next; }

/* The recognised text: tesseract's own, or with OCR_Text_PlaceByLines its lines one by one. */
static char *text_of(job_t *j, gboolean *got) {
    char *t = j->psm ? TessBaseAPIGetUTF8Text(j->api) : NULL;
    char *s = g_strdup(t ? t : "");
    if (t) TessDeleteText(t);
    for (const char *c = s; *c; c++)
        if (!g_ascii_isspace(*c)) *got = TRUE;
    if (!(j->flags & F_PLACEBYLINES) || !*got) return s;
    GString *lines = g_string_new(NULL);
    TessResultIterator *it = TessBaseAPIGetIterator(j->api);
    do {
        char *line = TessResultIteratorGetUTF8Text(it, RIL_TEXTLINE);
        if (line) g_string_append(g_string_append(lines, g_strchomp(line)), "\n");
        TessDeleteText(line);
    } while (TessResultIteratorNext(it, RIL_TEXTLINE));
    TessResultIteratorDelete(it);
    g_free(s);
    return g_string_free(lines, FALSE);
}

/* ---- the instance */

EXPORT int OCR_Init(OCRH *pdf, const char *key, const char *devCode) {
    (void)key, (void)devCode;
    if (!pdf) return OCR_ERR_POINTER;
    inst_t *in = track(g_new0(inst_t, 1));
    in->kind = K_INST;
    *pdf = in->id = ++last_id;
    return OCR_WRN_NOTLICENSED;
}

static void unload(inst_t *in) {
    if (in->doc) g_object_unref(in->doc);
    if (in->result) g_bytes_unref(in->result);
    in->doc = NULL, in->result = NULL;
}

EXPORT int OCR_Delete(OCRH pdf) {
    inst_t *in = instance(pdf);
    if (!in) return OCR_ERR_POINTER;
    unload(in);
    g_ptr_array_remove_fast(live, in);
    g_free(in);
    return OCR_OK;
}

EXPORT int OCR_Finalize(void) {
    while (live && live->len) {
        guint i = 0;
        while (i < live->len && *(int *)live->pdata[i] != K_INST) i++;
        if (i == live->len) break;
        OCR_Delete(((inst_t *)live->pdata[i])->id);
    }
    return OCR_OK;
}

EXPORT int OCR_LoadW(OCRH pdf, const gunichar2 *fName) {
    inst_t *in = instance(pdf);
    if (!in || !fName) return OCR_ERR_POINTER;
    unload(in);
    char *name = filename(fName), *abs = g_canonicalize_filename(name, NULL), *uri = g_filename_to_uri(abs, NULL, NULL);
    in->doc = uri ? poppler_document_new_from_file(uri, NULL, NULL) : NULL;
    g_free(name), g_free(abs), g_free(uri);
    if (!in->doc) return OCR_ERR_DOCNOTREAD;
    if (poppler_document_get_n_pages(in->doc) == 0) return unload(in), OCR_ERR_DOCHASNOPAGES;
    return OCR_OK;
}

EXPORT int OCR_GetNumInputPages(OCRH pdf, uint32_t *nPages) {
    inst_t *in = instance(pdf);
    if (!in || !nPages) return OCR_ERR_POINTER;
    if (!in->doc) return OCR_ERR_DOCNOTREAD;
    *nPages = poppler_document_get_n_pages(in->doc);
    return OCR_OK;
}

EXPORT int OCR_SetCallback(OCRH pdf, callback_t clbFn, int32_t clbParam) {
    inst_t *in = instance(pdf);
    if (!in) return OCR_ERR_POINTER;
    in->clb = clbFn, in->param = clbParam;
    return OCR_OK;
}

EXPORT int OCR_SaveW(OCRH pdf, const gunichar2 *fName) {
    inst_t *in = instance(pdf);
    if (!in || !fName) return OCR_ERR_POINTER;
    if (!in->result) return OCR_ERR_INVARG;
    char *name = filename(fName);
    gsize n;
    const char *data = g_bytes_get_data(in->result, &n);
    gboolean ok = g_file_set_contents(name, data, n, NULL);
    g_free(name);
    return ok ? OCR_OK : OCR_ERR_INVARG;
}

/* ---- recognition */

/* Each page image with its recognised text as an invisible layer, by tesseract's PDF renderer. */
static int make_searchable(job_t *j, int rc, const void *pagelist) {
    GArray *pages = NULL;
    gboolean got = FALSE;
    if (!FAILED(rc)) rc = pages_of(j, pagelist, &pages);
    if (FAILED(rc)) return job_end(j), rc;
    if (j->in->result) g_bytes_unref(j->in->result), j->in->result = NULL;
    char *base = g_build_filename(j->dir, "searchable", NULL), *out = g_strconcat(base, ".pdf", NULL);
    TessResultRenderer *renderer = TessPDFRendererCreate(base, j->dir, FALSE);
    TessResultRendererBeginDocument(renderer, "");
    if (!step(j, CLB_START, 0)) rc = OCR_ERR_USER_BREAK;
    for (guint i = 0; i < pages->len && !FAILED(rc); i++) {
        PIX *pix;
        double w, h;
        rc = worst(rc, ocr_page(j, g_array_index(pages, guint32, i), NULL, 0, &pix, &w, &h));
        if (!FAILED(rc)) {
            g_free(text_of(j, &got));
            TessResultRendererAddImage(renderer, j->api);
        }
        pixDestroy(&pix);
    }
    TessResultRendererEndDocument(renderer);
    TessDeleteResultRenderer(renderer);
    gchar *data;
    gsize n;
    if (!FAILED(rc) && g_file_get_contents(out, &data, &n, NULL)) j->in->result = g_bytes_new_take(data, n);
    else if (!FAILED(rc)) rc = OCR_ERR_INTERNAL;
    g_free(base), g_free(out), g_array_free(pages, TRUE);
    return job_finish(j, rc, got);
}

EXPORT int OCR_MakeSearchable(OCRH pdf, PXO_Options *Options, void *pagelist) {
    job_t j;
    return make_searchable(&j, job_options(&j, pdf, Options), pagelist);
}

EXPORT int OCR_MakeSearchableEx(OCRH pdf, PXO_OptionsEx *o, void *pagelist) {
    job_t j;
    memset(&j, 0, sizeof j);
    if (!o) return OCR_ERR_POINTER;
    if (o->size != sizeof *o) return OCR_ERR_INVARG;
    int rc = job_begin(&j, pdf, o->lang, o->lang, o->RegionMode, &o->whitelist, o->ImageFlags, o->rasterOcrDpi,
                       o->rasterOutputDpi, o->languagesList);
    return make_searchable(&j, rc, pagelist);
}

EXPORT int OCR_GetText(OCRH pdf, PXO_Options *Options, BSTR *bstrTextOut, void *pagelist, const gunichar2 *delim) {
    job_t j;
    GArray *pages = NULL;
    gboolean got = FALSE;
    if (bstrTextOut) *bstrTextOut = NULL;
    int rc = job_options(&j, pdf, Options);
    if (!FAILED(rc) && !bstrTextOut) rc = OCR_ERR_POINTER;
    if (!FAILED(rc)) rc = pages_of(&j, pagelist, &pages);
    if (FAILED(rc)) return job_end(&j), rc;
    GString *text = g_string_new(NULL);
    char *d = utf8(delim);
    if (!step(&j, CLB_START, 0)) rc = OCR_ERR_USER_BREAK;
    for (guint i = 0; i < pages->len && !FAILED(rc); i++) {
        PIX *pix;
        double w, h;
        rc = worst(rc, ocr_page(&j, g_array_index(pages, guint32, i), NULL, 0, &pix, &w, &h));
        pixDestroy(&pix);
        if (FAILED(rc)) break;
        char *t = text_of(&j, &got);
        g_string_append(text, i && d ? d : "");
        g_string_append(text, t);
        g_free(t);
    }
    if (!FAILED(rc)) *bstrTextOut = bstr(text->str);
    g_string_free(text, TRUE), g_free(d), g_array_free(pages, TRUE);
    return job_finish(&j, rc, got);
}

static void field_in(field_t *f, const PXO_InputField *src) {
    f->left = src->left, f->bottom = src->bottom, f->right = src->right, f->top = src->top, f->page = src->nPage;
    f->whitelist = utf8(src->whitelist), f->blacklist = utf8(src->blacklist), f->label = utf8(src->label);
}

static void field_clear(void *p) {
    field_t *f = p;
    g_free(f->whitelist), g_free(f->blacklist), g_free(f->label);
}

/* OCR of one field; its whitelist and blacklist, where set, replace the options'. */
static int field_text(job_t *j, const field_t *f, uint32_t origin, GString *text, gboolean *got) {
    PIX *pix;
    double w, h;
    char_lists(j, f->whitelist, f->blacklist);
    int rc = ocr_page(j, (int)MIN(f->page, (uint32_t)G_MAXINT), f, origin, &pix, &w, &h);
    pixDestroy(&pix);
    if (FAILED(rc)) return rc;
    char *t = text_of(j, got);
    g_string_append(text, t);
    g_free(t);
    return rc;
}

EXPORT int OCR_GetField(OCRH pdf, PXO_Options *Options, BSTR *TextOut, PXO_InputField InField, uint32_t Flags) {
    job_t j;
    gboolean got = FALSE;
    if (TextOut) *TextOut = NULL;
    int rc = job_options(&j, pdf, Options);
    if (!FAILED(rc) && !TextOut) rc = OCR_ERR_POINTER;
    if (FAILED(rc)) return job_end(&j), rc;
    field_t f;
    field_in(&f, &InField);
    GString *text = g_string_new(NULL);
    rc = step(&j, CLB_START, 0) ? field_text(&j, &f, Flags, text, &got) : OCR_ERR_USER_BREAK;
    if (!FAILED(rc)) *TextOut = bstr(text->str);
    g_string_free(text, TRUE), field_clear(&f);
    return job_finish(&j, rc, got);
}

EXPORT int OCR_GetFields(OCRH pdf, PXO_Options *Options, BSTR *TextOut, void *infields, const gunichar2 *delim, uint32_t Flags) {
    job_t j;
    gboolean got = FALSE;
    if (TextOut) *TextOut = NULL;
    int rc = job_options(&j, pdf, Options);
    fields_t *fs = known(infields, K_FIELDS);
    if (!FAILED(rc) && (!TextOut || !fs)) rc = OCR_ERR_POINTER;
    if (FAILED(rc)) return job_end(&j), rc;
    GString *text = g_string_new(NULL);
    char *d = utf8(delim);
    if (!step(&j, CLB_START, 0)) rc = OCR_ERR_USER_BREAK;
    for (guint i = 0; i < fs->fields->len && !FAILED(rc); i++) {
        g_string_append(text, i && d ? d : "");
        rc = worst(rc, field_text(&j, &g_array_index(fs->fields, field_t, i), Flags, text, &got));
    }
    if (!FAILED(rc)) *TextOut = bstr(text->str);
    g_string_free(text, TRUE), g_free(d);
    return job_finish(&j, rc, got);
}

/* ---- page lists */

EXPORT int OCR_NewPagelist(void **pagelist) {
    if (!pagelist) return OCR_ERR_POINTER;
    pagelist_t *pl = track(g_new0(pagelist_t, 1));
    pl->kind = K_PAGELIST;
    pl->pages = g_array_new(FALSE, FALSE, sizeof(guint32));
    *pagelist = pl;
    return OCR_OK;
}

EXPORT uint32_t OCR_AddPage(void *pagelist, uint32_t Page) {
    pagelist_t *pl = known(pagelist, K_PAGELIST);
    if (!pl) return OCR_ERR_POINTER;
    g_array_append_val(pl->pages, Page);
    return OCR_OK;
}

EXPORT uint32_t OCR_NumPages(void *pagelist, uint32_t *nPages) {
    pagelist_t *pl = known(pagelist, K_PAGELIST);
    if (!pl || !nPages) return OCR_ERR_POINTER;
    *nPages = pl->pages->len;
    return OCR_OK;
}

EXPORT int OCR_GetPageByIndex(void *pagelist, uint32_t nIndex, uint32_t *nPage) {
    pagelist_t *pl = known(pagelist, K_PAGELIST);
    if (!pl || !nPage) return OCR_ERR_POINTER;
    if (nIndex >= pl->pages->len) return OCR_ERR_INVARG;
    *nPage = g_array_index(pl->pages, guint32, nIndex);
    return OCR_OK;
}

EXPORT int OCR_ReleasePagelist(void **pagelist) {
    pagelist_t *pl = pagelist ? known(*pagelist, K_PAGELIST) : NULL;
    if (!pl) return OCR_ERR_POINTER;
    g_ptr_array_remove_fast(live, pl);
    g_array_free(pl->pages, TRUE);
    g_free(pl);
    *pagelist = NULL;
    return OCR_OK;
}

/* ---- input fields */

EXPORT int OCR_NewInputFields(void **infields) {
    if (!infields) return OCR_ERR_POINTER;
    fields_t *fs = track(g_new0(fields_t, 1));
    fs->kind = K_FIELDS;
    fs->fields = g_array_new(FALSE, FALSE, sizeof(field_t));
    g_array_set_clear_func(fs->fields, field_clear);
    *infields = fs;
    return OCR_OK;
}

EXPORT uint32_t OCR_AddInputField(void *infields, PXO_InputField InField) {
    fields_t *fs = known(infields, K_FIELDS);
    if (!fs) return OCR_ERR_POINTER;
    field_t f;
    field_in(&f, &InField);
    g_array_append_val(fs->fields, f);
    return OCR_OK;
}

EXPORT uint32_t OCR_NumInputFields(void *infields, uint32_t *NumFields) {
    fields_t *fs = known(infields, K_FIELDS);
    if (!fs || !NumFields) return OCR_ERR_POINTER;
    *NumFields = fs->fields->len;
    return OCR_OK;
}

EXPORT int OCR_GetInputFieldByIndex(void *infields, uint32_t nIndex, PXO_InputField *InField) {
    fields_t *fs = known(infields, K_FIELDS);
    if (!fs || !InField) return OCR_ERR_POINTER;
    if (nIndex >= fs->fields->len) return OCR_ERR_INVARG;
    const field_t *f = &g_array_index(fs->fields, field_t, nIndex);
    InField->left = f->left, InField->bottom = f->bottom, InField->right = f->right, InField->top = f->top;
    InField->nPage = f->page;
    InField->whitelist = f->whitelist ? bstr(f->whitelist) : NULL;
    InField->blacklist = f->blacklist ? bstr(f->blacklist) : NULL;
    InField->label = f->label ? bstr(f->label) : NULL;
    return OCR_OK;
}

EXPORT int OCR_ReleaseInputFields(void **infields) {
    fields_t *fs = infields ? known(*infields, K_FIELDS) : NULL;
    if (!fs) return OCR_ERR_POINTER;
    g_ptr_array_remove_fast(live, fs);
    g_array_free(fs->fields, TRUE);
    g_free(fs);
    *infields = NULL;
    return OCR_OK;
}

EXPORT int OCR_PagesToInputFields(void *infields, PXO_InputField InField, void *pagelist) {
    fields_t *fs = known(infields, K_FIELDS);
    pagelist_t *pl = known(pagelist, K_PAGELIST);
    if (!fs || !pl) return OCR_ERR_POINTER;
    for (guint i = 0; i < pl->pages->len; i++) {
        InField.nPage = g_array_index(pl->pages, guint32, i);
        OCR_AddInputField(fs, InField);
    }
    return OCR_OK;
}

/* A template is XML: <fields> holding one <field> a field, with its rectangle, page, lists and label. */
EXPORT int OCR_SaveTemplateW(void *infields, const gunichar2 *fName) {
    fields_t *fs = known(infields, K_FIELDS);
    if (!fs || !fName) return OCR_ERR_POINTER;
    GString *xml = g_string_new("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<fields>\n");
    for (guint i = 0; i < fs->fields->len; i++) {
        const field_t *f = &g_array_index(fs->fields, field_t, i);
        char l[G_ASCII_DTOSTR_BUF_SIZE], b[G_ASCII_DTOSTR_BUF_SIZE], r[G_ASCII_DTOSTR_BUF_SIZE], t[G_ASCII_DTOSTR_BUF_SIZE];
        g_string_append_printf(xml, "  <field left=\"%s\" bottom=\"%s\" right=\"%s\" top=\"%s\" page=\"%u\"",
                               g_ascii_dtostr(l, sizeof l, f->left), g_ascii_dtostr(b, sizeof b, f->bottom),
                               g_ascii_dtostr(r, sizeof r, f->right), g_ascii_dtostr(t, sizeof t, f->top), f->page);
        const char *names[] = {"whitelist", "blacklist", "label"}, *values[] = {f->whitelist, f->blacklist, f->label};
        for (int k = 0; k < 3; k++) {
            char *v = values[k] ? g_markup_printf_escaped(" %s=\"%s\"", names[k], values[k]) : NULL;
            g_string_append(xml, v ? v : "");
            g_free(v);
        }
        g_string_append(xml, "/>\n");
    }
    g_string_append(xml, "</fields>\n");
    char *name = filename(fName);
    gboolean ok = g_file_set_contents(name, xml->str, xml->len, NULL);
    g_free(name), g_string_free(xml, TRUE);
    return ok ? OCR_OK : OCR_ERR_INVARG;
}

static void template_field(GMarkupParseContext *ctx, const char *element, const char **names, const char **values,
                           gpointer data, GError **error) {
    (void)ctx, (void)error;
    if (strcmp(element, "field")) return;
    field_t f = {0};
    for (int k = 0; names[k]; k++) {
        const char *n = names[k], *v = values[k];
        if (!strcmp(n, "left")) f.left = g_ascii_strtod(v, NULL);
        else if (!strcmp(n, "bottom")) f.bottom = g_ascii_strtod(v, NULL);
        else if (!strcmp(n, "right")) f.right = g_ascii_strtod(v, NULL);
        else if (!strcmp(n, "top")) f.top = g_ascii_strtod(v, NULL);
        else if (!strcmp(n, "page")) f.page = (uint32_t)g_ascii_strtoull(v, NULL, 10);
        else if (!strcmp(n, "whitelist")) f.whitelist = g_strdup(v);
        else if (!strcmp(n, "blacklist")) f.blacklist = g_strdup(v);
        else if (!strcmp(n, "label")) f.label = g_strdup(v);
    }
    g_array_append_val(((fields_t *)data)->fields, f);
}

EXPORT int OCR_LoadTemplateW(void *infields, const gunichar2 *fName) {
    fields_t *fs = known(infields, K_FIELDS);
    if (!fs || !fName) return OCR_ERR_POINTER;
    char *name = filename(fName), *xml = NULL;
    gsize n;
    gboolean ok = g_file_get_contents(name, &xml, &n, NULL);
    if (ok) {
        GMarkupParser parser = {template_field, NULL, NULL, NULL, NULL};
        GMarkupParseContext *ctx = g_markup_parse_context_new(&parser, 0, fs, NULL);
        ok = g_markup_parse_context_parse(ctx, xml, n, NULL) && g_markup_parse_context_end_parse(ctx, NULL);
        g_markup_parse_context_free(ctx);
    }
    g_free(name), g_free(xml);
    return ok ? OCR_OK : OCR_ERR_DOCNOTREAD;
}

/* ---- page results: regions (tesseract's blocks) of symbols, in the page image's pixels */

static void free_page(page_t *pg) {
    for (guint i = 0; i < pg->regions->len; i++) {
        region_t *r = pg->regions->pdata[i];
        g_ptr_array_remove_fast(live, r);
        g_array_free(r->symbols, TRUE);
        g_free(r);
    }
    g_ptr_array_free(pg->regions, TRUE);
    g_free(pg->text);
    g_free(pg);
}

static page_t *page_results(job_t *j, gboolean *got) {
    page_t *pg = g_new0(page_t, 1);
    pg->kind = K_PAGE;
    pg->regions = g_ptr_array_new();
    pg->text = text_of(j, got);
    TessResultIterator *it = *got ? TessBaseAPIGetIterator(j->api) : NULL;
    const TessPageIterator *pi = it ? TessResultIteratorGetPageIteratorConst(it) : NULL;
    region_t *r = NULL;
    if (it) do {
        if (!r || TessPageIteratorIsAtBeginningOf(pi, RIL_BLOCK)) {
            r = track(g_new0(region_t, 1));
            r->kind = K_REGION;
            r->symbols = g_array_new(FALSE, TRUE, sizeof(OCR_SymbolBox));
            g_ptr_array_add(pg->regions, r);
        }
        OCR_SymbolBox b;
        memset(&b, 0, sizeof b);
        int x1, y1, x2, y2;
        BOOL bold, italic, underlined, mono, serif, smallcaps;
        int size, font;
        TessPageIteratorBoundingBox(pi, RIL_SYMBOL, &b.rcBound.left, &b.rcBound.top, &b.rcBound.right, &b.rcBound.bottom);
        TessPageIteratorBoundingBox(pi, RIL_TEXTLINE, &b.rcLineBound.left, &b.rcLineBound.top, &b.rcLineBound.right, &b.rcLineBound.bottom);
        TessPageIteratorBaseline(pi, RIL_TEXTLINE, &x1, &y1, &x2, &y2);
        b.LineBaseline = (OCR_Baseline){x1, x2, y1, y2, b.rcLineBound.bottom - b.rcLineBound.top};
        char *sym = TessResultIteratorGetUTF8Text(it, RIL_SYMBOL);
        glong units = 0;
        gunichar2 *wide = sym ? g_utf8_to_utf16(sym, -1, NULL, &units, NULL) : NULL;
        if (wide && units <= 2) memcpy(b.wcSymbol, wide, units * sizeof *wide);
        g_free(wide);
        TessDeleteText(sym);
        b.nConfidence = TessResultIteratorConfidence(it, RIL_SYMBOL);
        if (TessResultIteratorWordFontAttributes(it, &bold, &italic, &underlined, &mono, &serif, &smallcaps, &size, &font)) {
            b.isbold = bold, b.isitalic = italic, b.isunderlined = underlined, b.ismonospace = mono;
            b.isserif = serif, b.issmallcaps = smallcaps, b.pointsize = (int16_t)size, b.fontid = (int16_t)font;
        }
        g_array_append_val(r->symbols, b);
    } while (TessResultIteratorNext(it, RIL_SYMBOL));
    if (it) TessResultIteratorDelete(it);
    return track(pg);
}

static int page_job(job_t *j, int rc, int n, const field_t *field, void **PageResults, OCR_RasterPageSettings *rs) {
    gboolean got = FALSE;
    if (!FAILED(rc) && (!PageResults || !rs)) rc = OCR_ERR_POINTER;
    if (FAILED(rc)) return job_end(j), rc;
    *PageResults = NULL;
    PIX *pix = NULL;
    double w = 0, h = 0;
    rc = step(j, CLB_START, 0) ? ocr_page(j, n, field, 0, &pix, &w, &h) : OCR_ERR_USER_BREAK;
    if (!FAILED(rc)) {
        *rs = (OCR_RasterPageSettings){j->dpi, j->dpi / 72.0, w, h, pixGetWidth(pix), pixGetHeight(pix), j->flags};
        *PageResults = page_results(j, &got);
    }
    pixDestroy(&pix);
    return job_finish(j, rc, got);
}

EXPORT int OCRp_Page(OCRH pdf, uint32_t npage, PXO_Options *Options, void **PageResults, OCR_RasterPageSettings *RasterSettings) {
    job_t j;
    int rc = job_options(&j, pdf, Options);
    return page_job(&j, rc, (int)MIN(npage, (uint32_t)G_MAXINT), NULL, PageResults, RasterSettings);
}

EXPORT int OCRp_Field(OCRH pdf, PXO_InputField InField, PXO_Options *Options, void **PageResults, OCR_RasterPageSettings *RasterSettings) {
    job_t j;
    field_t f;
    field_in(&f, &InField);
    int rc = job_options(&j, pdf, Options);
    if (!FAILED(rc)) char_lists(&j, f.whitelist, f.blacklist);
    rc = page_job(&j, rc, (int)MIN(f.page, (uint32_t)G_MAXINT), &f, PageResults, RasterSettings);
    field_clear(&f);
    return rc;
}

EXPORT int OCRp_PageText(void *PageResults, BSTR *TextOut) {
    page_t *pg = known(PageResults, K_PAGE);
    if (!pg || !TextOut) return OCR_ERR_POINTER;
    *TextOut = bstr(pg->text);
    return OCR_OK;
}

EXPORT int OCRp_RegionCountFromPage(void *PageResults, uint32_t *RegionCount) {
    page_t *pg = known(PageResults, K_PAGE);
    if (!pg || !RegionCount) return OCR_ERR_POINTER;
    *RegionCount = pg->regions->len;
    return OCR_OK;
}

EXPORT int OCRp_GetRegionFromPage(void *PageResults, uint32_t Region, void **RegionResults) {
    page_t *pg = known(PageResults, K_PAGE);
    if (!pg || !RegionResults) return OCR_ERR_POINTER;
    if (Region >= pg->regions->len) return OCR_ERR_INVARG;
    *RegionResults = pg->regions->pdata[Region];
    return OCR_OK;
}

EXPORT int OCRp_SymbolCountFromRegion(void *RegionResults, uint32_t *SymbolCount) {
    region_t *r = known(RegionResults, K_REGION);
    if (!r || !SymbolCount) return OCR_ERR_POINTER;
    *SymbolCount = r->symbols->len;
    return OCR_OK;
}

EXPORT int OCRp_GetSymbolFromRegion(void *RegionResults, uint32_t Symbol, OCR_SymbolBox *pSymbolBox) {
    region_t *r = known(RegionResults, K_REGION);
    if (!r || !pSymbolBox) return OCR_ERR_POINTER;
    if (Symbol >= r->symbols->len) return OCR_ERR_INVARG;
    *pSymbolBox = g_array_index(r->symbols, OCR_SymbolBox, Symbol);
    return OCR_OK;
}

/* Pixels (top-left origin) to PDF points (bottom-left origin). */
EXPORT int OCRp_RasterRectToPDF(RECT SourceRect, OCR_RasterPageSettings RasterSettings, double *left, double *bottom,
                                double *right, double *top) {
    if (!left || !bottom || !right || !top) return OCR_ERR_POINTER;
    double s = RasterSettings.scalefactor, h = RasterSettings.pdfheight;
    *left = SourceRect.left / s, *right = SourceRect.right / s;
    *top = h - SourceRect.top / s, *bottom = h - SourceRect.bottom / s;
    return OCR_OK;
}

EXPORT int OCRp_FreePage(void **PageResults) {
    page_t *pg = PageResults ? known(*PageResults, K_PAGE) : NULL;
    if (!pg) return OCR_ERR_POINTER;
    g_ptr_array_remove_fast(live, pg);
    free_page(pg);
    *PageResults = NULL;
    return OCR_OK;
}
