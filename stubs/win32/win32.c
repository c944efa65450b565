/* Stand-in for the gdi32, user32 and kernel32 functions that Elmevio.dll imports and that Mono
 * lacks off Windows; Elmevio.dll.config maps those libraries here. Written from the callers
 * (Win32Gdi, NativeClipboard, ScrollPanel).
 *
 * A device context is the handle that Mono's Graphics.GetHdc returns: libgdiplus's own graphics
 * object, locked while the handle is out. Each drawing call unlocks it, draws through the GDI+ flat
 * API in device pixels with no world transform (as a DC ignores the Graphics' transform) and locks
 * it again. The DC's own settings (selected objects, text colour and alignment, background mode,
 * current position) are kept here per handle. The clipboard keeps its formats in process memory,
 * while X's CLIPBOARD selection is this process's.
 *
 * On a printer's page the cairo surface is PostScript in points. libgdiplus draws a pen's width
 * and places and sizes text in the surface's units, whatever the page unit and the pen's or font's
 * unit, so these are given as device pixels times pixel(). */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/uio.h>
#include <unistd.h>

typedef int BOOL;
typedef void *HDC, *HGDIOBJ;
typedef uint16_t WCHAR;
typedef struct { float x, y, w, h; } RectF;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;
typedef struct { unsigned style; int color; intptr_t hatch; } LOGBRUSH;

/* libgdiplus flat API */
int GdipGetDC(void *g, void **hdc);
int GdipReleaseDC(void *g, void *hdc);
int GdipSaveGraphics(void *g, unsigned *state);
int GdipRestoreGraphics(void *g, unsigned state);
int GdipResetWorldTransform(void *g);
int GdipSetPageUnit(void *g, int unit);
int GdipSetPageScale(void *g, float scale);
int GdipGetDpiX(void *g, float *dpi);
int GdipGetDpiY(void *g, float *dpi);
int GdipCreatePen1(unsigned argb, float width, int unit, void **pen);
int GdipSetPenWidth(void *pen, float width);
int GdipSetPenDashStyle(void *pen, int style);
int GdipSetPenLineCap197819(void *pen, int start, int end, int dash);
int GdipSetPenLineJoin(void *pen, int join);
int GdipDeletePen(void *pen);
int GdipCreateSolidFill(unsigned argb, void **brush);
int GdipSetSolidFillColor(void *brush, unsigned argb);
int GdipDeleteBrush(void *brush);
int GdipDrawLineI(void *g, void *pen, int x1, int y1, int x2, int y2);
int GdipDrawRectangleI(void *g, void *pen, int x, int y, int w, int h);
int GdipFillRectangleI(void *g, void *brush, int x, int y, int w, int h);
int GdipFillRectangle(void *g, void *brush, float x, float y, float w, float h);
int GdipCreateFontFamilyFromName(const WCHAR *name, void *collection, void **family);
int GdipGetGenericFontFamilySansSerif(void **family);
int GdipDeleteFontFamily(void *family);
int GdipGetEmHeight(void *family, int style, uint16_t *h);
int GdipGetCellAscent(void *family, int style, uint16_t *h);
int GdipGetCellDescent(void *family, int style, uint16_t *h);
int GdipGetFamilyName(void *family, WCHAR *name, int language);
int GdipCreateFont(void *family, float size, int style, int unit, void **font);
int GdipDeleteFont(void *font);
int GdipStringFormatGetGenericTypographic(void **format);
int GdipDrawString(void *g, const WCHAR *s, int n, void *font, const RectF *r, void *format, void *brush);
int GdipMeasureString(void *g, const WCHAR *s, int n, void *font, const RectF *r, void *format, RectF *box, int *chars, int *lines);
/* cairo: the inversion GDI+ has no operator for, and the kind of surface */
void cairo_save(void *ct);
void cairo_restore(void *ct);
void cairo_identity_matrix(void *ct);
void cairo_set_operator(void *ct, int op);
void cairo_set_source_rgb(void *ct, double r, double g, double b);
void cairo_rectangle(void *ct, double x, double y, double w, double h);
void cairo_fill(void *ct);
void *cairo_get_target(void *ct);
int cairo_surface_get_type(void *surface);
/* pango: the ascent that libgdiplus lays text out with */
void *pango_cairo_create_context(void *ct);
void *pango_font_description_new(void);
void pango_font_description_set_family(void *desc, const char *family);
void pango_font_description_set_style(void *desc, int style);
void pango_font_description_set_weight(void *desc, int weight);
void pango_font_description_set_absolute_size(void *desc, double size);
void pango_font_description_free(void *desc);
void *pango_context_get_metrics(void *context, void *desc, void *language);
int pango_font_metrics_get_ascent(void *metrics);
int pango_font_metrics_get_descent(void *metrics);
void pango_font_metrics_unref(void *metrics);
void g_object_unref(void *object);
/* xcb: the CLIPBOARD selection's owner, and the process of the client that made it (X-Resource) */
typedef struct { unsigned sequence; } XcbCookie;
typedef struct { const char *name; int id; } XcbExtension;
typedef struct { size_t count; XcbExtension *ext; uint8_t opcode, isvoid; } XcbRequest;
void *xcb_connect(const char *display, int *screen);
int xcb_connection_has_error(void *c);
XcbCookie xcb_intern_atom(void *c, uint8_t onlyIfExists, uint16_t length, const char *name);
uint32_t *xcb_intern_atom_reply(void *c, XcbCookie cookie, void **error);
XcbCookie xcb_get_selection_owner(void *c, uint32_t selection);
uint32_t *xcb_get_selection_owner_reply(void *c, XcbCookie cookie, void **error);
unsigned xcb_send_request(void *c, int flags, struct iovec *vector, const XcbRequest *request);
void *xcb_wait_for_reply(void *c, unsigned request, void **error);

