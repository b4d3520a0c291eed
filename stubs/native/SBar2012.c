/* Stand-in for the barcode library SBar2012.dll as RPrineRio and its callers use it: check
   digits, data checks and drawing of JAN (EAN), UPC, NW-7 (Codabar), Code 39, ITF, ITF-14,
   Code 128, GS1-128 (medical, convenience-store, SSCC) and GS1 DataBar with composite parts.
   Built on libzint (encoding) and libgdiplus (drawing, zdraw.h). */
#include <ctype.h>
#include "zdraw.h"

enum { SBAR_ERR_BARCODE = -100, SBAR_ERR_STRING = -101, SBAR_ERR_LENGTH = -102, SBAR_ERR_CHECKDGT = -103,
	SBAR_ERR_STARTCD = -104, SBAR_ERR_STOPCD = -105, SBAR_ERR_MEMORY = -203, SBAR_ERR_AI = -300,
	SBAR_ERR_AI_REPEAT = -301, SBAR_ERR_DATA_LENGTH = -302, SBAR_ERR_DATA = -303, SBAR_ERR_NON_AI01 = -304,
	SBAR_ERR_DATA_LEN48 = -305 };
enum { NW7 = 1, CODE39, ITF, ITF_EX, JAN, UPC, CODE128, CVS128, MEDICAL128, GS1DATABAR, GS1STACKED,
	GS1LIMITED, GS1EXPANDED, ITF14, AUTO128 };
enum { CD_NONE = 1, CD_MOD10, CD_MOD16, CD_MOD43, CD_7DR, CD_7DSR, CD_9DR, CD_9DSR, CD_ASCII, CD_MOD11,
	CD_MOD10_RUNES };

/* RPrineRio.DrawBarcodePixcelInfo (pixels) and DrawBarcodeInfo (millimetres), Pack 8. */
typedef struct {
	int Barcode, CheckDigit, StartCode, AutoFlag, X, Y, ModuleWidth, AddModuleWidthBlack, Height,
		HeightSeparator, Height2D, HeightStackSeparator, HeightStack, Seguments, QuietZone;
	double NW;
	int CharGap, IsFlat, IsStacked, ForeColor, BackColor, BackColorFlag, BarcodeAlign, Rotate, DrawString;
	char FontName[32];
	int FontSizeType, FontSize, StringAlign, StringPosY;
} PixInfo;
typedef struct {
	int Barcode, CheckDigit, StartCode, AutoFlag;
	double X, Y, ModuleWidth;
	int AddModuleWidthBlack;
	double Height, HeightSeparator, Height2D, HeightStackSeparator, HeightStack;
	int Seguments;
	double QuietZone, NW, CharGap;
	int IsFlat, IsStacked, ForeColor, BackColor, BackColorFlag, BarcodeAlign, Rotate, DrawString;
	char FontName[32];
	int FontSizeType, FontSize, StringAlign;
	double StringPosY;
} Info;

/* What libzint is given for one symbol, and the text to show under it. */
typedef struct { int sym, mode, opt2, len, perchar, gs1; char data[1100], primary[128], hrt[1100]; } Enc;

static const char C39[] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
static const char NW7CH[] = "0123456789-$:/.+";

