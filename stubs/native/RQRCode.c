/* Stand-in for the QR Code library RQRCode.dll as RQRCode and its callers use it: checks and
   drawing of QR Code (model 2) and GS1 QR Code, in pixels or in millimetres. Built on libzint
   (encoding) and libgdiplus (drawing, zdraw.h). Encryption has no implementation here: a symbol
   asked to be encrypted is refused with RQR_ERR_ENCRYPTION. */
#include <iconv.h>
#include "zdraw.h"

enum { RQR_ERR_QUALITY = -20, RQR_ERR_NODATA = -30, RQR_ERR_MEMORY = -80, RQR_ERR_OVERFLLOW = -90,
	RQR_ERR_OUTDATA = -110, RQR_ERR_LENGTH = -9000, RQR_ERR_VERSION = -9020, RQR_ERR_ENCRYPTION = -9080,
	RQR_ERR_OTHER = -1 };
enum { RQR_MODE_AUTO = 0, RQR_MODE_NUM = 1, RQR_MODE_ALPHANUM = 2, RQR_MODE_8BIT = 4, RQR_MODE_IDEOGRP = 8 };
#define RQR_ENCRYPTION_ON 2
#define RQR_BGDRAW_ON 1

/* RQRCode.DrawQRPixcelInfo (pixels) and DrawQRInfo (millimetres), Pack 8, ANSI strings. */
typedef struct {
	int Model, Mode, Level, Version, LinkCount, LinkId, X, Y, CellWidth, CellHeight, AddCellWidthBlack,
		AddCellHeightBlack, QuietZoneWidth, QuietZoneHeight, ForeColor, BackColor, BackColorFlag, Align,
		Rotate, CharExFlag, EncryptionFlag;
	char Password[256], StartMarker[16], StopMarker[16];
} PixInfo;
typedef struct {
	int Model, Mode, Level, Version, LinkCount, LinkId;
	double X, Y, CellSize;
	int AddCellWidthBlack, AddCellHeightBlack;
	double QuietZone;
	int ForeColor, BackColor, BackColorFlag, Align, Rotate, CharExFlag, EncryptionFlag;
	char Password[256], StartMarker[16], StopMarker[16];
} Info;

/* Every character in Shift JIS double-byte (kanji mode) form. */
static int kanji_only(const char *in)
{
	char buf[8192], *src = (char *)in, *dst = buf;
	size_t n = strlen(in), m = sizeof buf, i;
	iconv_t cv = iconv_open("CP932", "UTF-8");
	int ok = cv != (iconv_t)-1 && iconv(cv, &src, &n, &dst, &m) != (size_t)-1;
	if (cv != (iconv_t)-1) iconv_close(cv);
	for (i = 0; ok && buf + i < dst; i += 2) {
		unsigned c = (unsigned char)buf[i] << 8 | (unsigned char)buf[i + 1];
		ok = buf + i + 1 < dst && ((c >= 0x8140 && c <= 0x9FFC) || (c >= 0xE040 && c <= 0xEBBF));
	}
	return ok;
}

/* Checks data for the mode, error correction level (M=0, L=1, H=2, Q=3) and version (0:
   automatic) and encodes it; 0 or the RQR_ERR_* naming the fault. */
static int encode(const char *in, int mode, int level, int version, int gs1, struct zint_symbol **out)
{
	static const int ecc[] = { 2, 1, 4, 3 };
	struct zint_symbol *z;
	const char *p;
	int rc;
	*out = NULL;
	if (!in || !*in) return RQR_ERR_NODATA;
	if (strlen(in) > 4096) return RQR_ERR_LENGTH;
	if (level < 0 || level > 3) return RQR_ERR_QUALITY;
	if (version < 0 || version > 40) return RQR_ERR_VERSION;
	for (p = in; *p; p++)
		if ((mode == RQR_MODE_NUM && (*p < '0' || *p > '9'))
			|| (mode == RQR_MODE_ALPHANUM && !strchr("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:", *p)))
			return RQR_ERR_OUTDATA;
	if (mode == RQR_MODE_IDEOGRP && !kanji_only(in)) return RQR_ERR_OUTDATA;
	if (mode != RQR_MODE_AUTO && mode != RQR_MODE_NUM && mode != RQR_MODE_ALPHANUM && mode != RQR_MODE_8BIT
		&& mode != RQR_MODE_IDEOGRP) return RQR_ERR_OTHER;
	if (!(z = ZBarcode_Create())) return RQR_ERR_MEMORY;
	z->symbology = BARCODE_QRCODE;
	z->option_1 = ecc[level];
	z->option_2 = version;
	z->input_mode = gs1 ? GS1_MODE | (*in == '(' ? GS1PARENS_MODE : 0) : UNICODE_MODE;
	rc = ZBarcode_Encode(z, (const unsigned char *)in, 0);
	if (rc >= ZINT_ERROR) {
		ZBarcode_Delete(z);
		return rc == ZINT_ERROR_TOO_LONG ? (version ? RQR_ERR_OVERFLLOW : RQR_ERR_LENGTH)
			: rc == ZINT_ERROR_INVALID_DATA ? RQR_ERR_OUTDATA : rc == ZINT_ERROR_INVALID_OPTION ? RQR_ERR_VERSION
			: RQR_ERR_OTHER;
	}
	*out = z;
	return 0;
}

