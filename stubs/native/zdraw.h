/* Shared by the barcode stand-ins (SBar2012.c, RQRCode.c, YuBar.c): lays out a symbol encoded
   by libzint in device pixels and paints it with libgdiplus on the graphics behind an HDC from
   Graphics.GetHdc() (under Mono that HDC is the libgdiplus graphics itself, locked while the
   caller holds it, so it is released while drawing and locked again). */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <zint.h>

int GdipGetDC(void *g, void **hdc);
int GdipReleaseDC(void *g, void *hdc);
int GdipSaveGraphics(void *g, unsigned *state);
int GdipRestoreGraphics(void *g, unsigned state);
int GdipSetPageUnit(void *g, int unit);
int GdipSetPageScale(void *g, float scale);
int GdipGetDpiX(void *g, float *dpi);
int GdipGetDpiY(void *g, float *dpi);
int GdipTranslateWorldTransform(void *g, float dx, float dy, int order);
int GdipRotateWorldTransform(void *g, float angle, int order);
int GdipCreateSolidFill(unsigned argb, void **brush);
int GdipDeleteBrush(void *brush);
int GdipFillRectangle(void *g, void *brush, float x, float y, float w, float h);
int GdipCreateFontFamilyFromName(const unsigned short *name, void *coll, void **family);
int GdipGetGenericFontFamilySansSerif(void **family);
int GdipDeleteFontFamily(void *family);
int GdipCreatePath(int fillmode, void **path);
int GdipDeletePath(void *path);
int GdipAddPathString(void *path, const unsigned short *s, int len, void *family, int style, float size,
	const float *rect, void *format);
int GdipFillPath(void *g, void *brush, void *path);
int GdipCreateStringFormat(int flags, int lang, void **format);
int GdipSetStringFormatAlign(void *format, int align);
int GdipDeleteStringFormat(void *format);

/* Next code point of UTF-8 text (what Mono passes for a string), advancing *p. */
static int zd_u8(const char **p)
{
	const unsigned char *s = (const unsigned char *)*p;
	int c = *s++, n = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
	if (n) c &= 0x3F >> n;
	while (n-- && (*s & 0xC0) == 0x80) c = c << 6 | (*s++ & 0x3F);
	*p = (const char *)s;
	return c;
}

/* UTF-8 to the UTF-16 GDI+ takes (characters of the Basic Multilingual Plane). */
static int zd_u16(const char *s, unsigned short *out, int max)
{
	int n = 0;
	while (*s && n < max - 1) out[n++] = (unsigned short)zd_u8(&s);
	out[n] = 0;
	return n;
}

/* A symbol laid out in pixels: dark rectangles and text pieces (x anchor, top, align 0 centre,
   1 left, 2 right), with its extent including the quiet zones. */
typedef struct { float x, y, w, h; } ZRect;
typedef struct { char s[512]; float x, y; int align; } ZText;
typedef struct { ZRect *r; int n; ZText t[64]; int nt; float w, h, font; } ZSym;

/* Rectangles of the encoded symbol z (vector coordinates are 2 per module) at mx, my pixels per
   module, shifted by the quiet zones qx, qy, each dark element widened by bx, by pixels. For
   Code 39 / NW-7 (perchar = bars per character) narrow elements are 1 module and wide ones nw,
   and the gap between characters is gap pixels (0: one module). */
static int zd_rects(struct zint_symbol *z, ZSym *s, double mx, double my, double qx, double qy,
	double bx, double by, int perchar, double nw, double gap)
{
	struct zint_vector_rect *v;
	float minx = 1e9f;
	double pos = 0, end = 0, x, w;
	int i = 0;
	if (ZBarcode_Buffer_Vector(z, 0) >= ZINT_ERROR) return 0;
	for (v = z->vector->rectangles; v; v = v->next) if (v->x < minx) minx = v->x;
	for (v = z->vector->rectangles; v; v = v->next) i++;
	free(s->r);
	s->r = malloc(sizeof(ZRect) * (i + 1));
	s->n = 0; s->w = s->h = 0;
	for (v = z->vector->rectangles; v; v = v->next) {
		x = (v->x - minx) / 2 * mx; w = v->width / 2 * mx;
		if (perchar) {
			if (s->n) pos += s->n % perchar ? (v->x - end > 2.5f ? nw : 1) * mx : gap > 0 ? gap : mx;
			end = v->x + v->width;
			x = pos; w = (v->width > 2.5f ? nw : 1) * mx; pos += w;
		}
		s->r[s->n].x = (float)(qx + x - bx / 2); s->r[s->n].w = (float)(w + bx);
		s->r[s->n].y = (float)(qy + v->y / 2 * my - by / 2); s->r[s->n].h = (float)(v->height / 2 * my + by);
		if (x + w > s->w) s->w = (float)(x + w);
		if (v->y / 2 * my + v->height / 2 * my > s->h) s->h = (float)(v->y / 2 * my + v->height / 2 * my);
		s->n++;
	}
	s->w += (float)(2 * qx); s->h += (float)(2 * qy);
	return 1;
}