/* Check character of kind cd over the data in (an empty string for none or an unknown kind). */
static void check_digit(int cd, const char *in, char *out)
{
	const char *p;
	int sum = 0, n = 0, w, r;
	char ex[1100];
	out[0] = 0; out[1] = 0;
	switch (cd) {
	case CD_MOD10: /* weights 3, 1 from the right (JAN, UPC, ITF, GS1) */
	case CD_MOD10_RUNES: /* Luhn: weights 2, 1 from the right, digits of the products */
	case CD_MOD11: /* weights 2..7 from the right */
		for (p = in + strlen(in); p-- > in;) {
			if (!isdigit((unsigned char)*p)) continue;
			w = cd == CD_MOD10 ? (n % 2 ? 1 : 3) : cd == CD_MOD11 ? 2 + n % 6 : (n % 2 ? 1 : 2);
			sum += cd == CD_MOD10_RUNES ? (*p - '0') * w / 10 + (*p - '0') * w % 10 : (*p - '0') * w;
			n++;
		}
		r = cd == CD_MOD11 ? (sum % 11 <= 1 ? 0 : 11 - sum % 11) : (10 - sum % 10) % 10;
		out[0] = (char)('0' + r);
		break;
	case CD_MOD16: /* NW-7: values 0..19 including start and stop */
		for (p = in; *p; p++) {
			const char *c = strchr(NW7CH, *p);
			if (c) sum += (int)(c - NW7CH);
			else if (*p && strchr("aAtT", *p)) sum += 16;
			else if (*p && strchr("bBnN", *p)) sum += 17;
			else if (*p && strchr("cC*", *p)) sum += 18;
			else if (*p && strchr("dDeE", *p)) sum += 19;
		}
		out[0] = NW7CH[(16 - sum % 16) % 16];
		break;
	case CD_7DR: case CD_7DSR: case CD_9DR: case CD_9DSR: /* remainder of the number by 7 or 9 */
		w = cd <= CD_7DSR ? 7 : 9;
		for (p = in; *p; p++) if (isdigit((unsigned char)*p)) sum = (sum * 10 + *p - '0') % w;
		out[0] = (char)('0' + (cd == CD_7DSR || cd == CD_9DSR ? w - sum : sum));
		break;
	case CD_MOD43: /* Code 39 */
	case CD_ASCII: /* Code 39 full ASCII: over the characters that encode the text */
		ex[0] = 0;
		for (p = in; *p && strlen(ex) < sizeof ex - 3; p++) {
			static const char *pct = "UABCDE", *pct2 = "FGHIJ", *pct3 = "KLMNO", *pct4 = "PQRST";
			int c = (unsigned char)*p;
			char *e = ex + strlen(ex);
			if (*p == '*') continue;
			if (cd == CD_MOD43 || (strchr(C39, c) && !strchr("$%+/", c)))
				*e++ = (char)c;
			else if (c == 0) *e++ = '%', *e++ = pct[0];
			else if (c < 27) *e++ = '$', *e++ = (char)('A' + c - 1);
			else if (c < 32) *e++ = '%', *e++ = pct[c - 26];
			else if (c < 59) *e++ = '/', *e++ = (char)('A' + c - 33);
			else if (c < 64) *e++ = '%', *e++ = pct2[c - 59];
			else if (c == 64) *e++ = '%', *e++ = 'V';
			else if (c < 96) *e++ = '%', *e++ = pct3[c - 91];
			else if (c == 96) *e++ = '%', *e++ = 'W';
			else if (c < 123) *e++ = '+', *e++ = (char)(c - 32);
			else *e++ = '%', *e++ = pct4[c - 123];
			*e = 0;
		}
		for (p = ex; *p; p++) if (strchr(C39, *p)) sum += (int)(strchr(C39, *p) - C39);
		out[0] = C39[sum % 43];
		break;
	}
}

void SBarCalcCheckDigit(int cd, const char *in, char *out)
{
	check_digit(cd, in ? in : "", out);
}

/* UPC-E (number system + 6 digits): the check digit of the UPC-A it stands for. */
static void upce_to_a(const char *e, char *a)
{
	char d[8];
	snprintf(d, sizeof d, "%s%s", strlen(e) == 6 ? "0" : "", e);
	switch (d[6]) {
	case '0': case '1': case '2': snprintf(a, 12, "%.3s%c0000%.3s", d, d[6], d + 3); break;
	case '3': snprintf(a, 12, "%.4s00000%.2s", d, d + 4); break;
	case '4': snprintf(a, 12, "%.5s00000%c", d, d[5]); break;
	default: snprintf(a, 12, "%.6s0000%c", d, d[6]); break;
	}
}

void SBarCalcCheckDigitForUPCE(int cd, const char *in, char *out)
{
	char a[16];
	out[0] = 0;
	if (!in || strlen(in) < 6 || strlen(in) > 7) return;
	upce_to_a(in, a);
	check_digit(cd, a, out);
}

/* NW-7 start/stop characters: t, n, * and e are the other names of A, B, C and D. */
static char nw7ss(char c)
{
	return strchr("aAtT", c) ? 'A' : strchr("bBnN", c) ? 'B' : strchr("cC*", c) ? 'C' : 'D';
}