enum { UnitPixel = 2, CAIRO_OPERATOR_DIFFERENCE = 23, CAIRO_SURFACE_TYPE_PDF = 1, CAIRO_SURFACE_TYPE_PS = 2 };
enum { OBJ_PEN = 1, OBJ_BRUSH, OBJ_FONT, MAX_DCS = 16 };
enum { OPAQUE = 2, TA_BOTTOM = 8, TA_BASELINE = 24 };

typedef struct Obj {
	int kind, stock, selected;
	void *gdip;              /* GpPen, GpBrush, or GpFont made for the surface's unit */
	void *family;            /* of a font, with its style and its sizes in pixels */
	int style;
	float size, ascent, descent, unit; /* a pen's size is its width in pixels */
} Obj;

typedef struct Dc {
	HDC hdc;
	Obj *pen, *brush, *font;
	void *textBrush;
	int textColor, bkMode, align, x, y;
	struct Dc *next;
} Dc;

static Dc *dcs;
/* Pages are painted on the UI thread and printed on a worker. libgdiplus's fonts (one pango font
 * map for all) are not thread-safe: drawing, and making and deleting fonts, hold drawLock, which is
 * taken last. */
static pthread_mutex_t dcsLock = PTHREAD_MUTEX_INITIALIZER, stockLock = PTHREAD_MUTEX_INITIALIZER,
	drawLock = PTHREAD_MUTEX_INITIALIZER;

/* COLORREF 0x00BBGGRR to opaque ARGB */
static unsigned argb(int c)
{
	return 0xFF000000u | (c & 0xFF) << 16 | (c & 0xFF00) | (c >> 16 & 0xFF);
}

static Obj *newObj(int kind, void *gdip)
{
	Obj *o = calloc(1, sizeof(Obj));
	o->kind = kind;
	o->gdip = gdip;
	return o;
}

static Obj *makeFont(const WCHAR *face, int height, int bold, int italic, int underline, int strike)
{
	void *family = NULL;
	uint16_t em = 1, asc = 0, desc = 0;
	int style = (bold ? 1 : 0) | (italic ? 2 : 0) | (underline ? 4 : 0) | (strike ? 8 : 0);
	pthread_mutex_lock(&drawLock);
	if (!face || GdipCreateFontFamilyFromName(face, NULL, &family) != 0)
		GdipGetGenericFontFamilySansSerif(&family);
	GdipGetEmHeight(family, style, &em);
	GdipGetCellAscent(family, style, &asc);
	GdipGetCellDescent(family, style, &desc);
	pthread_mutex_unlock(&drawLock);
	/* A negative height is the em height; a positive one the cell height, ascent plus descent. */
	float size = height < 0 ? -height : height * (float)em / (asc + desc);
	if (size == 0)
		size = 16;
	Obj *o = newObj(OBJ_FONT, NULL);
	o->family = family;
	o->style = style;
	o->size = size;
	return o;
}