static int verify(const char *in, int mode, int level, int version, int gs1)
{
	struct zint_symbol *z;
	int rc = encode(in, mode, level, version, gs1, &z);
	ZBarcode_Delete(z);
	return rc;
}

int QRVerify(const char *in, int mode, int level, int version, int linkCount, int linkId, int charEx)
{
	(void)linkCount; (void)linkId; (void)charEx;
	return verify(in, mode, level, version, 0);
}

int GS1QRVerify(const char *in, int mode, int level, int version, int linkCount, int linkId)
{
	(void)linkCount; (void)linkId;
	return verify(in, mode, level, version, 1);
}

/* Draws at cw x ch pixels a cell (cw 0: the cell that fills whole pixels with the quiet zones). */
static int draw(const char *in, int gs1, int mode, int level, int version, int encrypt, double cw, double ch,
	double bx, double by, double qx, double qy, double whole, int mm, int fore, int back, int bg, int align,
	int rotate, void *hdc, double x, double y, int *w, int *h)
{
	struct zint_symbol *z;
	ZSym s = { 0 };
	unsigned state;
	float dpix = 96, dpiy = 96;
	int rc = encrypt == RQR_ENCRYPTION_ON ? RQR_ERR_ENCRYPTION : encode(in, mode, level, version, gs1, &z), locked;
	if (rc) return rc;
	locked = zd_begin(hdc, &state, &dpix, &dpiy);
	if (mm) { /* millimetres to pixels, cells along the rotated axes */
		double ax = (rotate == 2 || rotate == 4 ? dpiy : dpix) / 25.4, ay = (rotate == 2 || rotate == 4 ? dpix : dpiy) / 25.4;
		x *= dpix / 25.4; y *= dpiy / 25.4;
		qx *= ax; qy *= ay; whole *= ax;
		cw *= ax; ch = cw * ay / ax;
		if (cw <= 0) ch = (cw = (whole - 2 * qx) / z->width) * ay / ax;
	}
	zd_rects(z, &s, cw, ch, qx, qy, bx, by, 0, 0, 0);
	zd_paint(hdc, &s, NULL, fore, back, bg, align, rotate, x, y, w, h);
	zd_end(hdc, state, locked);
	free(s.r);
	ZBarcode_Delete(z);
	return 0;
}

static int draw_pixcel(const char *in, const PixInfo *i, int gs1, void *hdc, int x, int y, int *w, int *h)
{
	return draw(in, gs1, i->Mode, i->Level, i->Version, gs1 ? 0 : i->EncryptionFlag, i->CellWidth, i->CellHeight,
		i->AddCellWidthBlack, i->AddCellHeightBlack, i->QuietZoneWidth, i->QuietZoneHeight, 0, 0, i->ForeColor,
		i->BackColor, i->BackColorFlag == RQR_BGDRAW_ON, i->Align, i->Rotate, hdc, x, y, w, h);
}

static int draw_whole(const char *in, double whole, const Info *i, int gs1, void *hdc, double x, double y, int *w, int *h)
{
	return draw(in, gs1, i->Mode, i->Level, i->Version, gs1 ? 0 : i->EncryptionFlag, i->CellSize, i->CellSize,
		i->AddCellWidthBlack, i->AddCellHeightBlack, i->QuietZone, i->QuietZone, whole, 1, i->ForeColor,
		i->BackColor, i->BackColorFlag == RQR_BGDRAW_ON, i->Align, i->Rotate, hdc, x, y, w, h);
}

int QRDrawPixcel(const char *in, const PixInfo *i, void *hdc, int x, int y, int *w, int *h)
{
	return draw_pixcel(in, i, 0, hdc, x, y, w, h);
}

int GS1QRDrawPixcel(const char *in, const PixInfo *i, void *hdc, int x, int y, int *w, int *h)
{
	return draw_pixcel(in, i, 1, hdc, x, y, w, h);
}

int QRDrawWhole(const char *in, double whole, const Info *i, void *hdc, double x, double y, int *w, int *h)
{
	return draw_whole(in, whole, i, 0, hdc, x, y, w, h);
}

int GS1QRDrawWhole(const char *in, double whole, const Info *i, void *hdc, double x, double y, int *w, int *h)
{
	return draw_whole(in, whole, i, 1, hdc, x, y, w, h);
}