static int all_digits(const char *s, int n)
{
	int i;
	for (i = 0; i < n; i++) if (!isdigit((unsigned char)s[i])) return 0;
	return 1;
}

/* Last digit of s (n long) checked against kind cd. */
static int check_ok(int cd, const char *s, int n)
{
	char body[64], c[2];
	snprintf(body, sizeof body, "%.*s", n - 1, s);
	check_digit(cd, body, c);
	return c[0] == s[n - 1];
}

static int fail(char *msg, int code, const char *detail)
{
	if (msg) snprintf(msg, 1000, "%s", detail);
	return code;
}

/* GS1 data as the callers write it, "(01)...(17)...", with '#' for FNC1, '^' for the symbol
   separator and '$' for a line break in the text, '[' ']' for literal parentheses: to libzint's
   "[01]...[17]..." and the text "(01)...". A fixed-length (00), (01) or (02) given without its
   check digit gets it. Counts the characters and notes whether (01) is there. */
static int gs1(const char *in, char *out, char *hrt, char *msg, int *len, int *ai01)
{
	char ais[64][8], ai[8], field[1100];
	int nai = 0, i, n;
	const char *p = in;
	out[0] = hrt[0] = 0;
	*len = 0; *ai01 = 0;
	if (*p != '(') return fail(msg, SBAR_ERR_AI, "データがAIで始まっていません。");
	while (*p == '(') {
		for (p++, n = 0; isdigit((unsigned char)*p) && n < 4; p++) ai[n++] = *p;
		ai[n] = 0;
		if (*p++ != ')' || n < 2) return fail(msg, SBAR_ERR_AI, "AIの書式が不正です。");
		for (i = 0; i < nai; i++)
			if (!strcmp(ais[i], ai)) return fail(msg, SBAR_ERR_AI_REPEAT, ai);
		if (nai < 64) strcpy(ais[nai++], ai);
		for (n = 0; *p && *p != '(' && n < (int)sizeof field - 2; p++) {
			if (*p == '#' || *p == '^' || *p == '$') continue;
			field[n++] = *p == '[' ? '(' : *p == ']' ? ')' : *p;
		}
		field[n] = 0;
		if (((!strcmp(ai, "00") && n == 17) || ((!strcmp(ai, "01") || !strcmp(ai, "02")) && n == 13))
			&& all_digits(field, n))
			check_digit(CD_MOD10, field, field + n);
		if (!strcmp(ai, "01")) *ai01 = 1;
		*len += (int)(strlen(ai) + strlen(field));
		if (strlen(out) + strlen(field) + 8 >= 1100) return fail(msg, SBAR_ERR_DATA_LENGTH, "データが長すぎます。");
		sprintf(out + strlen(out), "[%s]%s", ai, field);
		sprintf(hrt + strlen(hrt), "(%s)%s", ai, field);
	}
	return *p ? fail(msg, SBAR_ERR_AI, "AIの書式が不正です。") : 0;
}

/* The composite part after '|' of DataBar data, and its text ('$' a line break). */
static int composite(const char *cc, Enc *e, char *msg)
{
	char data[1100], hrt[1100], *q;
	const char *p;
	int len, ai01, rc;
	if (!cc || !*cc) return 0;
	if ((rc = gs1(cc, data, hrt, msg, &len, &ai01))) return rc;
	snprintf(e->primary, sizeof e->primary, "%s", e->data);
	strcpy(e->data, data);
	strcat(e->hrt, "\n");
	for (p = cc, q = e->hrt + strlen(e->hrt); *p && q < e->hrt + sizeof e->hrt - 1; p++)
		if (*p == '$') *q++ = '\n';
		else if (*p != '#' && *p != '^') *q++ = *p == '[' ? '(' : *p == ']' ? ')' : *p;
	*q = 0;
	return 0;
}

/* Checks data of barcode kind with its check-digit kind cd (Code 128: start code, GS1
   DataBar Expanded: segments per row) and says what libzint is to encode. 0, a warning
   (-304, -305) or the SBAR_ERR_* naming the fault, with a message in msg. */