HGDIOBJ GetStockObject(int i)
{
	static Obj *stock[14];
	if (i < 0 || i > 13)
		return NULL;
	pthread_mutex_lock(&stockLock);
	if (!stock[i]) {
		void *p = NULL;
		if (i <= 4) { /* WHITE, LTGRAY, GRAY, DKGRAY, BLACK brushes */
			static const unsigned levels[] = { 255, 192, 128, 64, 0 };
			GdipCreateSolidFill(0xFF000000u | levels[i] * 0x010101u, &p);
			stock[i] = newObj(OBJ_BRUSH, p);
		} else if (i == 5) { /* NULL_BRUSH */
			stock[i] = newObj(OBJ_BRUSH, NULL);
		} else if (i == 6 || i == 7) { /* WHITE_PEN, BLACK_PEN */
			GdipCreatePen1(i == 6 ? 0xFFFFFFFFu : 0xFF000000u, 1, UnitPixel, &p);
			stock[i] = newObj(OBJ_PEN, p);
			stock[i]->size = 1;
		} else if (i == 8) { /* NULL_PEN */
			stock[i] = newObj(OBJ_PEN, NULL);
		} else if (i == 13) { /* SYSTEM_FONT */
			stock[i] = makeFont(NULL, 16, 1, 0, 0, 0);
		}
		if (stock[i])
			stock[i]->stock = 1;
	}
	pthread_mutex_unlock(&stockLock);
	return stock[i];
}

/* The settings of a handle, most recently used first. A handle is the address of a graphics, which
 * the program gets and releases without telling; the settings of the oldest of more than
 * MAX_DCS are dropped, and a new handle starts with a new DC's defaults. */
static Dc *dc(HDC hdc)
{
	Dc *d, **p;
	int n = 0;
	pthread_mutex_lock(&dcsLock);
	for (p = &dcs; *p && (*p)->hdc != hdc; p = &(*p)->next)
		if (++n == MAX_DCS && (*p)->next) {
			Dc *old = (*p)->next;
			(*p)->next = old->next;
			old->pen->selected--, old->brush->selected--, old->font->selected--;
			GdipDeleteBrush(old->textBrush);
			free(old);
		}
	if ((d = *p)) {
		*p = d->next;
	} else {
		d = calloc(1, sizeof(Dc));
		d->hdc = hdc;
		d->pen = GetStockObject(7);
		d->brush = GetStockObject(0);
		d->font = GetStockObject(13);
		d->pen->selected++, d->brush->selected++, d->font->selected++;
		GdipCreateSolidFill(0xFF000000u, &d->textBrush);
		d->bkMode = OPAQUE;
	}
	d->next = dcs;
	dcs = d;
	pthread_mutex_unlock(&dcsLock);
	return d;
}

/* The cairo context is the second member of libgdiplus's graphics object. */
static void *context(HDC hdc)
{
	return ((void **)hdc)[1];
}

/* A device pixel in the surface's units: points on a printer's PostScript or PDF surface, else 1. */
static float pixel(HDC hdc)
{
	float dpi = 96;
	int surface = cairo_surface_get_type(cairo_get_target(context(hdc)));
	GdipGetDpiX(hdc, &dpi);
	return surface == CAIRO_SURFACE_TYPE_PDF || surface == CAIRO_SURFACE_TYPE_PS ? 72 / dpi : 1;
}

/* The pen with its width in the surface's units. */
static void *pen(HDC hdc, Obj *o)
{
	if (o->gdip)
		GdipSetPenWidth(o->gdip, o->size * pixel(hdc));
	return o->gdip;
}

/* Unlocks the graphics and sets device pixels with no transform; 0 when hdc is not a locked
 * graphics. */
static int begin(HDC hdc, unsigned *state)
{
	if (!hdc || GdipReleaseDC(hdc, hdc) != 0)
		return 0;
	pthread_mutex_lock(&drawLock);
	GdipSaveGraphics(hdc, state);
	GdipResetWorldTransform(hdc);
	GdipSetPageUnit(hdc, UnitPixel);
	GdipSetPageScale(hdc, 1);
	return 1;
}

