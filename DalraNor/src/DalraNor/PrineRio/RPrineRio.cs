/*
 * Wraps a native barcode DLL for a printing UI: it declares the DLL's numeric codes, the three
 * struct layouts it expects, and its entry points, then fills those structs from an RObjBarcode
 * and draws. GetDrawBarcodeData builds the text to encode, while SetPixcelInfoPrint (whole pixels)
 * or SetInfoPrint (millimetres) builds the drawing parameters from the barcode's size settings.
 * DrawPreview and DrawPrinter choose between the two by the size setting kind and call DrawBarcode
 * or DrawBarcodeWhole, which lend the Graphics' device context to the DLL for one call. Status
 * codes -304 and -305 count as warnings, not failures, both when drawing and in GetErrorMessge,
 * which turns codes into user text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using static DalraNor.PrineRio.REnum;
using CustomClass;
using DalraNor.PrineRio.GraphPaper;
//-------------------------------------------------
namespace DalraNor.PrineRio
{
	//共通
	public class RPrineRio
	{
		/// <summary>
		/// The DllImport attributes below repeat this file name as a literal, so renaming the DLL
		/// means changing those attributes as well as this constant.
		/// </summary>
		private const string SBarDllName = "SBar2012.dll";
		//-----------------------------------
		//GS1関係
		public const int DATA_MAX_JAN = 20;
		/// <summary>
		/// Upper bounds on data length per symbology, exposed to callers; nothing in this class
		/// checks input against them.
		/// </summary>
		public const int DATA_MAX_UPC = 13;
		public const int DATA_MAX_ITF = 100;
		public const int DATA_MAX_NW7 = 255;
		public const int DATA_MAX_CODE39 = 255;
		public const int DATA_MAX_CODE128 = 255;
		public const int DATA_MAX_MEDICAL128 = 128;
		public const int DATA_MAX_GS1DATABAR = 1023;
		public const int DATA_MAX_GS1DATABAR_FONT = 15;
		//-----------------------------------
		//エラーコード
		public const int SBAR_SUCCESS = 0;
		/// <summary>
		/// Non-zero results from the DLL are negative. NON_AI01 (-304) and DATA_LEN48 (-305) still
		/// produce a barcode, so the drawing methods and GetErrorMessge treat them as warnings.
		/// </summary>
		public const int SBAR_ERR_BARCODE= (-100);
		public const int SBAR_ERR_STRING= (-101);
		public const int SBAR_ERR_LENGTH= (-102);
		public const int SBAR_ERR_CHECKDGT= (-103);
		public const int SBAR_ERR_STARTCD= (-104);
		public const int SBAR_ERR_STOPCD= (-105);
		public const int SBAR_ERR_SIZE= (-200);
		public const int SBAR_ERR_BMP= (-201);
		public const int SBAR_ERR_FILE= (-202);
		public const int SBAR_ERR_MEMORY= (-203);
		public const int SBAR_ERR_AI= (-300);
		public const int SBAR_ERR_AI_REPEAT= (-301);
		public const int SBAR_ERR_DATA_LENGTH= (-302);
		public const int SBAR_ERR_DATA= (-303);
		public const int SBAR_ERR_NON_AI01= (-304);
		public const int SBAR_ERR_DATA_LEN48= (-305);
		//-----------------------------------
		//描画設定
		public const int SBAR_FONT_TYPE = 1;
		/// <summary>
		/// SBAR_DRAW_TYPE is the type argument that both SBarVerifyData overloads pass to the
		/// verify entry points.
		/// </summary>
		public const int SBAR_DRAW_TYPE = 2;
		//-----------------------------------
		//バーコードの種類
		public const int SBAR_NW7= 1;
		/// <summary>
		/// Values for the Barcode field. GetDllBarcodeKind never produces SBAR_ITF_EX; several
		/// application barcode types share one of these kinds.
		/// </summary>
		public const int SBAR_CODE39= 2;
		public const int SBAR_ITF= 3;
		public const int SBAR_ITF_EX= 4;
		public const int SBAR_JAN= 5;
		public const int SBAR_UPC= 6;
		public const int SBAR_CODE128= 7;
		public const int SBAR_CVS128= 8;
		public const int SBAR_MEDICAL128= 9;
		public const int SBAR_GS1DATABAR= 10;
		public const int SBAR_GS1STACKED= 11;
		public const int SBAR_GS1LIMITED= 12;
		public const int SBAR_GS1EXPANDED= 13;
		public const int SBAR_ITF14= 14;
		public const int SBAR_AUTO128= 15;
		//-----------------------------------
		//チェックデジットの種類
		public const int SBAR_CD_NONE= 1;
		/// <summary>
		/// Values for the CheckDigit field. GetDrawBarcodeData compares the check digit setting
		/// with the literal 1, which is SBAR_CD_NONE, to decide whether a digit will be added.
		/// </summary>
		public const int SBAR_CD_MOD10= 2;
		public const int SBAR_CD_MOD16= 3;
		public const int SBAR_CD_MOD43= 4;
		public const int SBAR_CD_7CHECK_DR= 5;
		public const int SBAR_CD_7CHECK_DSR= 6;
		public const int SBAR_CD_9CHECK_DR= 7;
		public const int SBAR_CD_9CHECK_DSR= 8;
		public const int SBAR_CD_ASCII= 9;
		public const int SBAR_CD_MOD11= 10;
		public const int SBAR_CD_MOD10_RUNES= 11;
		//-----------------------------------
		//バーコードの構造
		public const int SBAR_BAR_STANDARD= 1;
		public const int SBAR_BAR_FLAT= 2;
		//-----------------------------------
		//多段型の構造
		public const int SBAR_BAR_NOSTACKED= 1;
		public const int SBAR_BAR_STACKED= 2;
		//-----------------------------------
		//描画基準位置
		public const int SBAR_BAR_XY = 1;
		/// <summary>
		/// GetBarcodeAlign only produces the nine corner, edge and centre values and falls back to
		/// TOP_LEFT; SBAR_BAR_XY is never selected.
		/// </summary>
		public const int SBAR_BAR_TOP_LEFT = 2;
		public const int SBAR_BAR_TOP_CENTER = 3;
		public const int SBAR_BAR_TOP_RIGHT = 4;
		public const int SBAR_BAR_MIDDLE_LEFT = 5;
		public const int SBAR_BAR_MIDDLE_CENTER = 6;
		public const int SBAR_BAR_MIDDLE_RIGHT = 7;
		public const int SBAR_BAR_BOTTOM_LEFT = 8;
		public const int SBAR_BAR_BOTTOM_CENTER = 9;
		public const int SBAR_BAR_BOTTOM_RIGHT = 10;
		//-----------------------------------
		//回転角
		public const int SBAR_ROTATE_0= 1;
		/// <summary>
		/// Both info builders cast the rotation enum directly into the Rotate field, so that enum's
		/// underlying values must equal these 1-based constants.
		/// </summary>
		public const int SBAR_ROTATE_90= 2;
		public const int SBAR_ROTATE_180= 3;
		public const int SBAR_ROTATE_270= 4;
		//-----------------------------------
		//背景の描画
		public const int SBAR_BGDRAW_ON = 1;
		/// <summary>
		/// Both info builders set SBAR_BGDRAW_OFF. BackColor is still filled in, but this flag is
		/// what is sent.
		/// </summary>
		public const int SBAR_BGDRAW_OFF = 2;
		//-----------------------------------
		//文字列の描画
		public const int SBAR_DRAWSTR_OFF = 1;
		/// <summary>
		/// GetDllBarcodeUnderString picks one of these from the barcode family and its UnderString
		/// option.
		/// </summary>
		public const int SBAR_DRAWSTR_ON = 2;
		public const int SBAR_DRAWSTR_SSOFF = 3;
		public const int SBAR_DRAWSTR_1D2D = 4;
		//-----------------------------------
		//フォント指定のタイプ
		public const int SBAR_FONT_POINT = 1;
		/// <summary>
		/// Both builders send SBAR_FONT_HEIGHT, and FontSize is computed as points × dpi / 72,
		/// which is a pixel height.
		/// </summary>
		public const int SBAR_FONT_HEIGHT = 2;
		//-----------------------------------
		//表示位置の調整
		public const int SBAR_STR_LEFT = 1;
		/// <summary>
		/// StringAlign is sent as UnderStringAlign + 1, so a zero-based setting 0..3 lands on 1..4
		/// here.
		/// </summary>
		public const int SBAR_STR_CENTER = 2;
		public const int SBAR_STR_RIGHT = 3;
		public const int SBAR_STR_EQUAL = 4;
		//-----------------------------------
		//start code
		public const int SBAR_START_A = 0;
		/// <summary>
		/// Start codes are zero-based, unlike most other groups of constants here. The value is
		/// copied unchanged from SakuraStartCode.
		/// </summary>
		public const int SBAR_START_B = 1;
		public const int SBAR_START_C = 2;
		//-----------------------------------
		//自動/手動
		public const int SBAR_AUTO_CODE = 1;
		/// <summary>
		/// Both info builders always send SBAR_AUTO_CODE; SBAR_MANU_CODE is never selected here.
		/// </summary>
		public const int SBAR_MANU_CODE = 2;
		//-----------------------------------
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct DrawBarcodePixcelInfo
		{
			/// <summary>
			/// Pixel-unit parameter block. With sequential layout and Pack = 8, field order and
			/// types must match the native struct exactly, so adding, removing or reordering fields
			/// breaks every call. FontName is marshalled inline as a fixed 32-character buffer.
			/// </summary>
			public Int32 Barcode;
			public Int32 CheckDigit;
			public Int32 StartCode;
			public Int32 AutoFlag;
			public Int32 X;
			public Int32 Y;
			public Int32 ModuleWidth;
			public Int32 AddModuleWidthBlack;
			public Int32 Height;
			public Int32 HeightSeparator;
			public Int32 Height2D;
			public Int32 HeightStackSeparator;
			public Int32 HeightStack;
			public Int32 Seguments;
			public Int32 QuietZone;
			public Double NW;
			public Int32 CharGap;
			public Int32 IsFlat;
			public Int32 IsStacked;
			public Int32 ForeColor;
			public Int32 BackColor;
			public Int32 BackColorFlag;
			public Int32 BarcodeAlign;
			public Int32 Rotate;
			public Int32 DrawString;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public String FontName;
			public Int32 FontSizeType;
			public Int32 FontSize;
			public Int32 StringAlign;
			public Int32 StringPosY;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct DrawBarcodeInfo
		{
			/// <summary>
			/// Same layout in floating-point units. SetInfoPrint fills it with millimetre values,
			/// but AddModuleWidthBlack and Seguments stay Int32.
			/// </summary>
			public Int32 Barcode;
			public Int32 CheckDigit;
			public Int32 StartCode;
			public Int32 AutoFlag;
			public Double X;
			public Double Y;
			public Double ModuleWidth;
			public Int32 AddModuleWidthBlack;
			public Double Height;
			public Double HeightSeparator;
			public Double Height2D;
			public Double HeightStackSeparator;
			public Double HeightStack;
			public Int32 Seguments;
			public Double QuietZone;
			public Double NW;
			public Double CharGap;
			public Int32 IsFlat;
			public Int32 IsStacked;
			public Int32 ForeColor;
			public Int32 BackColor;
			public Int32 BackColorFlag;
			public Int32 BarcodeAlign;
			public Int32 Rotate;
			public Int32 DrawString;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public String FontName;
			public Int32 FontSizeType;
			public Int32 FontSize;
			public Int32 StringAlign;
			public Double StringPosY;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct DrawBarcodeEpsInfo
		{
			/// <summary>
			/// Differs from DrawBarcodeInfo only in that AddModuleWidthBlack is a Double. It is
			/// used solely by SBarExportEPS.
			/// </summary>
			public Int32 Barcode;
			public Int32 CheckDigit;
			public Int32 StartCode;
			public Int32 AutoFlag;
			public Double X;
			public Double Y;
			public Double ModuleWidth;
			public Double AddModuleWidthBlack;
			public Double Height;
			public Double HeightSeparator;
			public Double Height2D;
			public Double HeightStackSeparator;
			public Double HeightStack;
			public Int32 Seguments;
			public Double QuietZone;
			public Double NW;
			public Double CharGap;
			public Int32 IsFlat;
			public Int32 IsStacked;
			public Int32 ForeColor;
			public Int32 BackColor;
			public Int32 BackColorFlag;
			public Int32 BarcodeAlign;
			public Int32 Rotate;
			public Int32 DrawString;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public String FontName;
			public Int32 FontSizeType;
			public Int32 FontSize;
			public Int32 StringAlign;
			public Double StringPosY;
		}
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct DrawSize
		{
			/// <summary>
			/// Output block filled by the SBarGetDrawSize entry points: the MM-prefixed fields are
			/// doubles and the rest are Int32. Field order must match the native struct.
			/// </summary>
			public Double MMX;
			public Double MMY;
			public Double MMBarX;
			public Double MMBarY;
			public Double MMModuleWidth;
			public Double BarMMWidth;
			public Double BarMMHeight;
			public Double MMWidth;
			public Double MMHeight;
			public Int32 X;
			public Int32 Y;
			public Int32 BarX;
			public Int32 BarY;
			public Int32 ModuleWidth;
			public Int32 BarWidth;
			public Int32 BarHeight;
			public Int32 Width;
			public Int32 Height;
		}
        //DLL参照-------------------------
        //チェックデジットの計算
        [DllImport("SBar2012.dll")]
        public static extern void SBarCalcCheckDigit(Int32 checkDigit,String inCode, StringBuilder outCode);
        //チェックデジットの計算UPC-E用
        [DllImport("SBar2012.dll")]
        public static extern void SBarCalcCheckDigitForUPCE(Int32 checkDigit,String inCode, StringBuilder outCode);
        //チェック検証
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarVerify(Int32 type,Int32 barcode,Int32 cd,String inCode);
        //チェック検証メッセージ付き
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarVerifyMessage(Int32 type,Int32 barcode,Int32 cd,String inCode, StringBuilder outMessage);
        //メモリ描画
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarDraw(String inCode, ref DrawBarcodeInfo info, IntPtr hDC, Double x, Double y, ref Int32 width, ref Int32 height);
        //描画Barcode全体幅指定
        [DllImport("SBar2012.dll")]
        public static  extern Int32  SBarDrawWhole(String inCode
													,Double wholeWidth
													,ref DrawBarcodeInfo info
													, IntPtr hDC
													, Double x, Double y
													,ref Int32 width, ref Int32 height);
        //描画bitmap
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarDrawPixcel(String inCode, ref DrawBarcodePixcelInfo info, IntPtr hDC, Int32 x, Int32 y, ref Int32 width, ref Int32 height);
        //描画情報サイズ取得
        [DllImport("SBar2012.dll")]
        public static  extern Int32 SBarGetDrawSize(String inCode, ref DrawBarcodeInfo info, IntPtr hDC, Double x, Double y, Int32 width, Int32 height, ref DrawSize size);
        //描画情報サイズ取得
        [DllImport("SBar2012.dll")]
        public static  extern Int32 SBarGetDrawSizePixcel(String inCode, ref DrawBarcodePixcelInfo info, IntPtr hDC, Int32 x, Int32 y, Int32 width, Int32 height, ref DrawSize size);
        //BMPへ出力
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarExportBMP(String inCode, ref DrawBarcodePixcelInfo info, String filePath);
        //BMPへ出力
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarExportBMPAtDpi(String inCode,
            ref DrawBarcodePixcelInfo pixInfo, String filePath, Single dpix, Single dpiy,Int32 colorbit);
        //EPSへ出力
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarExportEPS(String inCode, ref DrawBarcodeEpsInfo info, String filePath);
		//クリップ処理
        [DllImport("SBar2012.dll")]
        public static extern Int32 SBarSetClipBord(String inCode, ref DrawBarcodePixcelInfo info);
		//--------------------------------
        //バーコードデータの整列
        private static Int32 GetBarcodeAlign(ContentAlignment al)
        {
            // Any ContentAlignment not listed falls through to this top-left default.
            Int32 align = SBAR_BAR_TOP_LEFT;
            switch (al)
            {
                case ContentAlignment.TopLeft:
                    align = SBAR_BAR_TOP_LEFT;
                    break;
                case ContentAlignment.TopCenter:
                    align = SBAR_BAR_TOP_CENTER;
                    break;
                case ContentAlignment.TopRight:
                    align = SBAR_BAR_TOP_RIGHT;
                    break;
                case ContentAlignment.MiddleLeft:
                    align = SBAR_BAR_MIDDLE_LEFT;
                    break;
                case ContentAlignment.MiddleCenter:
                    align = SBAR_BAR_MIDDLE_CENTER;
                    break;
                case ContentAlignment.MiddleRight:
                    align = SBAR_BAR_MIDDLE_RIGHT;
                    break;
                case ContentAlignment.BottomLeft:
                    align = SBAR_BAR_BOTTOM_LEFT;
                    break;
                case ContentAlignment.BottomCenter:
                    align = SBAR_BAR_BOTTOM_CENTER;
                    break;
                case ContentAlignment.BottomRight:
                    align = SBAR_BAR_BOTTOM_RIGHT;
                    break;
            }
            return align;
        }
        //sbarのバーコード種別取得
        private static Int32 GetDllBarcodeKind(EnumBarcodes bar)
        {
            // Unmapped enum values return -1, which the DLL receives unchanged. Variants that
            // share a kind are told apart by other fields, such as IsStacked.
            Int32 kind = -1;
            switch (bar)
            {
                case EnumBarcodes.JAN13:
                case EnumBarcodes.JAN13ADDON:
                case EnumBarcodes.JAN8:
                    kind = SBAR_JAN;
                    break;
                case EnumBarcodes.UPC_A:
                case EnumBarcodes.UPC_E:
                    kind = SBAR_UPC;
                    break;
                case EnumBarcodes.CODE39:
                    kind = SBAR_CODE39;
                    break;
                case EnumBarcodes.NW7:
                    kind = SBAR_NW7;
                    break;
                case EnumBarcodes.ITF:
                    kind = SBAR_ITF;
                    break;
                case EnumBarcodes.ITF14:
                    kind = SBAR_ITF14;
                    break;
                case EnumBarcodes.CODE128:
                    kind = SBAR_CODE128;
                    break;
                case EnumBarcodes.MEDICAL128:
                case EnumBarcodes.SSCC:
                    kind = SBAR_MEDICAL128;
                    break;
                case EnumBarcodes.CONVENIENCE128:
                    kind = SBAR_CVS128;
                    break;
                case EnumBarcodes.AUTO128:
                    kind = SBAR_AUTO128;
                    break;
                case EnumBarcodes.GS1DATABAR:
                case EnumBarcodes.GS1TRUNCATED:
                case EnumBarcodes.GS1STACKED:
                    // GS1STACKED shares the plain DataBar kind, and the info builders set
                    // IsStacked only for it. GS1OMNISTACKED instead gets its own kind,
                    // SBAR_GS1STACKED, and is sent as non-stacked.
                    kind = SBAR_GS1DATABAR;
                    break;
                case EnumBarcodes.GS1OMNISTACKED:
    				kind = SBAR_GS1STACKED;
                    break;
                case EnumBarcodes.GS1LIMITED:
                    kind = SBAR_GS1LIMITED;
                    break;
                case EnumBarcodes.GS1EXPANDED:
                case EnumBarcodes.GS1EXPSTACKED:
                    kind = SBAR_GS1EXPANDED;
                    break;
            }
            return kind;
        }
        //バーコードの文字列出力
        private static Int32 GetDllBarcodeUnderString(RObjBarcode bar)
        {
            // The switch is on bar.Barcode (the family), not GetBarcodeType. Families not listed,
            // and option values not matched below, keep SBAR_DRAWSTR_ON.
            Int32 drawString = SBAR_DRAWSTR_ON;
            switch (bar.Barcode)
            {
                case EnumBarcode.JAN:
                case EnumBarcode.UPC:
                case EnumBarcode.ITF:
                case EnumBarcode.CODE128:
                case EnumBarcode.GS1_128:
                    if (bar.UnderString == 0)
                    {
                        drawString = SBAR_DRAWSTR_ON;
                    }
                    else if (bar.UnderString == 1)
                    {
                        drawString = SBAR_DRAWSTR_OFF;
                    }
                    break;
                case EnumBarcode.NW7:
                case EnumBarcode.CODE39:
                    if (bar.UnderString == 0)
                    {
                        drawString = SBAR_DRAWSTR_ON;
                    }
                    else if (bar.UnderString == 1)
                    {
                        // For NW7 and CODE39, option 1 maps to SSOFF and only option 2 turns the
                        // text off. For the JAN-like families, option 1 already means off.
                        drawString = SBAR_DRAWSTR_SSOFF;
                    }
                    else if (bar.UnderString == 2)
                    {
                        drawString = SBAR_DRAWSTR_OFF;
                    }
                    break;
                    case EnumBarcode.GS1DATABAR:
                    if (bar.UnderString == 0)
                    {
                        drawString = SBAR_DRAWSTR_ON;
                    }
                    else if (bar.UnderString == 1)
                    {
                        // For DataBar, option 1 selects the 1D2D text mode rather than hiding
                        // text.
                        drawString = SBAR_DRAWSTR_1D2D;
                    }
                    else if (bar.UnderString == 2)
                    {
                        drawString = SBAR_DRAWSTR_OFF;
                    }
                    break;

            }
            return drawString;
        }
        //バーコード描画するデータ(データ部＋AI等のIDを付けたデータ)を取得する
        public static String GetDrawBarcodeData(RObjBarcode bar)
        {
            // The encoded text is the start code string, the data and the stop code string, in
            // that order.
            String barcodeData = bar.SakuraStartCodeString + bar.DrawData + bar.SakuraStopCodeString;
            //ITF奇数時は先頭に0を付加する
            if (bar.Barcode == EnumBarcode.ITF && bar.BarcodeOption == 0)
            {
                // ITF encodes digits in pairs, so the final length must be even. The check digit
                // the DLL will add is counted first: a setting other than 1 (SBAR_CD_NONE) means
                // one more digit.
                Int32 val = barcodeData.Length;
                if (bar.SakuraCheckDigit != 1)
                {
                    val ++;
                }
                // For example, "12345" with a check digit gives 6, so nothing changes; without one
                // it gives 5, so the result is "012345". Empty data without a check digit gives 0
                // and stays empty.
                if (val > 0 && val % 2 > 0)
                {
                    barcodeData = "0" + barcodeData;
                }
            }
            return barcodeData;
        }

		//バーコードdll描画情報取得(PIX単位)
		public static DrawBarcodePixcelInfo SetPixcelInfoPrint(SizeF dpi
		                                                       ,RObjBarcode bar
		                                                        ){
			//---------------------------
			//bitmap印刷用
			//回転しているかどうか
			SizeF rdpi;
			// At 90 or 270 degrees the bar widths run along the device's vertical axis, so the
			// horizontal and vertical dpi are swapped before converting millimetres.
			if(bar.Rotate == RObjBarcode.EnumRotation.R90 || bar.Rotate == RObjBarcode.EnumRotation.R270){
				rdpi = new SizeF(dpi.Height, dpi.Width);
			}else{
				rdpi = new SizeF(dpi.Width, dpi.Height);
			}
			//情報取得
			DrawBarcodePixcelInfo dInfo;
			dInfo = new DrawBarcodePixcelInfo();
			RObjBarcodeSize bps = bar.GetBarcodeSize();
			dInfo.Barcode = GetDllBarcodeKind(bar.GetBarcodeType);
			dInfo.CheckDigit = bar.SakuraCheckDigit;
			dInfo.StartCode = bar.SakuraStartCode;
			dInfo.AutoFlag = SBAR_AUTO_CODE;
			dInfo.X = 0;
			dInfo.Y = 0;
			// Widths (module, quiet zone, gap) use the rotated horizontal dpi and heights use the
			// rotated vertical dpi. Each is turned into whole pixels.
			dInfo.ModuleWidth = RResolution.Mm2PixAtDpi(bps.ModuleWidth,rdpi.Width);
			dInfo.AddModuleWidthBlack = bps.Correct;
			dInfo.Height = RResolution.Mm2PixAtDpi(bps.BacodeHeight,rdpi.Height);
			dInfo.HeightSeparator = RResolution.Mm2PixAtDpi(bps.SeparatorHeight,rdpi.Height);
			dInfo.Height2D = RResolution.Mm2PixAtDpi(bps.Bacode2DHeight,rdpi.Height);
			dInfo.HeightStackSeparator = RResolution.Mm2PixAtDpi(bps.StackSeparatorHeight,rdpi.Height);
			dInfo.HeightStack = RResolution.Mm2PixAtDpi(bps.StackHeight,rdpi.Height);
			dInfo.Seguments = bps.Seguments;
			dInfo.QuietZone = RResolution.Mm2PixAtDpi(bps.QuietZone,rdpi.Width);
			dInfo.NW = bps.NW;
			dInfo.CharGap = RResolution.Mm2PixAtDpi(bps.Gap,rdpi.Width);
			//フラットですか
			if(bar.IsFlatBarcode){
				dInfo.IsFlat = SBAR_BAR_FLAT;
			}else{
				dInfo.IsFlat = SBAR_BAR_STANDARD;
			}
			//多段型ですか
			if(bar.GetBarcodeType == EnumBarcodes.GS1STACKED){
				dInfo.IsStacked = SBAR_BAR_STACKED;
			}else{
				dInfo.IsStacked = SBAR_BAR_NOSTACKED;
			}
			//色
			dInfo.ForeColor = ColorTranslator.ToWin32(bar.ForeColor);
			dInfo.BackColor = ColorTranslator.ToWin32(bar.BackColor);
			// The background is never requested, even though BackColor is set above.
			dInfo.BackColorFlag = SBAR_BGDRAW_OFF;
			dInfo.BarcodeAlign = GetBarcodeAlign(bar.BarcodeAlign);
			// The rotation enum is passed as its raw integer value; see the SBAR_ROTATE constants.
			dInfo.Rotate = (int)bar.Rotate;
			//文字列描画
			dInfo.DrawString = GetDllBarcodeUnderString(bar);
			dInfo.FontSizeType = SBAR_FONT_HEIGHT;
			dInfo.FontName = bar.UnderStringFont.Name;
			// 文字サイズ修正
			dInfo.FontSize = (int)(bar.UnderStringFont.Size * dpi.Height / 72);
			// Converts the zero-based alignment setting to the 1-based SBAR_STR values.
			dInfo.StringAlign = bar.UnderStringAlign + 1;
			dInfo.StringPosY = RResolution.Mm2PixAtDpi(bar.UnderStringPosY,rdpi.Height);

			return dInfo;
		}

		//バーコードdll描画情報取得(PIX単位)
		public static DrawBarcodeInfo SetInfoPrint(SizeF dpi, SizeF printerDpi, RObjBarcode bar){
			//---------------------------
			//prt印刷用
			//回転している場合と標準とを区別
			SizeF rdpi = new SizeF(0, 0);
			// Same axis swap as in SetPixcelInfoPrint, but applied to the printer dpi. The result
			// is used only in the rescaling branch below.
			if(bar.Rotate == RObjBarcode.EnumRotation.R90 || bar.Rotate == RObjBarcode.EnumRotation.R270){
				rdpi = new SizeF(printerDpi.Height, printerDpi.Width);
			}else{
				rdpi = new SizeF(printerDpi.Width, printerDpi.Height);
			}
			//---------------------------
			//情報取得
			DrawBarcodeInfo dInfo;
			dInfo = new DrawBarcodeInfo();
			RObjBarcodeSize bps = bar.GetBarcodeSize();
			dInfo.Barcode = GetDllBarcodeKind(bar.GetBarcodeType);
			dInfo.CheckDigit = bar.SakuraCheckDigit;
			dInfo.StartCode = bar.SakuraStartCode;
			dInfo.AutoFlag = SBAR_AUTO_CODE;
			dInfo.X = 0;
			dInfo.Y = 0;
			// Only heights, quiet zone, font and text position get real sizes here. Module width,
			// gap and separator heights are sent as zero, and this info is only passed to
			// SBarDrawWhole together with an overall width.
			dInfo.ModuleWidth = 0;
			dInfo.AddModuleWidthBlack = 0;
			dInfo.HeightSeparator = 0;
			dInfo.Height2D = 0;
			dInfo.HeightStackSeparator = 0;
			dInfo.Seguments = bps.Seguments;
			dInfo.NW = bps.NW;
			dInfo.CharGap = 0;
			//フラットですか
			if(bar.IsFlatBarcode){
				dInfo.IsFlat = SBAR_BAR_FLAT;
			}else{
				dInfo.IsFlat = SBAR_BAR_STANDARD;
			}
			//多段型ですか
			if(bar.GetBarcodeType == EnumBarcodes.GS1STACKED){
				dInfo.IsStacked = SBAR_BAR_STACKED;
			}else{
				dInfo.IsStacked = SBAR_BAR_NOSTACKED;
			}
			//色
			dInfo.ForeColor = ColorTranslator.ToWin32(bar.ForeColor);
			dInfo.BackColor = ColorTranslator.ToWin32(bar.BackColor);
			dInfo.BackColorFlag = SBAR_BGDRAW_OFF;
			dInfo.BarcodeAlign = GetBarcodeAlign(bar.BarcodeAlign);
			dInfo.Rotate = (int)bar.Rotate;
			//文字列描画
			dInfo.DrawString = GetDllBarcodeUnderString(bar);
			dInfo.FontSizeType = SBAR_FONT_HEIGHT;
			dInfo.FontName = bar.UnderStringFont.Name;
			dInfo.StringAlign = bar.UnderStringAlign + 1;
			//-----------------
			if(dpi.Equals(printerDpi) == false){
				// ビットマップ印刷用　
				dInfo.Height = RResolution.Pix2MmAtDpi(RResolution.Mm2PixAtDpi(bps.BacodeHeight,rdpi.Height), dpi.Height);
				dInfo.HeightStack = RResolution.Pix2MmAtDpi(RResolution.Mm2PixAtDpi(bps.StackHeight,rdpi.Height), dpi.Height);
				dInfo.QuietZone = RResolution.Pix2MmAtDpi(RResolution.Mm2PixAtDpi(bps.QuietZone,rdpi.Width), dpi.Width);
				// 文字サイズ修正
				dInfo.FontSize = (int)(bar.UnderStringFont.Size * printerDpi.Height / 72);
				dInfo.StringPosY = RResolution.Pix2MmAtDpi(RResolution.Mm2PixAtDpi(bar.UnderStringPosY,rdpi.Height), dpi.Height);

			}else{
				// PRT印刷用
				dInfo.Height = bps.BacodeHeight;
				dInfo.HeightStack = bps.StackHeight;
				dInfo.QuietZone = bps.QuietZone;
				// 文字サイズ修正
				dInfo.FontSize = (int)(bar.UnderStringFont.Size * dpi.Height / 72);
				dInfo.StringPosY = bar.UnderStringPosY;
			}
			//-----------------
			return dInfo;
		}
		//印刷つかさどる
		//Graphicsに描画
		public static Int32 DrawBarcode(RObjBarcode bar, Graphics g,
		                                DrawBarcodePixcelInfo info, Int32 x, Int32 y,
		                                ref Int32 w,ref Int32 h)
		{
			// GetHdc locks the Graphics until ReleaseHdc, so the release sits in finally to keep
			// the Graphics usable after a native error. w and h are passed by reference and
			// receive the size the DLL reports.
			Int32 sts = SBAR_ERR_BARCODE;
			try
			{
				sts = RPrineRio.SBarDrawPixcel(GetDrawBarcodeData(bar), ref info, g.GetHdc(), x, y, ref w, ref h);
			}
			finally
			{
				g.ReleaseHdc();
			}
			return sts;
		}
		/// <summary>
		/// Millimetre counterpart of DrawBarcode: x, y and wholew are doubles, and the DLL fits the
		/// barcode to wholew. The same device context rules apply.
		/// </summary>
		public static Int32 DrawBarcodeWhole(RObjBarcode bar, Graphics g,
		                                DrawBarcodeInfo info, Double wholew,Double x, Double y,
		                                     ref Int32 w,ref Int32 h)
		{
			Int32 sts = SBAR_ERR_BARCODE;
			try
			{
				sts = RPrineRio.SBarDrawWhole(GetDrawBarcodeData(bar), wholew, ref info, g.GetHdc(), x, y, ref w, ref h);
			}
			finally
			{
				g.ReleaseHdc();
			}
			return sts;
		}
		//-------------------------
		//チェックデジットの計算メソッド
		public static String CalcCheckDigit(EnumBarcodes bar,Int32 checkDigit,String inCode){
			// UPC-E has its own native entry point; every other type uses the general one. The
			// returned text is whatever the DLL writes into the builder.
			StringBuilder code = new StringBuilder("", 2);
            if(bar == EnumBarcodes.UPC_E){
                SBarCalcCheckDigitForUPCE(checkDigit, inCode, code);
            }else{
                SBarCalcCheckDigit(checkDigit, inCode, code);
            }
			return code.ToString();
		}
	    //プレビュー描画
	    public static bool DrawPreview(Graphics g , Rectangle r, SizeF dpi, SizeF printerDpi, RObjBarcode bar){
	        //---------------
	        // 印刷用
	        Int32 w = (Int32)Math.Floor((bar.NonRateWidth  * printerDpi.Width / dpi.Width + 0.5F));
	        Int32 h = (Int32)Math.Floor((bar.NonRateHeight * printerDpi.Height / dpi.Height + 0.5F));
	        using (Bitmap b = new Bitmap(w, h))
	        {
	            using (Graphics g2 = Graphics.FromImage(b))
	            {
	                //--------------
	                Int32 sts;
	                RObjBarcodeSize bps = bar.GetBarcodeSize();
	                // A whole-size setting uses the millimetre path with a total width; any other
	                // setting uses the pixel path.
	                if (bps.SettingKind == RObjBarcodeSize.EnumSettingKind.WholeSize)
	                {
	                    //情報取得
	                    DrawBarcodeInfo dInfo = SetInfoPrint(dpi, printerDpi, bar);
	                    // The whole width is stretched by the same printer/surface ratio as the
	                    // bitmap and the millimetre lengths in SetInfoPrint.
	                    Double wholew = bps.WholeSize * printerDpi.Width / dpi.Width;
	                    sts = DrawBarcodeWhole(bar, g2, dInfo, wholew, 0, 0, ref w, ref h);
	                }
	                else
	                {
	                    // 情報取得
	                    DrawBarcodePixcelInfo dInfo = SetPixcelInfoPrint(printerDpi, bar);
	                    // The pixel info is built at printer dpi because the bitmap has printer
	                    // resolution. w and h now hold the DLL's drawn size, which becomes the
	                    // source rectangle that DrawImage scales into r.
	                    sts = DrawBarcode(bar, g2, dInfo, 0, 0, ref w, ref h);
	                }
	                //警告以外はエラー
	                if (sts != SBAR_SUCCESS && sts != SBAR_ERR_NON_AI01 && sts != SBAR_ERR_DATA_LEN48)
	                {
	                    //エラー
	                    return false;
	                }
	                //------------
	                g.DrawImage(b, r, new Rectangle(0, 0, w, h), GraphicsUnit.Pixel);
	            }
	        }
	        // Reached only after a success or warning status, once the bitmap has been drawn into
	        // r. On a real error, false is returned and g is left untouched.
	        return true;
	    }
	    //出力描画
	    public static bool DrawPrinter(Graphics g, Rectangle r, RectangleF rmm, SizeF dpi, RObjBarcode bar)
	    {
	        Int32 sts;
	        // The clip bounds are only starting values; the DLL overwrites w and h through the ref
	        // arguments.
	        Int32 w = (Int32)g.ClipBounds.Width;
	        Int32 h = (Int32)g.ClipBounds.Height;
	        RObjBarcodeSize bps = bar.GetBarcodeSize();

	        // The whole-size path positions by the millimetre rectangle rmm; the pixel path
	        // positions by the pixel rectangle r.
	        if (bps.SettingKind == RObjBarcodeSize.EnumSettingKind.WholeSize)
	        {
	            //情報取得
	            DrawBarcodeInfo dInfo = SetInfoPrint(dpi, dpi, bar);
	            // Passing dpi twice makes SetInfoPrint take its straight millimetre branch, and
	            // the printer's own scaling applies.
	            sts = DrawBarcodeWhole(bar, g, dInfo, bps.WholeSize, rmm.Left, rmm.Top, ref w, ref h);
	        }
	        else
	        {
	            // 情報取得
	            DrawBarcodePixcelInfo dInfo = SetPixcelInfoPrint(dpi, bar);
	            // The pixel info uses the device's own dpi, so the sizes are real device pixels at
	            // r's origin.
	            sts = DrawBarcode(bar, g, dInfo, r.Left, r.Top, ref w, ref h);
	        }
	        //警告以外はエラー
	        if (sts != SBAR_SUCCESS && sts != SBAR_ERR_NON_AI01 && sts != SBAR_ERR_DATA_LEN48)
	        {
	            //エラー
	            return false;
	        }
	        // Warnings NON_AI01 and DATA_LEN48 also return true here, as in DrawPreview.
	        return true;
	    }
		//検証
		public static Int32 SBarVerifyData(EnumBarcodes bar, Int32 cd, String data)
		{
			// An unmapped barcode type reaches the DLL as kind -1.
			return SBarVerify(SBAR_DRAW_TYPE, GetDllBarcodeKind(bar), cd, data);
		}

		public static Int32 SBarVerifyData(EnumBarcodes bar, Int32 cd, String data, out String errorMessage)
		{
			errorMessage = "";

			// A fixed 1024-character buffer receives the DLL's message text.
			StringBuilder errM = new StringBuilder(1024);

			Int32 sts = SBarVerifyMessage(SBAR_DRAW_TYPE, GetDllBarcodeKind(bar), cd, data, errM);
			if(sts != SBAR_SUCCESS)
			{
				// The message is copied only for non-zero status, which includes the two warning
				// codes, and surrounding whitespace is trimmed.
				errorMessage = errM.ToString().Trim();
			}
			return sts;
		}

		//バーコード作成エラーメッセージ取得
		public static String GetErrorMessge(Int32 code)
		{
			// With no override text, the built-in message table below is always used.
			return GetErrorMessge(code, "");
		}
		public static String GetErrorMessge(Int32 code, String errorMessage)
		{
			String mes = "";
			
			// A caller-supplied message replaces the built-in text only for real errors. Success
			// and the two warnings always use the fixed text, even when a message is given.
			if ( code != SBAR_SUCCESS &&
				code != SBAR_ERR_NON_AI01 &&
				code != SBAR_ERR_DATA_LEN48 &&
				errorMessage != "" )
			{
				return errorMessage;
			}

			// Success and any code not listed here return an empty string.
			switch(code)
			{
				case SBAR_ERR_BARCODE:
					mes = ( "システムエラー：バーコードの指定が不正です。" );
					break;
				case SBAR_ERR_STRING:
					mes = ( "データの内容が不正です。" );
					break;
				case SBAR_ERR_LENGTH:
					mes = ( "データの長さが不正です。" );
					break;
				case SBAR_ERR_CHECKDGT:
					mes = ( "チェックデジットの指定が不正です。" );
					break;
				case SBAR_ERR_STARTCD:
					mes = ( "スタートコードの指定が不正です。" );
					break;
				case SBAR_ERR_STOPCD:
					mes = ( "ストップコードの指定が不正です。" );
					break;
				case SBAR_ERR_SIZE:
					mes = ( "システムエラー：描画サイズが不正です。" );
					break;
				case SBAR_ERR_BMP:
					mes = ( "システムエラー：ビットマップの生成に失敗しました。" );
					break;
				case SBAR_ERR_FILE:
					mes = ( "ファイルの出力に失敗しました。" );
					break;
				case SBAR_ERR_MEMORY:
					mes = ( "システムエラー：メモリの確保に失敗しました。" );
					break;
				case SBAR_ERR_AI:
					mes = ( "不正なAIが含まれます。" );
					break;
				case SBAR_ERR_AI_REPEAT:
					mes = ( "AIが重複しています。" );
					break;
				case SBAR_ERR_DATA_LENGTH:
					mes = ( "データ部の長さが不正です。" );
					break;
				case SBAR_ERR_DATA:
					mes = ( "データ部に不正なデータがあります。" );
					break;
				case SBAR_ERR_NON_AI01:
					// The newline in the warning texts splits the warning line from the
					// explanation.
					mes = ( "警告：AI(01)が存在しません。\nバーコードは作成されますが医療用GS1-128の規格と異なります。" );
					break;
				case SBAR_ERR_DATA_LEN48:
					mes = ( "警告：バーコード長が48桁を超過しています。\nバーコードは作成されますがGS1-128の規格と異なります。" );
					break;
			}
			// Returns the text picked by the switch, which is empty for codes not listed.
			return mes;
		}
	}
}