static int prepare(int kind, int cd, int stacked, const char *in, Enc *e, char *msg)
{
	static const char *ctl[] = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT",
		"LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
		"CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP" };
	char main_[1100], cdc[2] = { 0 }, *bar;
	const char *p, *q;
	int n, i, len, ai01, rc;

	memset(e, 0, sizeof *e);
	if (!in) return fail(msg, SBAR_ERR_STRING, "データがありません。");
	n = (int)strlen(in);
	switch (kind) {
	case JAN: case UPC:
		if (cd != CD_MOD10 && cd != CD_MOD10_RUNES && cd != CD_MOD11)
			return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットの種類が不正です。");
		n = (int)strcspn(in, " +");
		snprintf(main_, sizeof main_, "%.*s", n, in);
		p = in[n] ? in + n + 1 : NULL; /* add-on */
		if (!all_digits(in, n)) return fail(msg, SBAR_ERR_STRING, "数字以外の文字があります。");
		if (p && strlen(p) != 2 && strlen(p) != 5) return fail(msg, SBAR_ERR_LENGTH, "アドオンは2桁か5桁です。");
		if (p && (kind == UPC || !all_digits(p, (int)strlen(p)))) return fail(msg, SBAR_ERR_STRING, "アドオンの内容が不正です。");
		if (kind == JAN && n != 7 && n != 8 && n != 12 && n != 13)
			return fail(msg, SBAR_ERR_LENGTH, "JANは7/8桁か12/13桁です。");
		if (kind == UPC && (n < 6 || n > 8) && n != 11 && n != 12)
			return fail(msg, SBAR_ERR_LENGTH, "UPC-Aは11/12桁、UPC-Eは6〜8桁です。");
		if (kind == UPC && n >= 7 && n <= 8 && main_[0] != '0' && main_[0] != '1')
			return fail(msg, SBAR_ERR_STRING, "UPC-Eのナンバーシステムは0か1です。");
		if (n == 8 || n == 13 || (kind == UPC && n == 12)) { /* with its check digit */
			char a[16], b[16];
			snprintf(b, sizeof b, "%.*s", n - 1, main_);
			if (kind == UPC && n == 8) upce_to_a(b, a);
			else strcpy(a, b);
			check_digit(cd, a, cdc);
			if (cdc[0] != main_[n - 1]) return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットが一致しません。");
			main_[--n] = 0; /* libzint adds it */
		}
		e->sym = kind == JAN ? BARCODE_EANX : n == 11 ? BARCODE_UPCA : BARCODE_UPCE;
		snprintf(e->data, sizeof e->data, "%s%s%s", main_, p ? "+" : "", p ? p : "");
		break;
	case NW7:
		if (n < 1 || !strchr("abcdtn*eABCDTNE", in[0])) return fail(msg, SBAR_ERR_STARTCD, "スタートコードがありません。");
		if (n < 2 || !strchr("abcdtn*eABCDTNE", in[n - 1])) return fail(msg, SBAR_ERR_STOPCD, "ストップコードがありません。");
		if (n < 3) return fail(msg, SBAR_ERR_LENGTH, "データがありません。");
		if (n > 255) return fail(msg, SBAR_ERR_LENGTH, "データが長すぎます。");
		for (i = 1; i < n - 1; i++)
			if (!in[i] || !strchr(NW7CH, in[i]) || (cd >= CD_7DR && cd <= CD_9DSR && !isdigit((unsigned char)in[i])))
				return fail(msg, SBAR_ERR_STRING, "使用できない文字があります。");
		if (cd != CD_NONE) check_digit(cd, in, cdc);
		e->sym = BARCODE_CODABAR; e->perchar = 4;
		snprintf(e->data, sizeof e->data, "%c%.*s%s%c", nw7ss(in[0]), n - 2, in + 1, cdc, nw7ss(in[n - 1]));
		snprintf(e->hrt, sizeof e->hrt, "%c%.*s%s%c", in[0], n - 2, in + 1, cdc, in[n - 1]);
		break;
	case CODE39:
		p = in + (in[0] == '*');
		n = (int)strlen(p) - (n > 1 && in[n - 1] == '*');
		if (n < 1 || n > 255) return fail(msg, SBAR_ERR_LENGTH, "データの長さが不正です。");
		for (i = 0; i < n; i++)
			if (cd == CD_ASCII ? (unsigned char)p[i] > 127 : !strchr(C39, p[i]) || !p[i])
				return fail(msg, SBAR_ERR_STRING, "使用できない文字があります。");
		if (cd != CD_NONE && cd != CD_MOD43 && cd != CD_ASCII)
			return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットの種類が不正です。");
		e->sym = cd == CD_ASCII ? BARCODE_EXCODE39 : BARCODE_CODE39;
		e->opt2 = cd != CD_NONE; e->perchar = 5;
		snprintf(e->data, sizeof e->data, "%.*s", n, p);
		break;
	case ITF: case ITF14:
		if (!all_digits(in, n)) return fail(msg, SBAR_ERR_STRING, "数字以外の文字があります。");
		if (kind == ITF14) {
			if (n != 13 && n != 14) return fail(msg, SBAR_ERR_LENGTH, "ITF-14は13/14桁です。");
			if (n == 14 && !check_ok(CD_MOD10, in, n)) return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットが一致しません。");
			e->sym = BARCODE_ITF14;
			snprintf(e->data, sizeof e->data, "%.13s", in);
			break;
		}
		if (n < 1 || n > 100) return fail(msg, SBAR_ERR_LENGTH, "データの長さが不正です。");
		if (cd == CD_MOD10) check_digit(cd, in, cdc);
		else if (cd != CD_NONE) return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットの種類が不正です。");
		e->sym = BARCODE_C25INTER;
		snprintf(e->data, sizeof e->data, "%s%s%s", (n + (cdc[0] != 0)) % 2 ? "0" : "", in, cdc);
		break;
	case CODE128:
		if (cd < -1 || cd > 2) return fail(msg, SBAR_ERR_STARTCD, "スタートコードが不正です。");
		for (p = in, len = 0; *p; p++) {
			if (len >= 255) return fail(msg, SBAR_ERR_LENGTH, "データが長すぎます。");
			if (*p == '\\' && p[1] && strchr("[]\\", p[1])) { e->data[len++] = *++p; continue; }
			if ((unsigned char)*p > 126) return fail(msg, SBAR_ERR_STRING, "使用できない文字があります。");
			if (*p != '[') { e->data[len++] = *p; continue; }
			if (!(q = strchr(p, ']'))) return fail(msg, SBAR_ERR_STRING, "制御コードの書式が不正です。");
			for (i = 0; i < 33 && !((int)strlen(ctl[i]) == q - p - 1 && !strncmp(p + 1, ctl[i], q - p - 1)); i++);
			if (i < 33) e->data[len++] = (char)(i == 32 ? ' ' : i);
			else if (q - p == 4 && !strncmp(p + 1, "DEL", 3)) e->data[len++] = 127;
			else if (strncmp(p + 1, "CODE", 4) && strncmp(p + 1, "SHIFT]", 6)) /* code sets are chosen by libzint */
				return fail(msg, SBAR_ERR_STRING, "使用できない制御コードがあります（FNC1〜4）。");
			p = q;
		}
		if (!len) return fail(msg, SBAR_ERR_LENGTH, "データがありません。");
		e->sym = BARCODE_CODE128; e->len = len;
		break;
	case CVS128:
		if (!all_digits(in, n)) return fail(msg, SBAR_ERR_STRING, "数字以外の文字があります。");
		if (n != 43 && n != 44) return fail(msg, SBAR_ERR_LENGTH, "43桁か44桁です。");
		if (n == 44 && !check_ok(CD_MOD10, in, n)) return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットが一致しません。");
		snprintf(main_, sizeof main_, "%.43s", in);
		check_digit(CD_MOD10, main_, cdc);
		e->sym = BARCODE_GS1_128; e->mode = GS1_MODE | GS1NOCHECK_MODE;
		snprintf(e->data, sizeof e->data, "[%.2s]%s%s", main_, main_ + 2, cdc);
		break;
	case MEDICAL128: case AUTO128:
		if ((rc = gs1(in, e->data, e->hrt, msg, &len, &ai01))) return rc;
		e->sym = BARCODE_GS1_128; e->mode = GS1_MODE; e->gs1 = 1;
		if (len > 48) rc = fail(msg, SBAR_ERR_DATA_LEN48, "48桁を超えています。");
		else if (!ai01) rc = fail(msg, SBAR_ERR_NON_AI01, "AI(01)がありません。");
		return rc;
	case GS1DATABAR: case GS1STACKED: case GS1LIMITED:
		n = (int)strcspn(in, "|");
		if (!all_digits(in, n)) return fail(msg, SBAR_ERR_STRING, "(01)に数字以外の文字があります。");
		if (n != 13 && n != 14) return fail(msg, SBAR_ERR_LENGTH, "(01)は13桁か14桁です。");
		if (n == 14 && !check_ok(CD_MOD10, in, n)) return fail(msg, SBAR_ERR_CHECKDGT, "チェックデジットが一致しません。");
		snprintf(e->data, sizeof e->data, "%.13s", in);
		check_digit(CD_MOD10, e->data, cdc);
		snprintf(e->hrt, sizeof e->hrt, "(01)%s%s", e->data, cdc);
		e->sym = kind == GS1LIMITED ? BARCODE_DBAR_LTD : kind == GS1STACKED ? BARCODE_DBAR_OMNSTK
			: stacked ? BARCODE_DBAR_STK : BARCODE_DBAR_OMN;
		e->gs1 = 1;
		if (in[n] && in[n + 1]) {
			e->sym = e->sym == BARCODE_DBAR_OMN ? BARCODE_DBAR_OMN_CC : e->sym == BARCODE_DBAR_LTD ? BARCODE_DBAR_LTD_CC
				: e->sym == BARCODE_DBAR_STK ? BARCODE_DBAR_STK_CC : BARCODE_DBAR_OMNSTK_CC;
			e->mode = GS1_MODE;
			return composite(in + n + 1, e, msg);
		}
		return 0;
	case GS1EXPANDED:
		n = (int)strcspn(in, "|");
		snprintf(main_, sizeof main_, "%.*s", n, in);
		if ((rc = gs1(main_, e->data, e->hrt, msg, &len, &ai01))) return rc;
		e->sym = BARCODE_DBAR_EXPSTK; e->mode = GS1_MODE; e->gs1 = 1;
		e->opt2 = cd >= 2 && cd <= 22 ? cd / 2 : 11;
		if ((bar = strchr(in, '|')) && bar[1]) {
			e->sym = BARCODE_DBAR_EXPSTK_CC;
			return composite(bar + 1, e, msg);
		}
		return 0;
	default:
		return fail(msg, SBAR_ERR_BARCODE, "バーコードの種類が不正です。");
	}
	return 0;
}