static void zd_piece(ZSym *s, const char *text, int len, double x, double y, int align)
{
	if (s->nt == 64 || len <= 0) return;
	snprintf(s->t[s->nt].s, sizeof s->t[0].s, "%.*s", len, text);
	s->t[s->nt].x = (float)x; s->t[s->nt].y = (float)y; s->t[s->nt++].align = align;
}

/* Text under the bars, its top posy below the bars' bottom, font pixels high: text (NULL: the
   pieces libzint placed, as under EAN/UPC) aligned 1 left, 2 centre, 3 right, 4 spread evenly
   over the bars, which lie between the quiet zones qx. */
static void zd_text(ZSym *s, struct zint_symbol *z, const char *text, int align, double font,
	double bottom, double posy, double mx, double qx)
{
	struct zint_vector_string *t = z->vector ? z->vector->strings : NULL;
	struct zint_vector_rect *v;
	float minx = 1e9f;
	double top = bottom + posy, bw = s->w - 2 * qx;
	const char *p, *q;
	int lines = 1, n = 0;
	s->font = (float)font;
	if (font <= 0) return;
	if (!text && t && t->next) { /* pieces placed by libzint (EAN/UPC): x from its layout */
		double left = 0, right = s->w, x, est;
		int i;
		for (v = z->vector->rectangles; v; v = v->next) if (v->x < minx) minx = v->x;
		for (; t; t = t->next) {
			x = qx + (t->x - minx) / 2 * mx;
			est = font * (0.6 * strlen((const char *)t->text) + 0.3); /* digits beside the bars */
			if (t->halign == 2 && x - est < left) left = x - est;
			if (t->halign == 1 && x + est > right) right = x + est;
			zd_piece(s, (const char *)t->text, (int)strlen((const char *)t->text), x,
				t->y / 2 * mx < bottom ? 0 : top, t->halign == 1 ? 1 : t->halign == 2 ? 2 : 0);
		}
		for (i = 0; i < s->n; i++) s->r[i].x -= (float)left;
		for (i = 0; i < s->nt; i++) s->t[i].x -= (float)left;
		s->w = (float)(right - left);
	} else {
		double est = 0, line = 0, extra;
		int i;
		if (!text) text = (const char *)z->text;
		for (p = text; *p; zd_u8(&p)) /* about 0.6 em a character: widen a symbol narrower than its text */
			if (*p == '\n') lines++, line = 0;
			else if ((line += 0.6 * font) > est) est = line;
		if (align != 4 && (extra = est - bw) > 0) {
			double shift = align == 1 ? 0 : align == 3 ? extra : extra / 2;
			for (i = 0; i < s->n; i++) s->r[i].x += (float)shift;
			qx += shift;
			s->w += (float)extra;
		}
		if (align == 4) {
			for (p = text; *p; zd_u8(&p)) n++;
			for (p = text, q = p, n = n ? n : 1; *p; p = q) {
				zd_u8(&q);
				zd_piece(s, p, (int)(q - p), qx + (s->nt + 0.5) * bw / n, top, 0);
			}
		} else {
			zd_piece(s, text, (int)strlen(text), align == 1 ? qx : align == 3 ? qx + bw : qx + bw / 2, top,
				align == 1 ? 1 : align == 3 ? 2 : 0);
		}
	}
	if (s->nt && top + lines * font > s->h) s->h = (float)(top + lines * font);
}

/* Win32 COLORREF (0x00BBGGRR) to GDI+ ARGB. */
static unsigned zd_argb(int c)
{
	return 0xFF000000u | (c & 0xFF) << 16 | (c & 0xFF00) | (c >> 16 & 0xFF);
}

