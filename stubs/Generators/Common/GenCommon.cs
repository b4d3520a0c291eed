// Stands in for the outside generator programs QRGen.exe, GS1Gen.exe and JanGen.exe that frmMain runs
// once per data row: the shared part (argument parsing, encoding handed to Debian's libzint 2.11, and
// writing the picture as BMP/JPEG/PNG/TIFF/GIF through System.Drawing or as a small EPS).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Generators
{
    /// <summary>A fault, carrying the exit code that names it (frmMain.Enums.cs EnumErrorQR/GS1/Jan).</summary>
    class GenError : Exception
    {
        public readonly int Code;
        public GenError(int code, string message) : base(message) { Code = code; }
    }

    /// <summary>Arguments, exit codes and output common to the three generators.</summary>
    static class Gen
    {
        public const int ERR_PARAM = 2, ERR_BITMAP = 100, ERR_EPS = 110, ERR_EXPORT_FILE = 120, ERR_FILE_TYPE = 1010,
            ERR_FILE_PATH = 1020, ERR_NO_DATA = 1060, ERR_BG_COLOR = 1100, ERR_FORE_COLOR = 1110, ERR_COLOR_BIT = 1120,
            ERR_RESOLUTION = 1130, ERR_OTHER = 9000;
        public static string OutPath, Data;
        public static char Type;
        public static bool Eps => Type == 'E';
        public static Dictionary<string, string> Opt = new Dictionary<string, string>();
        static Color back, fore;
        static int bits, dpi;

        /// <summary>Parses "path" /Xvalue..., checks the common options, runs the body; returns the exit code.</summary>
        public static int Run(string[] args, string keys, Action body)
        {
            try
            {
                string[] known = keys.Split(' ').OrderByDescending(k => k.Length).ToArray();
                if (args.Length == 0 || args[0].Length == 0) throw new GenError(ERR_FILE_PATH, "no output path");
                OutPath = args[0].Replace('\\', '/');
                foreach (string a in args.Skip(1))
                {
                    string k = a.StartsWith("/") ? known.FirstOrDefault(x => a.Substring(1).StartsWith(x)) : null;
                    if (k == null) throw new GenError(ERR_PARAM, "unknown argument " + a);
                    Opt[k] = a.Substring(1 + k.Length);
                }
                string dir = Path.GetDirectoryName(Path.GetFullPath(OutPath));
                if (Path.GetFileName(OutPath).Length == 0 || !Directory.Exists(dir)) throw new GenError(ERR_FILE_PATH, "bad output path " + OutPath);
                string t = Get("T");
                if (t.Length != 1 || "BJPTGE".IndexOf(t[0]) < 0) throw new GenError(ERR_FILE_TYPE, "bad /T");
                Type = t[0];
                back = Colour("B", ERR_BG_COLOR);
                fore = Colour("O", ERR_FORE_COLOR);
                if (!Eps)
                {
                    bits = Int("C", ERR_COLOR_BIT, 1, 32);
                    if (new[] { 1, 4, 8, 24, 32 }.All(b => b != bits)) throw new GenError(ERR_COLOR_BIT, "bad /C");
                    dpi = Int("R", ERR_RESOLUTION, 1, 10000);
                }
                Data = Get("D");
                if (Data.Length == 0) throw new GenError(ERR_NO_DATA, "no data");
                body();
                return 0;
            }
            catch (GenError e) { Console.Error.WriteLine(e.Message); return e.Code; }
            catch (Exception e) { Console.Error.WriteLine(e); return ERR_OTHER; }
        }

        public static string Get(string key) { string v; return Opt.TryGetValue(key, out v) ? v : ""; }

        /// <summary>A number option (dots, or mm for EPS) at least min, else the given code.</summary>
        public static double Num(string key, int code, double min)
        {
            double v;
            if (!double.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) || v < min)
                throw new GenError(code, "bad /" + key);
            return Eps ? v : Math.Round(v);
        }

        public static int Int(string key, int code, int min, int max)
        {
            int v;
            if (!int.TryParse(Get(key), NumberStyles.None, CultureInfo.InvariantCulture, out v) || v < min || v > max)
                throw new GenError(code, "bad /" + key);
            return v;
        }

        /// <summary>Six hex digits in BBGGRR order (ColorTranslator.ToWin32).</summary>
        static Color Colour(string key, int code)
        {
            int v;
            string s = Get(key);
            if (s.Length != 6 || !int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) throw new GenError(code, "bad /" + key);
            return ColorTranslator.FromWin32(v);
        }

        /// <summary>The picture: dark rectangles {x, y, w, h} and text {x centre, top, size} in dots or mm.</summary>
        public class Picture
        {
            public double W, H;
            public List<double[]> Bars = new List<double[]>();
            public List<Tuple<string, double, double, double>> Texts = new List<Tuple<string, double, double, double>>();

            /// <summary>One row of the module matrix, x0/y its top left corner, mw the module width, h its height.</summary>
            public void Row(Zint.Symbol s, int row, double x0, double y, double mw, double h)
            {
                for (int c = 0; c < s.Width; c++)
                {
                    if (!s.Dark(row, c)) continue;
                    int e = c;
                    while (e < s.Width && s.Dark(row, e)) e++;
                    Bars.Add(new[] { x0 + c * mw, y, (e - c) * mw, h });
                    c = e;
                }
            }

            public void Write()
            {
                if (Eps) WriteEps(); else WriteRaster();
            }

            void WriteEps()
            {
                const double pt = 72 / 25.4;
                Func<double, string> f = v => (v * pt).ToString("0.###", CultureInfo.InvariantCulture);
                Func<Color, string> rgb = c => string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} setrgbcolor\n", c.R / 255.0, c.G / 255.0, c.B / 255.0);
                var sb = new StringBuilder("%!PS-Adobe-3.0 EPSF-3.0\n");
                sb.Append("%%BoundingBox: 0 0 " + Math.Ceiling(W * pt) + " " + Math.Ceiling(H * pt) + "\n");
                sb.Append("%%HiResBoundingBox: 0 0 " + f(W) + " " + f(H) + "\n%%EndComments\n");
                sb.Append(rgb(back) + "0 0 " + f(W) + " " + f(H) + " rectfill\n" + rgb(fore));
                foreach (double[] b in Bars) sb.Append(f(b[0]) + " " + f(H - b[1] - b[3]) + " " + f(b[2]) + " " + f(b[3]) + " rectfill\n");
                foreach (var t in Texts)
                    sb.Append("/Helvetica findfont " + f(t.Item4) + " scalefont setfont " + f(t.Item2) + " " + f(H - t.Item3 - t.Item4 * 0.8)
                        + " moveto (" + t.Item1 + ") dup stringwidth pop 2 div neg 0 rmoveto show\n");
                sb.Append("showpage\n%%EOF\n");
                try { File.WriteAllText(OutPath, sb.ToString(), Encoding.ASCII); }
                catch (Exception e) { throw new GenError(ERR_EPS, e.Message); }
            }

            void WriteRaster()
            {
                int w = (int)Math.Ceiling(W), h = (int)Math.Ceiling(H);
                // JPEG holds 24 bits only; GIF is 8-bit indexed. libgdiplus keeps a bitmap's own format when saving.
                int n = Type == 'J' ? 24 : Type == 'G' ? 8 : bits;
                Bitmap src, bmp;
                try
                {
                    src = new Bitmap(w, h, n == 24 ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
                    using (Graphics g = Graphics.FromImage(src))
                    using (var brush = new SolidBrush(fore))
                    {
                        g.Clear(back);
                        foreach (double[] b in Bars)
                            g.FillRectangle(brush, (int)Math.Round(b[0]), (int)Math.Round(b[1]), (int)Math.Round(b[2]), (int)Math.Round(b[3]));
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        foreach (var t in Texts)
                            using (var font = new Font(FontFamily.GenericSansSerif, (float)t.Item4, GraphicsUnit.Pixel))
                                g.DrawString(t.Item1, font, brush, (float)t.Item2, (float)t.Item3, new StringFormat { Alignment = StringAlignment.Center });
                    }
                    bmp = n > 8 || Type == 'T' ? src : Indexed(src, n);
                }
                catch (Exception e) { throw new GenError(ERR_BITMAP, e.Message); }
                try
                {
                    if (Type == 'T') File.WriteAllBytes(OutPath, Tiff(src, n));
                    else
                    {
                        bmp.Save(OutPath, Type == 'B' ? ImageFormat.Bmp : Type == 'J' ? ImageFormat.Jpeg : Type == 'P' ? ImageFormat.Png : ImageFormat.Gif);
                        File.WriteAllBytes(OutPath, SetDpi(File.ReadAllBytes(OutPath)));
                    }
                }
                catch (Exception e) { throw new GenError(ERR_EXPORT_FILE, e.Message); }
            }

            /// <summary>Row y as n-bit palette indexes (background 0, bar colour 1), or as RGB / RGBA bytes.</summary>
            static byte[] Line(Bitmap src, int y, int n)
            {
                var line = new byte[(src.Width * n + 7) / 8];
                for (int x = 0; x < src.Width; x++)
                {
                    Color c = src.GetPixel(x, y);
                    if (n > 8) { line[x * n / 8] = c.R; line[x * n / 8 + 1] = c.G; line[x * n / 8 + 2] = c.B; if (n == 32) line[x * 4 + 3] = c.A; }
                    else if (c.ToArgb() != back.ToArgb()) line[x * n / 8] |= (byte)(1 << (8 - n - x * n % 8));
                }
                return line;
            }

            /// <summary>1, 4 or 8-bit copy with the palette background = 0, bar colour = 1.</summary>
            static Bitmap Indexed(Bitmap src, int n)
            {
                var bmp = new Bitmap(src.Width, src.Height, n == 1 ? PixelFormat.Format1bppIndexed : n == 4 ? PixelFormat.Format4bppIndexed : PixelFormat.Format8bppIndexed);
                ColorPalette pal = bmp.Palette;
                for (int i = 0; i < pal.Entries.Length; i++) pal.Entries[i] = i == 1 ? fore : back;
                bmp.Palette = pal;
                BitmapData d = bmp.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
                for (int y = 0; y < src.Height; y++)
                {
                    byte[] line = Line(src, y, n);
                    Marshal.Copy(line, 0, d.Scan0 + y * d.Stride, line.Length);
                }
                bmp.UnlockBits(d);
                return bmp;
            }

            /// <summary>Uncompressed baseline TIFF (libgdiplus writes no indexed TIFF): palette, RGB or RGBA, with dpi.</summary>
            static byte[] Tiff(Bitmap src, int n)
            {
                var ms = new MemoryStream();
                var bw = new BinaryWriter(ms);
                bw.Write(0x002A4949); bw.Write(0);
                for (int y = 0; y < src.Height; y++) bw.Write(Line(src, y, n));
                long pixels = ms.Length - 8, bitsAt = ms.Length;
                for (int i = 0; i < 4; i++) bw.Write((short)8);
                long resAt = ms.Length;
                bw.Write(dpi); bw.Write(1);
                long mapAt = ms.Length;
                if (n <= 8) foreach (Func<Color, int> part in new Func<Color, int>[] { c => c.R, c => c.G, c => c.B })
                        for (int i = 0; i < 1 << n; i++) bw.Write((ushort)(part(i == 1 ? fore : back) * 257));
                var tags = new List<int[]> { new[] { 256, 4, 1, src.Width }, new[] { 257, 4, 1, src.Height },
                    new[] { 258, 3, n > 8 ? n / 8 : 1, n > 8 ? (int)bitsAt : n }, new[] { 259, 3, 1, 1 }, new[] { 262, 3, 1, n > 8 ? 2 : 3 },
                    new[] { 273, 4, 1, 8 }, new[] { 277, 3, 1, n > 8 ? n / 8 : 1 }, new[] { 278, 4, 1, src.Height }, new[] { 279, 4, 1, (int)pixels },
                    new[] { 282, 5, 1, (int)resAt }, new[] { 283, 5, 1, (int)resAt }, new[] { 296, 3, 1, 2 } };
                if (n <= 8) tags.Add(new[] { 320, 3, 3 << n, (int)mapAt });
                if (n == 32) tags.Add(new[] { 338, 3, 1, 2 });
                int ifd = (int)ms.Length;
                bw.Write((short)tags.Count);
                foreach (int[] t in tags) { bw.Write((short)t[0]); bw.Write((short)t[1]); bw.Write(t[2]); bw.Write(t[3]); }
                bw.Write(0);
                ms.Position = 4; bw.Write(ifd);
                return ms.ToArray();
            }

            /// <summary>Puts the dpi into a saved BMP, JPEG (JFIF) or PNG (pHYs); libgdiplus writes its own fixed value.</summary>
            static byte[] SetDpi(byte[] f)
            {
                int ppm = (int)Math.Round(dpi / 0.0254);
                if (Type == 'B') { BitConverter.GetBytes(ppm).CopyTo(f, 38); BitConverter.GetBytes(ppm).CopyTo(f, 42); }
                if (Type == 'J' && Encoding.ASCII.GetString(f, 6, 4) == "JFIF") { f[13] = 1; f[14] = f[16] = (byte)(dpi >> 8); f[15] = f[17] = (byte)dpi; }
                if (Type != 'P') return f;
                var c = new byte[21];
                Encoding.ASCII.GetBytes("\0\0\0\tpHYs").CopyTo(c, 0);
                for (int i = 0; i < 4; i++) c[8 + i] = c[12 + i] = (byte)(ppm >> (24 - 8 * i));
                c[16] = 1;
                uint crc = 0xFFFFFFFF;
                for (int i = 4; i < 17; i++) { crc ^= c[i]; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
                for (int i = 0; i < 4; i++) c[17 + i] = (byte)(~crc >> (24 - 8 * i));
                return f.Take(33).Concat(c).Concat(f.Skip(33)).ToArray();
            }
        }
    }

    /// <summary>The libzint calls used: encode, then read the module matrix from struct zint_symbol.</summary>
    static class Zint
    {
        public const int DATA_MODE = 0, UNICODE_MODE = 1, GS1_MODE = 2, GS1PARENS_MODE = 0x10;
        public const int ERROR_TOO_LONG = 5, ERROR_INVALID_DATA = 6, ERROR_INVALID_CHECK = 7, ERROR_INVALID_OPTION = 8;
        // Field offsets of struct zint_symbol in zint 2.11 (/usr/include/zint.h, checked with offsetof on x86-64).
        const int SYMBOLOGY = 0, PRIMARY = 320, OPTION_1 = 448, OPTION_2 = 452, INPUT_MODE = 468,
            ROWS = 660, WIDTH = 664, ENCODED_DATA = 668, ROW_HEIGHT = 29468, ERRTXT = 30268;
        const string Lib = "libzint.so.2.11";
        [DllImport(Lib)] static extern IntPtr ZBarcode_Create();
        [DllImport(Lib)] static extern void ZBarcode_Delete(IntPtr symbol);
        [DllImport(Lib)] static extern int ZBarcode_Encode(IntPtr symbol, byte[] source, int length);

        /// <summary>The encoded symbol: bit-packed rows of 144 bytes and each row's height in X.</summary>
        public class Symbol
        {
            public int Error, Rows, Width;
            public string ErrorText;
            public byte[] Modules;
            public float[] RowHeight;
            public bool Dark(int row, int col) { return (Modules[row * 144 + col / 8] >> (col % 8) & 1) != 0; }
        }

        /// <summary>Encodes data; Error is the libzint return (below 5 is success with a warning at most).</summary>
        public static Symbol Encode(int symbology, int inputMode, byte[] data, string primary = "", int option1 = -1, int option2 = 0)
        {
            IntPtr s = ZBarcode_Create();
            try
            {
                Marshal.WriteInt32(s, SYMBOLOGY, symbology);
                Marshal.WriteInt32(s, INPUT_MODE, inputMode);
                Marshal.WriteInt32(s, OPTION_1, option1);
                Marshal.WriteInt32(s, OPTION_2, option2);
                byte[] p = Encoding.ASCII.GetBytes(primary + "\0");
                Marshal.Copy(p, 0, s + PRIMARY, Math.Min(p.Length, 128));
                var r = new Symbol { Error = ZBarcode_Encode(s, data, data.Length) };
                r.ErrorText = Marshal.PtrToStringAnsi(s + ERRTXT);
                r.Rows = Marshal.ReadInt32(s, ROWS);
                r.Width = Marshal.ReadInt32(s, WIDTH);
                r.Modules = new byte[200 * 144];
                Marshal.Copy(s + ENCODED_DATA, r.Modules, 0, r.Modules.Length);
                r.RowHeight = new float[200];
                Marshal.Copy(s + ROW_HEIGHT, r.RowHeight, 0, 200);
                return r;
            }
            finally { ZBarcode_Delete(s); }
        }
    }
}