/* Encodes e with libzint; *rc 0 or the SBAR_ERR_* of its complaint. */
static struct zint_symbol *encode(const Enc *e, int *rc, char *msg)
{
	struct zint_symbol *z = ZBarcode_Create();
	int r, num = 0;
	if (!z) { *rc = SBAR_ERR_MEMORY; return NULL; }
	z->symbology = e->sym; z->input_mode = e->mode; z->option_2 = e->opt2;
	z->show_hrt = e->sym == BARCODE_EANX || e->sym == BARCODE_UPCA || e->sym == BARCODE_UPCE;
	if (e->sym != BARCODE_ITF14) z->output_options = BARCODE_NO_QUIET_ZONES;
	strcpy(z->primary, e->primary);
	r = ZBarcode_Encode(z, (const unsigned char *)e->data, e->len);
	*rc = 0;
	if (r >= ZINT_ERROR || (e->gs1 && r == ZINT_WARN_NONCOMPLIANT)) {
		sscanf(z->errtxt, "%*s %d", &num);
		*rc = e->gs1 ? (num == 259 ? SBAR_ERR_DATA_LENGTH : num >= 252 && num <= 260 ? SBAR_ERR_AI : SBAR_ERR_DATA)
			: r == ZINT_ERROR_TOO_LONG ? SBAR_ERR_LENGTH : r == ZINT_ERROR_INVALID_CHECK ? SBAR_ERR_CHECKDGT
			: r == ZINT_ERROR_INVALID_DATA ? SBAR_ERR_STRING : SBAR_ERR_BARCODE;
		if (msg) snprintf(msg, 1000, "%s", z->errtxt);
		ZBarcode_Delete(z);
		return NULL;
	}
	return z;
}