/* Unlocks the caller's graphics, keeps its state and sets pixel units; gives its dpi. */
static int zd_begin(void *hdc, unsigned *state, float *dpix, float *dpiy)
{
	int locked = GdipReleaseDC(hdc, hdc) == 0;
	GdipSaveGraphics(hdc, state);
	GdipSetPageUnit(hdc, 2 /* UnitPixel */);
	GdipSetPageScale(hdc, 1);
	GdipGetDpiX(hdc, dpix);
	GdipGetDpiY(hdc, dpiy);
	return locked;
}

static void zd_end(void *hdc, unsigned state, int locked)
{
	void *dc;
	GdipRestoreGraphics(hdc, state);
	if (locked) GdipGetDC(hdc, &dc);
}

/* Paints s rotated (1..4: 0, 90, 180, 270 degrees clockwise) inside the box x, y, *w, *h placed
   by align (2..10: top/middle/bottom by left/centre/right; 1: at x, y), the background first
   when bg is set. *w, *h stay the box, or become the drawn size when placed at x, y. */
static void zd_paint(void *g, ZSym *s, const char *fontname, int fore, int back, int bg,
	int align, int rotate, double x, double y, int *w, int *h)
{
	int turn = rotate >= 2 && rotate <= 4 ? rotate - 1 : 0, i, n;
	double sw = turn % 2 ? s->h : s->w, sh = turn % 2 ? s->w : s->h, ox = x, oy = y;
	void *brush, *fam = NULL, *path, *fmt;
	unsigned short buf[512];
	float rc[4];

	if (align >= 2 && align <= 10) {
		ox += (*w - sw) * ((align - 2) % 3) / 2;
		oy += (*h - sh) * ((align - 2) / 3) / 2;
	} else {
		*w = (int)ceil(sw); *h = (int)ceil(sh);
	}
	ox = floor(ox + 0.5); oy = floor(oy + 0.5);
	GdipTranslateWorldTransform(g, (float)(ox + (turn == 1 || turn == 2 ? floor(sw + 0.5) : 0)),
		(float)(oy + (turn == 2 || turn == 3 ? floor(sh + 0.5) : 0)), 0);
	GdipRotateWorldTransform(g, 90.0f * turn, 0);
	if (bg) {
		GdipCreateSolidFill(zd_argb(back), &brush);
		GdipFillRectangle(g, brush, 0, 0, (float)floor(s->w + 0.5), (float)floor(s->h + 0.5));
		GdipDeleteBrush(brush);
	}
	GdipCreateSolidFill(zd_argb(fore), &brush);
	for (i = 0; i < s->n; i++) {
		float x0 = floorf(s->r[i].x + 0.5f), y0 = floorf(s->r[i].y + 0.5f);
		GdipFillRectangle(g, brush, x0, y0, floorf(s->r[i].x + s->r[i].w + 0.5f) - x0,
			floorf(s->r[i].y + s->r[i].h + 0.5f) - y0);
	}
	if (s->nt) {
		zd_u16(fontname ? fontname : "", buf, 64);
		if (!buf[0] || GdipCreateFontFamilyFromName(buf, NULL, &fam)) GdipGetGenericFontFamilySansSerif(&fam);
		GdipCreateStringFormat(0x1000 | 0x4000 /* NoWrap, NoClip */, 0, &fmt);
		GdipCreatePath(0, &path); /* text as outlines: placed like the bars on any surface */
		for (i = 0; i < s->nt; i++) {
			n = zd_u16(s->t[i].s, buf, 512);
			rc[0] = s->t[i].x - (s->t[i].align == 0 ? 5000 : s->t[i].align == 2 ? 10000 : 0);
			rc[1] = s->t[i].y; rc[2] = 10000; rc[3] = 10000;
			GdipSetStringFormatAlign(fmt, s->t[i].align == 0 ? 1 : s->t[i].align == 2 ? 2 : 0);
			GdipAddPathString(path, buf, n, fam, 0, s->font, rc, fmt);
		}
		GdipFillPath(g, brush, path);
		GdipDeletePath(path);
		GdipDeleteStringFormat(fmt);
		GdipDeleteFontFamily(fam);
	}
	GdipDeleteBrush(brush);
}
