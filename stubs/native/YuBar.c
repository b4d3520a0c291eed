/* Stand-in for the postal barcode library YuBar.dll as RYuBar and its callers use it: the
   Japan Post customer barcode of a post code and the address number taken from the second
   address line. Built on libzint (BARCODE_JAPANPOST) and libgdiplus (drawing, zdraw.h). */
#include <ctype.h>
#include "zdraw.h"

enum { YUBAR_ERR_POST_NO = -10, YUBAR_ERR_POST_NO_LENGTH = -20, YUBAR_ERR_ADR2 = -30, YUBAR_ERR_BITMAP = -100 };
#define YUBAR_BGDRAW_ON 1

/* RYuBar.DrawYuBarInfo (millimetres) and DrawYuBarPixcelInfo (pixels), Pack 8. */
typedef struct {
	double X, Y, ModuleWidth;
	int AddModuleWidthBlack;
	double QuietZone;
	int ForeColor, BackColor, BackColorFlag, Align, Rotate;
} Info;
typedef struct {
	int X, Y, ModuleWidth, AddModuleWidthBlack, QuietZoneWidth, QuietZoneHeight, ForeColor, BackColor,
		BackColorFlag, Align, Rotate;
} PixInfo;

/* Post code: seven digits, hyphens allowed; a symbol other than '-' or an eighth digit is
   YUBAR_ERR_POST_NO, any other character or too few digits YUBAR_ERR_POST_NO_LENGTH (as the
   constants' comments in RYuBar describe them). Digits go to out. */
static int post_code(const char *in, char *out)
{
	int n = 0;
	for (; in && *in; in++) {
		if (*in == '-') continue;
		if (*in < '0' || *in > '9') return ispunct((unsigned char)*in) ? YUBAR_ERR_POST_NO : YUBAR_ERR_POST_NO_LENGTH;
		if (n == 7) return YUBAR_ERR_POST_NO;
		out[n++] = *in;
	}
	out[n] = 0;
	return n == 7 ? 0 : YUBAR_ERR_POST_NO_LENGTH;
}

int YubarVerify(const char *in)
{
	char code[8];
	return post_code(in, code);
}

/* The address number of an address line, as Japan Post reads it: digits (full-width too, kanji
   numerals before 丁目, 番, 号, 地割, 線 or の), single letters and hyphens; every other
   character separates; '&', '/', '.' and '・' are dropped and runs of two or more letters (names)
   are left out. Appended to out while the symbol's 20 characters last (a letter takes two). */
static void address(const char *in, char *out)
{
	static const char *kan = "〇一二三四五六七八九";
	char buf[1024], *b = buf, *o, *start = out + strlen(out);
	const char *p = in, *q;
	int c, v, num, used = (int)strlen(out);

	while (p && *p && b < buf + sizeof buf - 4) {
		q = p;
		c = zd_u8(&p);
		if (c >= 0xFF01 && c <= 0xFF5E) c -= 0xFEE0; /* full-width ASCII */
		if (c >= 'a' && c <= 'z') c -= 32;
		if (c == '&' || c == '/' || c == '.' || c == 0x30FB) continue;
		if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')) { *b++ = (char)c; continue; }
		for (v = 0, num = 0, o = (char *)q; *o; ) { /* kanji numeral up to 99 */
			const char *r = o;
			int k = zd_u8(&r), d;
			for (d = 0; d < 10; d++) {
				const char *s = kan + 3 * d;
				if (zd_u8(&s) == k) break;
			}
			if (d < 10) v = v / 10 * 10 + d, num = 1;
			else if (k == 0x5341) v = (v ? v : 1) * 10, num = 1; /* 十 */
			else break;
			o = (char *)r;
		}
		if (num) {
			const char *r = o;
			int k = zd_u8(&r);
			if (k == 0x4E01 || k == 0x756A || k == 0x53F7 || k == 0x5730 || k == 0x7DDA || k == 0x306E) {
				b += sprintf(b, "%d", v);
				p = o;
				continue;
			}
		}
		*b++ = '-';
	}
	*b = 0;
	for (b = buf; *b; b++) /* drop runs of letters */
		if (b[0] >= 'A' && b[0] <= 'Z' && b[1] >= 'A' && b[1] <= 'Z') {
			for (o = b; *o >= 'A' && *o <= 'Z'; o++) *o = '-';
		}
	for (b = buf, o = start; *b; b++) {
		if (*b == '-' && (o == start || o[-1] == '-' || !b[1])) continue;
		if ((used += *b >= 'A' && *b <= 'Z' ? 2 : 1) > 20) break;
		*o++ = *b;
	}
	while (o > start && o[-1] == '-') o--;
	*o = 0;
}

static int draw(const char *post, const char *addr2, double m, double bx, double qx, double qy, double whole,
	int mm, int fore, int back, int bg, int align, int rotate, void *hdc, double x, double y, int *w, int *h)
{
	struct zint_symbol *z;
	ZSym s = { 0 };
	char data[64];
	unsigned state;
	float dpix = 96, dpiy = 96;
	int rc = post_code(post, data), locked, i;

	if (rc) return rc;
	address(addr2, data);
	if (!(z = ZBarcode_Create())) return YUBAR_ERR_BITMAP;
	z->symbology = BARCODE_JAPANPOST;
	if (ZBarcode_Encode(z, (const unsigned char *)data, 0) >= ZINT_ERROR) {
		ZBarcode_Delete(z);
		return YUBAR_ERR_ADR2;
	}
	for (i = 0; i < z->rows; i++) z->row_height[i] = 2; /* long bar 6, semi-long 4, timing bar 2 modules */
	locked = zd_begin(hdc, &state, &dpix, &dpiy);
	if (mm) {
		double ax = (rotate == 2 || rotate == 4 ? dpiy : dpix) / 25.4;
		x *= dpix / 25.4; y *= dpiy / 25.4;
		m *= ax; qx *= ax; qy *= ax; whole *= ax;
		if (m <= 0) m = (whole - 2 * qx) / z->width;
	}
	zd_rects(z, &s, m, m, qx, qy, bx, 0, 0, 0, 0);
	zd_paint(hdc, &s, NULL, fore, back, bg, align, rotate, x, y, w, h);
	zd_end(hdc, state, locked);
	free(s.r);
	ZBarcode_Delete(z);
	return 0;
}

int YubarDrawPixcel(const char *post, const char *addr2, const PixInfo *i, void *hdc, int x, int y, int *w, int *h)
{
	return draw(post, addr2, i->ModuleWidth, i->AddModuleWidthBlack, i->QuietZoneWidth, i->QuietZoneHeight, 0, 0,
		i->ForeColor, i->BackColor, i->BackColorFlag == YUBAR_BGDRAW_ON, i->Align, i->Rotate, hdc, x, y, w, h);
}

/* The same in millimetres (a module width of 0: the one that fills wholeWidth). */
int YubarDrawWhole(const char *post, const char *addr2, double whole, const Info *i, void *hdc, double x, double y,
	int *w, int *h)
{
	return draw(post, addr2, i->ModuleWidth, i->AddModuleWidthBlack, i->QuietZone, i->QuietZone, whole, 1,
		i->ForeColor, i->BackColor, i->BackColorFlag == YUBAR_BGDRAW_ON, i->Align, i->Rotate, hdc, x, y, w, h);
}