static int verify(int kind, int cd, const char *in, char *msg)
{
	Enc e;
	int rc = prepare(kind, cd, 0, in, &e, msg), rz;
	struct zint_symbol *z;
	if (rc && rc != SBAR_ERR_NON_AI01 && rc != SBAR_ERR_DATA_LEN48) return rc;
	if (!(z = encode(&e, &rz, msg))) return rz;
	ZBarcode_Delete(z);
	return rc;
}

int SBarVerify(int type, int kind, int cd, const char *in)
{
	(void)type;
	return verify(kind, cd, in, NULL);
}

int SBarVerifyMessage(int type, int kind, int cd, const char *in, char *out)
{
	static const struct { int code; const char *text; } base[] = {
		{ SBAR_ERR_BARCODE, "バーコードの指定が不正です。" }, { SBAR_ERR_STRING, "データの内容が不正です。" },
		{ SBAR_ERR_LENGTH, "データの長さが不正です。" }, { SBAR_ERR_CHECKDGT, "チェックデジットが不正です。" },
		{ SBAR_ERR_STARTCD, "スタートコードが不正です。" }, { SBAR_ERR_STOPCD, "ストップコードが不正です。" },
		{ SBAR_ERR_AI, "不正なAIが含まれます。" }, { SBAR_ERR_AI_REPEAT, "AIが重複しています。" },
		{ SBAR_ERR_DATA_LENGTH, "データ部の長さが不正です。" }, { SBAR_ERR_DATA, "データ部に不正なデータがあります。" },
		{ SBAR_ERR_NON_AI01, "警告：AI(01)が存在しません。" }, { SBAR_ERR_DATA_LEN48, "警告：バーコード長が48桁を超過しています。" } };
	char msg[1000] = "";
	int rc = verify(kind, cd, in, msg), i;
	(void)type;
	out[0] = 0;
	for (i = 0; rc && i < (int)(sizeof base / sizeof base[0]); i++)
		if (base[i].code == rc) snprintf(out, 1000, "%s%s%s%s", base[i].text, *msg ? "（" : "", msg, *msg ? "）" : "");
	return rc;
}

