// Stands in for the outside program JanGen.exe that frmMain runs once per data row
// ("path" /D"digits" /G /Z [/L|/LS] /T /M /H /B /O /C /R); the JAN (EAN-13/EAN-8) encoding is handed to libzint.
using System.Linq;
using System.Text;

namespace Generators
{
    static class JanGen
    {
        // frmMain.Enums.cs EnumErrorJan
        const int ERR_CD = 2000, ERR_JAN_QZ = 2030, ERR_JAN_LENGTH = 2050, ERR_JAN_DATA = 2060, ERR_MODULE_WIDTH = 2070, ERR_HEIGHT = 2080;
        const int BARCODE_EANX_CHK = 14;

        static int Main(string[] args)
        {
            return Gen.Run(args, "D G Z LS L T M H B O C R", () =>
            {
                string d = Gen.Data;
                int cdKind = Gen.Int("G", ERR_CD, 2, 11);
                if (cdKind != 2 && cdKind != 10 && cdKind != 11) throw new GenError(ERR_CD, "bad /G");
                double qz = Gen.Num("Z", ERR_JAN_QZ, 0), min = Gen.Eps ? 0.01 : 1;
                double mw = Gen.Num("M", ERR_MODULE_WIDTH, min), height = Gen.Num("H", ERR_HEIGHT, min);
                bool flat = Gen.Opt.ContainsKey("L") || Gen.Opt.ContainsKey("LS"), text = !Gen.Opt.ContainsKey("L");
                if (!d.All(char.IsDigit)) throw new GenError(ERR_JAN_DATA, "not digits");
                if (d.Length != 7 && d.Length != 8 && d.Length != 12 && d.Length != 13) throw new GenError(ERR_JAN_LENGTH, d.Length + " digits");

                // 7 or 12 digits get the check digit of the asked kind; 8 or 13 must end with it. JAN's own is
                // modulus 10 weight 3, so a kind giving another digit fails in libzint's check as well.
                bool hasCd = d.Length == 8 || d.Length == 13;
                string body = hasCd ? d.Substring(0, d.Length - 1) : d;
                char cd = CheckDigit(body, cdKind);
                if (hasCd && d[d.Length - 1] != cd) throw new GenError(ERR_CD, "check digit " + d[d.Length - 1] + ", expected " + cd);
                string code = body + cd;
                Zint.Symbol s = Zint.Encode(BARCODE_EANX_CHK, Zint.DATA_MODE, Encoding.ASCII.GetBytes(code));
                if (s.Error >= Zint.ERROR_TOO_LONG) throw new GenError(s.Error == Zint.ERROR_INVALID_CHECK ? ERR_CD : ERR_JAN_DATA, s.ErrorText);

                // Guard bars descend 5 modules unless flat; the digits go under the bars (the first JAN-13 digit
                // left of the start guard) unless /L alone.
                bool jan13 = code.Length == 13;
                int[] guards = jan13 ? new[] { 0, 1, 2, 45, 46, 47, 48, 49, 92, 93, 94 } : new[] { 0, 1, 2, 32, 33, 34, 35, 36, 64, 65, 66 };
                double left = text && jan13 ? System.Math.Max(qz, 8 * mw) : qz, size = 8 * mw;
                var pic = new Gen.Picture { W = left + s.Width * mw + qz, H = height + System.Math.Max(flat ? 0 : 5 * mw, text ? size + mw : 0) };
                pic.Row(s, 0, left, 0, mw, height);
                if (!flat) foreach (int g in guards) if (s.Dark(0, g)) pic.Bars.Add(new[] { left + g * mw, height, mw, 5 * mw });
                for (int i = 0; text && i < code.Length; i++)
                {
                    int half = jan13 ? 6 : 4, k = jan13 ? i - 1 : i;
                    double x = jan13 && i == 0 ? -4 : 3 + 7 * k + (k >= half ? 5 : 0) + 3.5;
                    pic.Texts.Add(System.Tuple.Create(code[i].ToString(), left + x * mw, height + mw, size));
                }
                pic.Write();
            });
        }

        /// <summary>The check digit of the kind RPrineRio.SBAR_CD_*: 2 modulus 10 weight 3, 11 modulus 10
        /// weight 2 with digit sums, 10 modulus 11 weights 2 to 7; weights run from the rightmost digit.</summary>
        static char CheckDigit(string body, int kind)
        {
            int sum = 0;
            for (int i = 0; i < body.Length; i++)
            {
                int v = body[body.Length - 1 - i] - '0';
                sum += kind == 2 ? v * (i % 2 == 0 ? 3 : 1) : kind == 11 ? (i % 2 == 0 ? v * 2 / 10 + v * 2 % 10 : v) : v * (i % 6 + 2);
            }
            return (char)('0' + (kind == 10 ? (11 - sum % 11) % 11 % 10 : (10 - sum % 10) % 10));
        }
    }
}
