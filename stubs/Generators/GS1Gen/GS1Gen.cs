// Stands in for the outside program GS1Gen.exe that frmMain runs once per data row
// ("path" /D"data|2D data" /G /Z /T /SM /SO /SS /ST /SP /SD /SG /B /O /C /R); the GS1 DataBar
// (and composite) encoding is handed to libzint.
using System.Linq;
using System.Text;

namespace Generators
{
    static class GS1Gen
    {
        // frmMain.Enums.cs EnumErrorGS1
        const int ERR_BAR_TYPE = 2000, ERR_GS1_QZ = 2030, ERR_GS1_LENGTH = 2050, ERR_GS1_DATA = 2060, ERR_MODULE_WIDTH = 2070,
            ERR_HEIGHT = 2080, ERR_SEP_HEIGHT = 2090, ERR_2D_HEIGHT = 2100, ERR_BOTTOM_HEIGHT = 2110, ERR_STACK_SEP_HEIGHT = 2120, ERR_SEGMENT = 2130;
        // libzint symbologies in EnumGS1DataBar order (Omnidirectional, Truncated, Stacked, StackedOmnidirectional,
        // Limited, Expanded, ExpandedStacked), alone and with a 2D composite part.
        static readonly int[] Linear = { 29, 29, 79, 80, 30, 31, 81 }, Composite = { 132, 132, 137, 138, 133, 134, 139 };

        static int Main(string[] args)
        {
            return Gen.Run(args, "D G Z T SM SO SS ST SP SD SG B O C R", () =>
            {
                int type = Gen.Int("G", ERR_BAR_TYPE, 0, 6);
                bool stacked = type == 2 || type == 3;
                string[] parts = Gen.Data.Split(new[] { '|' }, 2);
                string lin = parts[0], cc = parts.Length > 1 ? parts[1] : null;
                double qz = Gen.Num("Z", ERR_GS1_QZ, 0), min = Gen.Eps ? 0.01 : 1;
                double mw = Gen.Num("SM", ERR_MODULE_WIDTH, min), height = Gen.Num("SO", ERR_HEIGHT, min);
                double sep = cc != null ? Gen.Num("SS", ERR_SEP_HEIGHT, min) : 0, h2d = cc != null ? Gen.Num("ST", ERR_2D_HEIGHT, min) : 0;
                double stackSep = stacked || type == 6 ? Gen.Num("SP", ERR_STACK_SEP_HEIGHT, min) : 0;
                double lower = stacked ? Gen.Num("SD", ERR_BOTTOM_HEIGHT, min) : 0;
                int segments = type == 6 ? Gen.Int("SG", ERR_SEGMENT, 2, 22) : 0;
                if (segments % 2 != 0) throw new GenError(ERR_SEGMENT, "odd segment count");

                // Omnidirectional to Limited carry the GTIN alone: 13 digits, or 14 with the check digit.
                if (type < 5)
                {
                    if (lin.StartsWith("(01)") || lin.StartsWith("[01]")) lin = lin.Substring(4);
                    if (lin.Length != 13 && lin.Length != 14) throw new GenError(ERR_GS1_LENGTH, "GTIN of " + lin.Length + " digits");
                    if (!lin.All(char.IsDigit)) throw new GenError(ERR_GS1_DATA, "GTIN not digits");
                }
                // AI data as "(01)..." or "[01]...".
                string ai = cc ?? lin;
                int mode = Zint.GS1_MODE | (ai.StartsWith("(") ? Zint.GS1PARENS_MODE : 0);
                Zint.Symbol s = cc == null
                    ? Zint.Encode(Linear[type], type < 5 ? Zint.DATA_MODE : mode, Encoding.ASCII.GetBytes(lin), "", -1, segments / 2)
                    : Zint.Encode(Composite[type], mode, Encoding.ASCII.GetBytes(cc), lin, -1, segments / 2);
                if (s.Error >= Zint.ERROR_TOO_LONG)
                    throw new GenError(s.Error == Zint.ERROR_TOO_LONG ? ERR_GS1_LENGTH : s.Error == Zint.ERROR_INVALID_OPTION
                        ? (type == 6 ? ERR_SEGMENT : Gen.ERR_OTHER) : ERR_GS1_DATA, s.ErrorText);

                // Rows from the top: 2D rows (libzint height 2), the separator under them, then the DataBar rows
                // (the first at /SO, a stacked lower row at /SD, Expanded Stacked rows all /SO) and the 1-high
                // separators between stacked rows (/SP).
                var pic = new Gen.Picture { W = s.Width * mw + 2 * qz };
                int ccRows = cc == null ? 0 : s.RowHeight.TakeWhile(h => h == 2).Count(), data = 0;
                for (int r = 0; r < s.Rows; r++)
                {
                    double h = r < ccRows ? h2d : r == ccRows && cc != null ? sep : s.RowHeight[r] == 1 ? stackSep
                        : data++ == 0 || !stacked ? height : lower;
                    pic.Row(s, r, qz, pic.H, mw, h);
                    pic.H += h;
                }
                pic.Write();
            });
        }
    }
}