/* Sizes in pixels, however the caller gave them. */
typedef struct {
	int kind, cd, segs, stacked, flat, fore, back, bg, align, rotate, str, stralign, fonttype;
	double module, black, height, hsep, h2d, hstsep, hstack, quiet, nw, gap, font, posy;
	const char *fontname;
} Draw;

/* Row heights in modules of m pixels: 2D (composite) rows, separators and the linear rows,
   whose second and later rows are the lower stack of stacked DataBar. */
static double rows(struct zint_symbol *z, const Draw *d, double m)
{
	int i, cc = 0, lin = 0, stk = (d->kind == GS1DATABAR && d->stacked) || d->kind == GS1STACKED;
	double h, sum = 0;
	for (i = 0; i < z->rows; i++) {
		float r = z->row_height[i];
		if (z->rows > 1 && r == 2) { h = d->h2d > 0 ? d->h2d : 2 * m; cc = 1; }
		else if (z->rows > 1 && r == 1) { h = cc ? (d->hsep > 0 ? d->hsep : m) : (d->hstsep > 0 ? d->hstsep : m); cc = 0; }
		else { h = lin++ && stk && d->hstack > 0 ? d->hstack : d->height; cc = 0; }
		z->row_height[i] = (float)(h / m);
		sum += h;
	}
	z->height = (float)(sum / m);
	return sum;
}

