// Stands in for the outside program QRGen.exe that frmMain runs once per data row
// ("path" /D"data" /L /V /M /Z /T /S /B /O /C /R); the QR Code encoding is handed to libzint.
using System.Linq;
using System.Text;

namespace Generators
{
    static class QRGen
    {
        // frmMain.Enums.cs EnumErrorQR
        const int ERR_SIZE = 1090, ERR_QR_QUALITY = 2000, ERR_QR_VERSION = 2010, ERR_QR_MODE = 2020, ERR_QR_QZ = 2030,
            ERR_QR_OVERFLLOW = 2040, ERR_QR_LENGTH = 2050, ERR_QR_OUTDATA = 2060;
        const int BARCODE_QRCODE = 58;

        static int Main(string[] args)
        {
            return Gen.Run(args, "D L V M Z T S B O C R", () =>
            {
                // /L is REnum.EnumLevel (M=0, L=1, H=2, Q=3); libzint's option_1 is L=1, M=2, Q=3, H=4.
                int level = new[] { 2, 1, 4, 3 }[Gen.Int("L", ERR_QR_QUALITY, 0, 3)];
                int version = Gen.Opt.ContainsKey("V") ? Gen.Int("V", ERR_QR_VERSION, 1, 40) : 0;
                int mode = Gen.Int("M", ERR_QR_MODE, 0, 8);
                if (new[] { 0, 1, 2, 4, 8 }.All(m => m != mode)) throw new GenError(ERR_QR_MODE, "bad /M");
                int quiet = Gen.Int("Z", ERR_QR_QZ, 0, 1) == 0 ? 4 : 0;
                double cell = Gen.Num("S", ERR_SIZE, Gen.Eps ? 0.01 : 1);
                if (!Fits(Gen.Data, mode)) throw new GenError(ERR_QR_OUTDATA, "data outside mode " + mode);

                Zint.Symbol s = Zint.Encode(BARCODE_QRCODE, Zint.UNICODE_MODE, Encoding.UTF8.GetBytes(Gen.Data), "", level, version);
                if (s.Error >= Zint.ERROR_TOO_LONG)
                    throw new GenError(s.Error == Zint.ERROR_TOO_LONG ? (version > 0 ? ERR_QR_OVERFLLOW : ERR_QR_LENGTH)
                        : s.Error == Zint.ERROR_INVALID_DATA ? ERR_QR_OUTDATA : Gen.ERR_OTHER, s.ErrorText);

                var pic = new Gen.Picture { W = (s.Width + 2 * quiet) * cell, H = (s.Rows + 2 * quiet) * cell };
                for (int r = 0; r < s.Rows; r++) pic.Row(s, r, quiet * cell, (r + quiet) * cell, cell, cell);
                pic.Write();
            });
        }

        /// <summary>Whether every character belongs to the forced mode (1 numeric, 2 alphanumeric, 8 kanji).</summary>
        static bool Fits(string data, int mode)
        {
            if (mode == 1) return data.All(c => c >= '0' && c <= '9');
            if (mode == 2) return data.All(c => "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:".IndexOf(c) >= 0);
            if (mode != 8) return true;
            Encoding sjis = Encoding.GetEncoding(932, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            foreach (char c in data)
            {
                byte[] b;
                try { b = sjis.GetBytes(c.ToString()); } catch (EncoderFallbackException) { return false; }
                int v = b.Length == 2 ? b[0] << 8 | b[1] : 0;
                if (!(v >= 0x8140 && v <= 0x9FFC || v >= 0xE040 && v <= 0xEBBF)) return false;
            }
            return true;
        }
    }
}