static BOOL end(HDC hdc, unsigned state, int status)
{
	void *h;
	GdipRestoreGraphics(hdc, state);
	pthread_mutex_unlock(&drawLock);
	GdipGetDC(hdc, &h);
	return status == 0;
}

int SetBkMode(HDC hdc, int mode)
{
	Dc *d = dc(hdc);
	int old = d->bkMode;
	d->bkMode = mode;
	return old;
}

unsigned SetTextAlign(HDC hdc, unsigned align)
{
	Dc *d = dc(hdc);
	unsigned old = d->align;
	d->align = align;
	return old;
}

int SetTextColor(HDC hdc, int color)
{
	Dc *d = dc(hdc);
	int old = d->textColor;
	d->textColor = color;
	GdipSetSolidFillColor(d->textBrush, argb(color));
	return old;
}

HGDIOBJ CreateSolidBrush(int color)
{
	void *b = NULL;
	GdipCreateSolidFill(argb(color), &b);
	return newObj(OBJ_BRUSH, b);
}

/* The style's low nibble is the dash (PS_SOLID, PS_DASH, PS_DOT, PS_DASHDOT, ..., PS_NULL); a
 * geometric pen takes its caps and joins from the style, a cosmetic one is one pixel wide. */
HGDIOBJ ExtCreatePen(int style, int width, const LOGBRUSH *lb, int count, const int *styles)
{
	static const int caps[] = { 2, 1, 0 };   /* PS_ENDCAP_ROUND, SQUARE, FLAT */
	static const int joins[] = { 2, 1, 0 };  /* PS_JOIN_ROUND, BEVEL, MITER */
	int dash = style & 0xF, geometric = style & 0x10000;
	void *p = NULL;
	if (dash == 5)
		return newObj(OBJ_PEN, NULL);
	width = geometric && width > 1 ? width : 1;
	GdipCreatePen1(argb(lb ? lb->color : 0), width, UnitPixel, &p);
	GdipSetPenDashStyle(p, dash <= 4 ? dash : 0);
	/* libgdiplus caps every dash as well as the ends, so only a solid pen takes its caps: square
	 * caps would close a dashed pen's gaps. */
	if (geometric && dash == 0) {
		int cap = caps[(style >> 8 & 0xF) % 3];
		GdipSetPenLineCap197819(p, cap, cap, 0);
		GdipSetPenLineJoin(p, joins[(style >> 12 & 0xF) % 3]);
	}
	Obj *o = newObj(OBJ_PEN, p);
	o->size = width;
	return o;
}

HGDIOBJ CreateFontA(int height, int width, int esc, int orient, int weight, unsigned italic,
	unsigned underline, unsigned strike, unsigned charset, unsigned outPrec, unsigned clipPrec,
	unsigned quality, unsigned pitch, const char *face)
{
	WCHAR wface[64];
	int i;
	for (i = 0; face && face[i] && i < 63; i++)
		wface[i] = (unsigned char)face[i];
	wface[i] = 0;
	return makeFont(i ? wface : NULL, height, weight >= 600, italic, underline, strike);
}

HGDIOBJ SelectObject(HDC hdc, HGDIOBJ h)
{
	Obj *o = h, **slot;
	Dc *d = dc(hdc);
	if (!o)
		return NULL;
	slot = o->kind == OBJ_PEN ? &d->pen : o->kind == OBJ_BRUSH ? &d->brush : &d->font;
	Obj *old = *slot;
	old->selected--;
	o->selected++;
	*slot = o;
	return old;
}

/* As on Windows, stock objects and objects still selected into a DC are not deleted. */
BOOL DeleteObject(HGDIOBJ h)
{
	Obj *o = h;
	if (!o || o->stock || o->selected)
		return 0;
	pthread_mutex_lock(&drawLock);
	if (o->gdip)
		o->kind == OBJ_PEN ? GdipDeletePen(o->gdip) : o->kind == OBJ_BRUSH ? GdipDeleteBrush(o->gdip) : GdipDeleteFont(o->gdip);
	if (o->family)
		GdipDeleteFontFamily(o->family);
	pthread_mutex_unlock(&drawLock);
	free(o);
	return 1;
}

BOOL MoveToEx(HDC hdc, int x, int y, POINT *last)
{
	Dc *d = dc(hdc);
	if (last)
		last->x = d->x, last->y = d->y;
	d->x = x;
	d->y = y;
	return 1;
}

