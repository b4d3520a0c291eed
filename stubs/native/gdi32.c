/* Stand-in for Windows gdi32's GetDeviceCaps, CreateDC and DeleteDC, as RResolution,
   RGradientPanel and RPrinterDialogSupport call them. Built on libgdiplus (under Mono an HDC
   from Graphics.GetHdc() is libgdiplus's graphics), Xlib (the screen's size) and libcups,
   loaded at run time (printers and their PPDs). */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>

int GdipGetDpiX(void *g, float *dpi);
int GdipGetDpiY(void *g, float *dpi);
int GdipGetPageUnit(void *g, int *unit);
int GdipSetPageUnit(void *g, int unit);
int GdipGetPageScale(void *g, float *scale);
int GdipSetPageScale(void *g, float scale);
int GdipGetVisibleClipBounds(void *g, float *rect);
int GdipGetDC(void *g, void **hdc);
int GdipReleaseDC(void *g, void *hdc);

enum { HORZSIZE = 4, VERTSIZE = 6, HORZRES = 8, VERTRES = 10, LOGPIXELSX = 88, LOGPIXELSY = 90,
       PHYSICALWIDTH = 110, PHYSICALHEIGHT = 111, PHYSICALOFFSETX = 112, PHYSICALOFFSETY = 113 };
#define PRINTER_TAG 0x52504443 /* marks a handle made by CreateDC */

/* A device: resolution, whole page and printable area (pixels), printable area in mm. */
typedef struct { int tag, dpix, dpiy, pw, ph, ox, oy, w, h, wmm, hmm; } Device;

static int mm(int px, int dpi) { return (int)(px * 25.4 / dpi + 0.5); }

/* The screen: the X display's size in pixels, measured at the 96 dpi libgdiplus draws with. */
static void screen(Device *d)
{
	static Device s;
	if (!s.dpix) {
		Display *x = XOpenDisplay(NULL);
		s.dpix = s.dpiy = 96;
		s.w = x ? DisplayWidth(x, DefaultScreen(x)) : 1024;
		s.h = x ? DisplayHeight(x, DefaultScreen(x)) : 768;
		s.wmm = mm(s.w, 96);
		s.hmm = mm(s.h, 96);
		s.pw = s.w; s.ph = s.h;
		if (x) XCloseDisplay(x);
	}
	*d = s;
}

static int printer(const char *name, int dpi, Device *d);

/* A libgdiplus graphics (locked by GetHdc, so it is released while it is read and locked
   again): at the screen's 96 dpi it is a display surface and answers as the screen (as
   Windows does for window and memory DCs); at another resolution (a printer's page) it
   answers with its own dpi and its visible area in device pixels. */
static void graphics(void *g, Device *d)
{
	float dx = 96, dy = 96, r[4] = { 0 }, scale = 1;
	int unit = 2, locked = GdipReleaseDC(g, g) == 0;
	GdipGetDpiX(g, &dx);
	GdipGetDpiY(g, &dy);
	GdipGetPageUnit(g, &unit);
	GdipGetPageScale(g, &scale);
	GdipSetPageUnit(g, 2 /* UnitPixel */);
	GdipSetPageScale(g, 1);
	GdipGetVisibleClipBounds(g, r);
	GdipSetPageUnit(g, unit);
	GdipSetPageScale(g, scale);
	if (locked) GdipGetDC(g, &g);
	if ((int)(dx + 0.5f) == 96 && (int)(dy + 0.5f) == 96) { screen(d); return; }
	/* A printer's page graphics has no bounds in libgdiplus: the default printer's page. */
	if (r[2] < 1 && printer(NULL, (int)(dx + 0.5f), d)) return;
	memset(d, 0, sizeof *d);
	d->dpix = (int)(dx + 0.5f); d->dpiy = (int)(dy + 0.5f);
	d->pw = d->w = (int)(r[2] + 0.5f); d->ph = d->h = (int)(r[3] + 0.5f);
	d->wmm = mm(d->w, d->dpix); d->hmm = mm(d->h, d->dpiy);
}

int GetDeviceCaps(void *hdc, int index)
{
	Device d;
	if (hdc && ((Device *)hdc)->tag == PRINTER_TAG) d = *(Device *)hdc;
	else if (hdc) graphics(hdc, &d);
	else screen(&d);
	switch (index) {
	case HORZSIZE: return d.wmm;
	case VERTSIZE: return d.hmm;
	case HORZRES: return d.w;
	case VERTRES: return d.h;
	case LOGPIXELSX: return d.dpix;
	case LOGPIXELSY: return d.dpiy;
	case PHYSICALWIDTH: return d.pw;
	case PHYSICALHEIGHT: return d.ph;
	case PHYSICALOFFSETX: return d.ox;
	case PHYSICALOFFSETY: return d.oy;
	}
	return 0;
}

