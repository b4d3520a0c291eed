/*
 * Holds the private enums that frmMain uses for tab selection, output file types, colour depths,
 * GS1 DataBar symbol types, check digit methods and error codes. Most enums run from 0 in steps of
 * one, so a value matches a position in an ordered list. EnumCheckDigit and the three error enums
 * instead carry explicit values.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QRGenerator
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Zero-based, so QR is 0, GS1DataBar is 1 and Jan is 2.
        /// </summary>
        private enum EnumTab{
            /// <summary>
            /// QRコード
            /// </summary>
            QR = 0,
            /// <summary>
            /// GS1DataBar
            /// </summary>
            GS1DataBar,
            /// <summary>
            /// JANコード
            /// </summary>
            Jan,
        }
        /// <summary>
        /// Zero-based in declaration order, from Bmp as 0 to Eps as 5.
        /// </summary>
        private enum EnumFileType{
            Bmp = 0,
            Jpeg,
            Png,
            Tiff,
            Gif,
            Eps,
        }
        /// <summary>
        /// The values are positions, not bit counts: ColorBit24 is 3, not 24.
        /// </summary>
        private enum EnumColorBit{
            ColorBit1 = 0,
            ColorBit4,
            ColorBit8,
            ColorBit24,
            ColorBit32,
        }
        /// <summary>
        /// Zero-based from Omnidirectional as 0 to ExpandedStacked as 6, so Expanded is 5.
        /// </summary>
        private enum EnumGS1DataBar{
            Omnidirectional = 0,
            Truncated,
            Stacked,
            StackedOmunidirectional,
            Limited,
            Expanded,
            ExpandedStacked,
        }
        /// <summary>
        /// The values are explicit and not contiguous (2, 10, 11), so a zero-based position cast to
        /// this enum matches no member.
        /// </summary>
        private enum EnumCheckDigit{
            Mod10 = 2,
            Mod11 = 10,
            Mod10Runs = 11,
        }
        /// <summary>
        /// Shared errors keep the same numbers in all three error enums, for example ERR_PARAM is 2
        /// and ERR_OTHER is 9000. Only this enum defines ERR_SIZE as 1090.
        /// </summary>
        private enum EnumErrorQR{
            SUCCESS = 0,
            ERR_MFC = 1,
            ERR_PARAM = 2,
            ERR_GDI_INIT = 10,
            ERR_GET_CLSID = 20,
            ERR_MEMORY = 30,
            ERR_BITMAP = 100,
            ERR_EPS = 110,
            ERR_EXPORT_FILE = 120,
            ERR_FILE_TYPE = 1010,
            ERR_FILE_PATH = 1020,
            ERR_DELIM = 1030,
            ERR_DATA_INDEX = 1040,
            ERR_FILE_NAME_INDEX = 1050,
            ERR_NO_DATA = 1060,
            ERR_READ_FILE = 1070,
            ERR_READ = 1080,
            ERR_SIZE = 1090,
            ERR_BG_COLOR = 1100,
            ERR_FORE_COLOR = 1110,
            ERR_COLOR_BIT = 1120,
            ERR_RESOLUTION = 1130,
            ERR_QR_QUALITY = 2000,
            ERR_QR_VERSION = 2010,
            ERR_QR_MODE = 2020,
            ERR_QR_QZ = 2030,
            ERR_QR_OVERFLLOW = 2040,
            ERR_QR_LENGTH = 2050,
            ERR_QR_OUTDATA = 2060,
            ERR_OTHER = 9000,
        }
        /// <summary>
        /// Values from 2000 upward mean different things in each error enum. For example 2000 is
        /// ERR_BAR_TYPE here, ERR_QR_QUALITY for QR and ERR_CD for Jan, so a code must be read with
        /// the enum for its barcode kind.
        /// </summary>
        private enum EnumErrorGS1{
            SUCCESS = 0,
            ERR_MFC = 1,
            ERR_PARAM = 2,
            ERR_GDI_INIT = 10,
            ERR_GET_CLSID = 20,
            ERR_MEMORY = 30,
            ERR_BITMAP = 100,
            ERR_EPS = 110,
            ERR_EXPORT_FILE = 120,
            ERR_FILE_TYPE = 1010,
            ERR_FILE_PATH = 1020,
            ERR_DELIM = 1030,
            ERR_DATA_INDEX = 1040,
            ERR_FILE_NAME_INDEX = 1050,
            ERR_NO_DATA = 1060,
            ERR_READ_FILE = 1070,
            ERR_READ = 1080,
            ERR_BG_COLOR = 1100,
            ERR_FORE_COLOR = 1110,
            ERR_COLOR_BIT = 1120,
            ERR_RESOLUTION = 1130,
            ERR_BAR_TYPE = 2000,
            ERR_GS1_QZ = 2030,
            ERR_GS1_LENGTH = 2050,
            ERR_GS1_DATA = 2060,
            ERR_MODULE_WIDTH = 2070,
            ERR_HEIGHT = 2080,
            ERR_SEP_HEIGHT = 2090,
            ERR_2D_HEIGHT = 2100,
            ERR_BOTTOM_HEIGHT = 2110,
            ERR_STACK_SEP_HEIGHT = 2120,
            ERR_SEGMENT = 2130,
            ERR_OTHER = 9000,
        }
        /// <summary>
        /// Shares ERR_MODULE_WIDTH 2070 and ERR_HEIGHT 2080 with the GS1 enum but has none of its
        /// separator, 2D, stack or segment codes.
        /// </summary>
        private enum EnumErrorJan{
            SUCCESS = 0,
            ERR_MFC = 1,
            ERR_PARAM = 2,
            ERR_GDI_INIT = 10,
            ERR_GET_CLSID = 20,
            ERR_MEMORY = 30,
            ERR_BITMAP = 100,
            ERR_EPS = 110,
            ERR_EXPORT_FILE = 120,
            ERR_FILE_TYPE = 1010,
            ERR_FILE_PATH = 1020,
            ERR_DELIM = 1030,
            ERR_DATA_INDEX = 1040,
            ERR_FILE_NAME_INDEX = 1050,
            ERR_NO_DATA = 1060,
            ERR_READ_FILE = 1070,
            ERR_READ = 1080,
            ERR_BG_COLOR = 1100,
            ERR_FORE_COLOR = 1110,
            ERR_COLOR_BIT = 1120,
            ERR_RESOLUTION = 1130,
            ERR_CD = 2000,
            ERR_JAN_QZ = 2030,
            ERR_JAN_LENGTH = 2050,
            ERR_JAN_DATA = 2060,
            ERR_MODULE_WIDTH = 2070,
            ERR_HEIGHT = 2080,
            ERR_OTHER = 9000,
        }
    }
}