BOOL LineTo(HDC hdc, int x, int y)
{
	Dc *d = dc(hdc);
	unsigned st;
	int status = 0;
	if (!begin(hdc, &st))
		return 0;
	if (pen(hdc, d->pen))
		status = GdipDrawLineI(hdc, d->pen->gdip, d->x, d->y, x, y);
	d->x = x;
	d->y = y;
	return end(hdc, st, status);
}

/* Filled with the selected brush and outlined with the selected pen, inside the right and bottom
 * edges, which GDI leaves out. */
BOOL Rectangle(HDC hdc, int left, int top, int right, int bottom)
{
	Dc *d = dc(hdc);
	unsigned st;
	int status = 0;
	if (!begin(hdc, &st))
		return 0;
	if (d->brush->gdip)
		status = GdipFillRectangleI(hdc, d->brush->gdip, left, top, right - left, bottom - top);
	if (pen(hdc, d->pen))
		status |= GdipDrawRectangleI(hdc, d->pen->gdip, left, top, right - left - 1, bottom - top - 1);
	return end(hdc, st, status);
}

int FillRect(HDC hdc, const RECT *r, HGDIOBJ brush)
{
	Obj *o = brush;
	unsigned st;
	if (!o || o->kind != OBJ_BRUSH || !begin(hdc, &st))
		return 0;
	return end(hdc, st, o->gdip ? GdipFillRectangleI(hdc, o->gdip, r->left, r->top, r->right - r->left, r->bottom - r->top) : 0);
}

/* Each pixel becomes white less itself; inverting twice gives the pixels back. */
BOOL InvertRect(HDC hdc, const RECT *r)
{
	void *ct;
	if (!hdc)
		return 0;
	ct = context(hdc);
	cairo_save(ct);
	cairo_identity_matrix(ct);
	cairo_set_operator(ct, CAIRO_OPERATOR_DIFFERENCE);
	cairo_set_source_rgb(ct, 1, 1, 1);
	cairo_rectangle(ct, r->left, r->top, r->right - r->left, r->bottom - r->top);
	cairo_fill(ct);
	cairo_restore(ct);
	return 1;
}

/* The selected font and text colour; y is the top, the baseline or the bottom by the alignment.
 * In opaque mode the cell is first filled white, the default background colour. */
BOOL TextOutW(HDC hdc, int x, int y, const WCHAR *s, int n)
{
	static void *format;
	Dc *d = dc(hdc);
	Obj *f = d->font, *white = GetStockObject(0);
	unsigned st;
	int status;
	if (!begin(hdc, &st))
		return 0;
	if (!format)
		GdipStringFormatGetGenericTypographic(&format);
	float unit = pixel(hdc);
	if (f->unit != unit) {
		if (f->gdip)
			GdipDeleteFont(f->gdip);
		GdipCreateFont(f->family, f->size * unit, f->style, UnitPixel, &f->gdip);
		f->unit = unit;
		/* libgdiplus draws through pango on this surface, whose baseline lies its font's ascent
		 * (not the cell ascent) below the top. */
		WCHAR wname[32] = { 0 };
		char name[32];
		GdipGetFamilyName(f->family, wname, 0);
		for (int i = 0; i < 32; i++)
			name[i] = wname[i];
		void *pc = pango_cairo_create_context(context(hdc)), *pd = pango_font_description_new(), *m;
		pango_font_description_set_family(pd, name);
		pango_font_description_set_style(pd, f->style & 2);
		pango_font_description_set_weight(pd, f->style & 1 ? 700 : 400);
		pango_font_description_set_absolute_size(pd, f->size * unit * 1024);
		m = pango_context_get_metrics(pc, pd, NULL);
		f->ascent = pango_font_metrics_get_ascent(m) / 1024.f / unit;
		f->descent = pango_font_metrics_get_descent(m) / 1024.f / unit;
		pango_font_metrics_unref(m);
		pango_font_description_free(pd);
		g_object_unref(pc);
	}
	float top = (d->align & TA_BASELINE) == TA_BASELINE ? y - f->ascent
		: d->align & TA_BOTTOM ? y - f->ascent - f->descent : y;
	/* libgdiplus moves text half a unit of the surface right and down. */
	RectF at = { x * unit - .5f, top * unit - .5f, 0, 0 };
	if (d->bkMode == OPAQUE) {
		RectF box;
		GdipMeasureString(hdc, s, n, f->gdip, &at, format, &box, NULL, NULL);
		GdipFillRectangle(hdc, white->gdip, x, top, box.w / unit, f->ascent + f->descent);
	}
	status = GdipDrawString(hdc, s, n, f->gdip, &at, format, d->textBrush);
	return end(hdc, st, status);
}