static int draw(const char *in, Draw *d, double whole, void *hdc, double x, double y, int *w, int *h, int mm)
{
	Enc e;
	ZSym s = { 0 };
	struct zint_symbol *z;
	unsigned state;
	float dpix = 96, dpiy = 96;
	double ax, ay, bottom;
	int rc = prepare(d->kind, d->kind == CODE128 ? 0 : d->kind == GS1EXPANDED ? d->segs : d->cd, d->stacked, in, &e, NULL);
	int rz, locked, ean;

	if (rc && rc != SBAR_ERR_NON_AI01 && rc != SBAR_ERR_DATA_LEN48) return rc;
	if (!(z = encode(&e, &rz, NULL))) return rz;
	locked = zd_begin(hdc, &state, &dpix, &dpiy);
	ax = (d->rotate == 2 || d->rotate == 4 ? dpiy : dpix) / 25.4; /* pixels per mm along the bars */
	ay = (d->rotate == 2 || d->rotate == 4 ? dpix : dpiy) / 25.4;
	if (d->fonttype == 1) d->font *= dpiy / 72; /* points */
	if (mm) {
		x *= dpix / 25.4; y *= dpiy / 25.4;
		d->module *= ax; d->quiet *= ax; d->gap *= ax; d->posy *= ay;
		d->height *= ay; d->hsep *= ay; d->h2d *= ay; d->hstsep *= ay; d->hstack *= ay;
	}
	if (d->module <= 0 && zd_rects(z, &s, 1, 1, 0, 0, 0, 0, e.perchar, d->nw, 0) && s.w > 0)
		d->module = (whole * ax - 2 * d->quiet) / s.w;
	if (d->module <= 0) d->module = 1;
	ean = z->show_hrt;
	z->guard_descent = d->flat == 2 ? 0 : 5;
	bottom = rows(z, d, d->module);
	zd_rects(z, &s, d->module, d->module, d->quiet, 0, d->black, 0, e.perchar, d->nw, d->gap);
	if (d->str != 1 && (*e.hrt || z->text[0] || ean)) {
		char text[1100];
		snprintf(text, sizeof text, "%s", *e.hrt ? e.hrt : (const char *)z->text);
		if (d->kind == CODE39 && d->str == 3) { /* without the start and stop characters */
			memmove(text, text + (text[0] == '*'), strlen(text));
			if (*text && text[strlen(text) - 1] == '*') text[strlen(text) - 1] = 0;
		}
		if (d->kind == NW7 && d->str == 3 && strlen(text) >= 2) {
			memmove(text, text + 1, strlen(text));
			text[strlen(text) - 1] = 0;
		}
		if (d->str != 4 && strchr(text, '\n') && e.gs1) *strchr(text, '\n') = 0; /* 2D part's text: 1D2D only */
		zd_text(&s, z, ean ? NULL : text, d->stralign, d->font, ean ? bottom : s.h, d->posy, d->module, d->quiet);
	}
	zd_paint(hdc, &s, d->fontname, d->fore, d->back, d->bg == 1, d->align, d->rotate, x, y, w, h);
	zd_end(hdc, state, locked);
	free(s.r);
	ZBarcode_Delete(z);
	return rc;
}

int SBarDrawPixcel(const char *in, const PixInfo *i, void *hdc, int x, int y, int *w, int *h)
{
	Draw d = { i->Barcode, i->CheckDigit, i->Seguments, i->IsStacked == 2, i->IsFlat, i->ForeColor, i->BackColor,
		i->BackColorFlag, i->BarcodeAlign, i->Rotate, i->DrawString, i->StringAlign, i->FontSizeType, i->ModuleWidth,
		i->AddModuleWidthBlack, i->Height, i->HeightSeparator, i->Height2D, i->HeightStackSeparator,
		i->HeightStack, i->QuietZone, i->NW, i->CharGap, i->FontSize, i->StringPosY, i->FontName };
	return draw(in, &d, 0, hdc, x, y, w, h, 0);
}

/* The same in millimetres (a module width of 0: the one that fills wholeWidth). */
int SBarDrawWhole(const char *in, double whole, const Info *i, void *hdc, double x, double y, int *w, int *h)
{
	Draw d = { i->Barcode, i->CheckDigit, i->Seguments, i->IsStacked == 2, i->IsFlat, i->ForeColor, i->BackColor,
		i->BackColorFlag, i->BarcodeAlign, i->Rotate, i->DrawString, i->StringAlign, i->FontSizeType, i->ModuleWidth,
		i->AddModuleWidthBlack, i->Height, i->HeightSeparator, i->Height2D, i->HeightStackSeparator,
		i->HeightStack, i->QuietZone, i->NW, i->CharGap, i->FontSize, i->StringPosY, i->FontName };
	return draw(in, &d, whole, hdc, x, y, w, h, 1);
}