/* Reads "*Key Option/...: "numbers"" for the default option, or "*Key: value" when opt is NULL. */
static int ppd_value(FILE *f, const char *key, const char *opt, char *out, size_t n)
{
	char line[512], *p;
	size_t k = strlen(key);
	rewind(f);
	while (fgets(line, sizeof line, f)) {
		if (line[0] != '*' || strncmp(line + 1, key, k)) continue;
		p = line + 1 + k;
		if (opt) {
			if (*p++ != ' ' || strncmp(p, opt, strlen(opt)) || !strchr("/:", p[strlen(opt)])) continue;
			if (!(p = strchr(p, '"'))) continue;
			p++;
		} else {
			if (*p++ != ':') continue;
			while (*p == ' ') p++;
		}
		snprintf(out, n, "%s", p);
		out[strcspn(out, "\"\r\n")] = 0;
		return 1;
	}
	return 0;
}

/* A printer known to CUPS (NULL: the default one): the resolution (dpi 0: its default) and
   default page of its PPD, else 300 dpi on A4 with 1/4 inch margins. 0 if CUPS does not know it. */
static int printer(const char *name, int dpi, Device *d)
{
	static void *(*getdest)(void *, const char *, const char *);
	static void (*freedests)(int, void *);
	static const char *(*getppd)(const char *);
	static void *cups;
	double wd = 595, ht = 842, l = 18, b = 18, r = 577, t = 824;
	char val[256], size[64], dest_name[256];
	const char *file;
	void *dest;
	FILE *f;

	if (!cups && (cups = dlopen("libcups.so.2", RTLD_LAZY))) {
		getdest = (void *(*)(void *, const char *, const char *))dlsym(cups, "cupsGetNamedDest");
		freedests = (void (*)(int, void *))dlsym(cups, "cupsFreeDests");
		getppd = (const char *(*)(const char *))dlsym(cups, "cupsGetPPD");
	}
	if (!cups || !(dest = getdest(NULL, name, NULL))) return 0;
	snprintf(dest_name, sizeof dest_name, "%s", *(char **)dest); /* cups_dest_t starts with its name */
	freedests(1, dest);
	memset(d, 0, sizeof *d);
	d->dpix = d->dpiy = 300;
	if ((file = getppd(dest_name)) && (f = fopen(file, "r"))) {
		if (ppd_value(f, "DefaultResolution", NULL, val, sizeof val)
			&& sscanf(val, "%dx%d", &d->dpix, &d->dpiy) == 1)
			d->dpiy = d->dpix;
		if (ppd_value(f, "DefaultPageSize", NULL, size, sizeof size)) {
			if (ppd_value(f, "PaperDimension", size, val, sizeof val)) sscanf(val, "%lf %lf", &wd, &ht);
			if (ppd_value(f, "ImageableArea", size, val, sizeof val)) sscanf(val, "%lf %lf %lf %lf", &l, &b, &r, &t);
		}
		fclose(f);
		unlink(file);
	}
	if (dpi) d->dpix = d->dpiy = dpi;
	d->pw = (int)(wd * d->dpix / 72 + 0.5); d->ph = (int)(ht * d->dpiy / 72 + 0.5);
	d->ox = (int)(l * d->dpix / 72 + 0.5); d->oy = (int)((ht - t) * d->dpiy / 72 + 0.5);
	d->w = (int)((r - l) * d->dpix / 72 + 0.5); d->h = (int)((t - b) * d->dpiy / 72 + 0.5);
	d->wmm = (int)((r - l) * 25.4 / 72 + 0.5); d->hmm = (int)((t - b) * 25.4 / 72 + 0.5);
	return 1;
}

void *CreateDC(const char *driver, const char *device, const char *output, void *init)
{
	Device d, *p;
	(void)driver; (void)output; (void)init;
	if (!device || !printer(device, 0, &d)) return NULL;
	p = malloc(sizeof *p);
	*p = d;
	p->tag = PRINTER_TAG;
	return p;
}

int DeleteDC(void *hdc)
{
	if (!hdc || ((Device *)hdc)->tag != PRINTER_TAG) return 0;
	((Device *)hdc)->tag = 0;
	free(hdc);
	return 1;
}