/* The resolution is the graphics'. Its origin is the sheet's corner, a printer's too (libgdiplus
 * draws the whole sheet), so the printable area lies at no offset from it. */
int GetDeviceCaps(HDC hdc, int index)
{
	float dpi = 0;
	switch (index) {
	case 88: /* LOGPIXELSX */
		GdipGetDpiX(hdc, &dpi);
		return (int)dpi;
	case 90: /* LOGPIXELSY */
		GdipGetDpiY(hdc, &dpi);
		return (int)dpi;
	case 112: /* PHYSICALOFFSETX */
	case 113: /* PHYSICALOFFSETY */
		return 0;
	}
	return 0;
}

/* No system metrics are known here: 0, as Windows answers for a metric it lacks. */
int GetSystemMetrics(int index)
{
	return 0;
}

/* The clipboard: formats registered by name from 0xC000 on, and one block of data per format,
 * owned by the clipboard once set (allocated by Marshal.AllocHGlobal, which is malloc here).
 * Plain text and HTML are WinForms': its SetDataObject claims X's CLIPBOARD selection just before
 * the own format is set, with a window of Mono's connection (the request leaves at Mono's next
 * flush) and, for the text, of GTK's; so the owner is told by its process, not by its window. As
 * on Windows, where another program's copy empties the clipboard, the formats kept here are
 * dropped on opening once the selection is another process's, or no one's. The X server is asked
 * on a connection of this stand-in's own (xcb; X-Resource's client ids give the owner's process).
 * Without a display, or where the server can't tell the process, they stay. */
enum { ERROR_CLIPBOARD_NOT_OPEN = 1418, ERROR_INVALID_PARAMETER = 87, MAX_FORMATS = 256 };

static WCHAR *names[MAX_FORMATS];
static int nameCount;
static struct { unsigned format; void *data; } items[MAX_FORMATS];
static int itemCount, isOpen;
static unsigned lastError;

unsigned GetLastError(void)
{
	return lastError;
}

static void *xcb;
static uint32_t clipboardAtom;
static XcbExtension xres = { "X-Resource", 0 };

/* 1 while the CLIPBOARD selection's owner is a window that a client of this process made, or
 * while that can't be told. */
static int ownsClipboard(void)
{
	/* QueryClientIds: the header (xcb fills it), one spec: the owner, XRES_CLIENT_ID_PID_MASK */
	uint32_t *reply, spec[4] = { 0, 1, 0, 2 };
	struct iovec parts[3];
	XcbRequest query = { 1, &xres, 4 /* X_XResQueryClientIds */, 0 };
	void *error = NULL;
	int own = 1;
	if (!xcb)
		xcb = xcb_connect(NULL, NULL);
	if (xcb_connection_has_error(xcb))
		return 1;
	if (!clipboardAtom && (reply = xcb_intern_atom_reply(xcb, xcb_intern_atom(xcb, 0, 9, "CLIPBOARD"), NULL))) {
		clipboardAtom = reply[2];
		free(reply);
	}
	if (!(reply = xcb_get_selection_owner_reply(xcb, xcb_get_selection_owner(xcb, clipboardAtom), NULL)))
		return 1;
	spec[2] = reply[2];
	free(reply);
	if (!spec[2])
		return 0;
	parts[2].iov_base = spec;
	parts[2].iov_len = sizeof spec;
	/* The reply: numIds at 2; the first id's spec (client, mask) at 8, its length in bytes at 10,
	 * the pid at 11 (none where the server can't tell it). */
	if ((reply = xcb_wait_for_reply(xcb, xcb_send_request(xcb, 0, parts + 2, &query), &error))) {
		if (reply[2] > 0 && reply[10] == 4)
			own = reply[11] == (uint32_t)getpid();
		free(reply);
	}
	free(error);
	return own;
}

static int notOpen(void)
{
	if (!isOpen)
		lastError = ERROR_CLIPBOARD_NOT_OPEN;
	return !isOpen;
}

BOOL CloseClipboard(void)
{
	if (notOpen())
		return 0;
	isOpen = 0;
	return 1;
}

BOOL EmptyClipboard(void)
{
	if (notOpen())
		return 0;
	while (itemCount > 0)
		free(items[--itemCount].data);
	return 1;
}

BOOL OpenClipboard(void *owner)
{
	isOpen = 1;
	if (itemCount > 0 && !ownsClipboard())
		EmptyClipboard();
	return 1;
}

void *SetClipboardData(unsigned format, void *data)
{
	int i;
	if (notOpen())
		return NULL;
	for (i = 0; i < itemCount && items[i].format != format; i++)
		;
	if (i == MAX_FORMATS)
		return NULL;
	if (i == itemCount)
		itemCount++;
	else if (items[i].data != data)
		free(items[i].data);
	items[i].format = format;
	items[i].data = data;
	return data;
}

void *GetClipboardData(unsigned format)
{
	int i;
	if (notOpen())
		return NULL;
	for (i = 0; i < itemCount; i++)
		if (items[i].format == format)
			return items[i].data;
	return NULL;
}

/* A block here is plain memory (Marshal.AllocHGlobal is malloc), so its handle is its address and
 * it is never locked: unlocking answers 0 with no error, as for a block whose lock count is 0. */
void *GlobalLock(void *mem)
{
	return mem;
}

BOOL GlobalUnlock(void *mem)
{
	lastError = 0;
	return 0;
}

int CountClipboardFormats(void)
{
	return itemCount;
}

/* The format after the given one in the order they were set; 0 starts, and 0 ends. */
unsigned EnumClipboardFormats(unsigned format)
{
	int i = 0;
	if (notOpen())
		return 0;
	lastError = 0;
	if (format)
		for (; i < itemCount && items[i].format != format; i++)
			;
	i += format ? 1 : 0;
	return i < itemCount ? items[i].format : 0;
}

static int lower(WCHAR c)
{
	return c >= 'A' && c <= 'Z' ? c + 32 : c;
}

/* The same name, letters of either case, gives the same format. */
static unsigned registerName(const WCHAR *name)
{
	int i, k;
	if (!name || !name[0] || nameCount == MAX_FORMATS) {
		lastError = ERROR_INVALID_PARAMETER;
		return 0;
	}
	for (i = 0; i < nameCount; i++) {
		for (k = 0; names[i][k] && lower(names[i][k]) == lower(name[k]); k++)
			;
		if (!names[i][k] && !name[k])
			return 0xC000 + i;
	}
	for (k = 0; name[k]; k++)
		;
	names[nameCount] = malloc((k + 1) * sizeof(WCHAR));
	memcpy(names[nameCount], name, (k + 1) * sizeof(WCHAR));
	return 0xC000 + nameCount++;
}

unsigned RegisterClipboardFormatW(const WCHAR *name)
{
	return registerName(name);
}

unsigned RegisterClipboardFormatA(const char *name)
{
	WCHAR w[256];
	int k;
	for (k = 0; name && name[k] && k < 255; k++)
		w[k] = (unsigned char)name[k];
	w[k] = 0;
	return registerName(w);
}

/* Copies at most max - 1 characters and a terminating 0; answers the count copied, 0 for a format
 * that has no name. */
static int formatName(unsigned format, void *buf, int max, int wide)
{
	int k;
	if (format < 0xC000 || format - 0xC000 >= (unsigned)nameCount || max < 1) {
		lastError = ERROR_INVALID_PARAMETER;
		return 0;
	}
	WCHAR *name = names[format - 0xC000];
	for (k = 0; name[k] && k < max - 1; k++)
		wide ? (((WCHAR *)buf)[k] = name[k]) : (((char *)buf)[k] = (char)name[k]);
	wide ? (((WCHAR *)buf)[k] = 0) : (((char *)buf)[k] = 0);
	return k;
}

int GetClipboardFormatNameW(unsigned format, WCHAR *buf, int max)
{
	return formatName(format, buf, max, 1);
}

int GetClipboardFormatNameA(unsigned format, char *buf, int max)
{
	return formatName(format, buf, max, 0);
}
