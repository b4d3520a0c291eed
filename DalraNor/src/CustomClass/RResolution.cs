using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CustomClass
{
    /// <summary>
    /// 解像度ハンドリングクラス
    /// </summary>
	/// <remarks>
	/// <note import="System"/>
	/// <note import="System.Drawing"/>
	/// <note import="System.Drawing.Printing"/>
	/// <note import="System.Collections"/>
	/// <note import="System.ComponentModel"/>
	/// <note import="System.Data"/>
	/// <note import="System.Runtime.InteropServices"/>
    /// プリンタ、CRTなどのデバイスの解像度を取得するメソッドと
    /// 解像度の扱いを解像度の異なるデバイスへも共通に行うメソッドを提供します
    /// 他機種からの取り込みが頻発する場合は、メソッドの解像度を指定する
    /// 引数を変数化して対応しても良いでしょう。
    /// 取得メソッドは、ここでは画面によるものとプリンタによるものを定義しています
    /// </remarks>
	public abstract class RResolution
	{
		/// <summary>
		/// バージョン情報
		/// </summary>
		private const string version = "1.00";
		/// <summary>
		/// １inchi当たりの/mm
		/// </summary>
		public const double MM_PER_INCH = 25.4;
		/// <summary>
		/// バージョン取得用アクセッサ
		/// </summary>
		public string Version
		{
			get
			{
				return version;
			}
		}

		// GetDECvice用のパラメータ
		public enum EnumDeviceCapsCommands
		{
			/// <summary> カーネル ドライバのバージョン番号。 </summary>
			DRIVERVERSION = 0,
			/// <summary> デバイスの技術的な種類。詳細は、次のトピックを参照してください。</summary>
			/// <seealso cref="Technologies" />
			TECHNOLOGY = 2,
			/// <summary> デバイスの画面上の幅 (mm 単位)。</summary>
			HORZSIZE = 4,
			/// <summary> デバイスの画面上の高さ (mm 単位)。</summary>
			VERTSIZE = 6,
			/// <summary> 画面上の幅 (ピクセル単位)。</summary>
			HORZRES = 8,
			/// <summary> 画面上の高さ (ライン単位)。</summary>
			VERTRES = 10,
			/// <summary> 色の深さ (ピクセル単位あたりのビット数)。</summary>
			BITSPIXEL = 12,
			/// <summary> デバイスによってサポートされるプレーンの数。</summary>
			PLANES = 14,
			/// <summary> デバイスで使用できるブラシの個数。</summary>
			NUMBRUSHES = 16,
			/// <summary> デバイスで使用できるペンの個数。</summary>
			NUMPENS = 18,

			/// <summary> 現在サポートされていません。0 を返します。</summary>
			NUMMARKERS = 20,

			/// <summary> デバイスで使用できるフォントの個数。</summary>
			NUMFONTS = 22,
			/// <summary> システム パレット内の色入力数。</summary>
			NUMCOLORS = 24,
			/// <summary> サイズ必要な、デバイスに依存する PDEVICE 構造 (デバイスのインフォメーション コンテキスト)。</summary>
			PDEVICESIZE = 26,
			/// <summary> デバイスの曲線描画機能。</summary>
			CURVECAPS = 28,
			/// <summary> デバイスの線描画機能。</summary>
			LINECAPS = 30,
			/// <summary> デバイスの多角形形成機能。</summary>
			POLYGONALCAPS = 32,
			/// <summary> デバイスのテキスト機能。</summary>
			TEXTCAPS = 34,
			/// <summary> デバイスのクリッピング機能。</summary>
			CLIPCAPS = 36,
			/// <summary> デバイスのビットマップ機能。</summary>
			RASTERCAPS = 38,

			/// <summary> ドットあたりのデバイス単位の相対幅。 </summary>
			ASPECTX = 40,
			/// <summary> ドットあたりのデバイス単位の相対高さ。</summary>
			ASPECTY = 42,
			/// <summary> ドットあたりのデバイス単位の相対対角長。</summary>
			ASPECTXY = 44,

			/// <summary> 水平インチあたりの、論理ピクセル数。</summary>
			LOGPIXELSX = 88,    // Logical pixels/inch in X
			/// <summary> 垂直インチあたりの、論理ピクセル数。</summary>
			LOGPIXELSY = 90,    // Logical pixels/inch in Y

			/// <summary> カラー パレット サイズ。</summary>
			SIZEPALETTE = 104,
			/// <summary> 通常は 0 です。 </summary>
			NUMRESERVED = 106,
			/// <summary> システム パレット内の異なるカラー エントリの数。</summary>
			COLORRES = 108,

			/// <summary> デバイスに依存する物理出力の幅。物理出力の幅 (テクセル単位)。この測定単位を使用すると、正確なスケーリング ファクターを取得できます。</summary>
			PHYSICALWIDTH = 110,
			/// <summary> デバイスに依存する物理出力の高さ。(テクセル単位)。</summary>
			PHYSICALHEIGHT = 111,
			/// <summary> デバイスに依存する物理出力の水平方向の余白。</summary>
			PHYSICALOFFSETX = 112,
			/// <summary> デバイスに依存する物理出力の垂直方向の余白。</summary>
			PHYSICALOFFSETY = 113,
			/// <summary> デバイスの X スケーリング ファクター。</summary>
			SCALINGFACTORX = 114,
			/// <summary> デバイスの Y スケーリング ファクター。</summary>
			SCALINGFACTORY = 115,
			/// <summary> 現在の表示モードの垂直周波数 (Hz 単位)。1 または 0 は、デフォルトの垂直周波数を意味します。 </summary>
			VREFRESH = 116,
			/// <summary> 垂直方向の決解像度のデスクトップの実サイズ。</summary>
			DESKTOPVERTRES = 117,
			/// <summary> 水平方向の決解像度のデスクトップの実サイズ。</summary>
			DESKTOPHORZRES = 118,

			/// <summary> プリンタの展開ビットマップ API の機能。詳細は、次のトピックを参照して。</summary>
			/// <seealso cref="RasterFlags" />
			BLTALIGNMENT = 119,

			SHADEBLENDCAPS = 120,	// Shading and blending caps
			COLORMGMTCAPS = 121		// Color Management caps
		}


		#region DLL IMPORTS
			[DllImport("gdi32.dll")]
			static extern int GetDeviceCaps(
				IntPtr hDC,
				int nIndex
				);

			[DllImport("gdi32.dll")]
			static extern IntPtr CreateDC(
				string lpszDriver,
				string lpszDevice,
				string lpszOutput,
				IntPtr lpInitData
				);

			[DllImport("gdi32.dll")]
			static extern bool DeleteDC(IntPtr hdc);
		#endregion DLL IMPORTS

		/// <summary>
		/// 解像度取得標準アクセッサ
		/// </summary>
		/// <param name="hDC">DCのハンドルを与えます</param>
		/// <returns>算出されたDPをサイズの構造に乗じて返却します</returns>
		public static Size GetDPI(IntPtr hDC)
		{
			// Reports the logical pixels per inch the device claims (for example 96 on a screen),
			// not a value measured from its physical size.
			return new Size( GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.LOGPIXELSX),
							 GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.LOGPIXELSY));
		}

		public static SizeF GetDPIReal(IntPtr hDC)
		{
			// Computes real DPI from pixel count over physical millimetres. For example, 1920 px
			// across 508 mm gives 1920 / 508 × 25.4 = 96. A device reporting 0 mm makes this float
			// division yield Infinity rather than throw.
			return new SizeF(
					(float)GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.HORZRES) /
					GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.HORZSIZE) * (float)MM_PER_INCH,
					(float)GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.VERTRES) /
					GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.VERTSIZE) * (float)MM_PER_INCH);
		}

		/// <summary>
		/// プリンタが使用するDPIを解像度にして返します
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		public static Size GetDefaultDPI(PrintDocument pd)
		{
			// The printer DC is deleted in finally, so the handle is freed even when reading the
			// caps throws.
			IntPtr hDCPrinter = RPrinterDialogSupport.GetPrinterHDC(pd);
			try
			{ return GetDPI(hDCPrinter); }
			finally
			{ RPrinterDialogSupport.PrinterDeleteDC(hDCPrinter); }
		}

		public static SizeF GetDefaultDPIReal(PrintDocument pd)
		{
			IntPtr hDCPrinter = RPrinterDialogSupport.GetPrinterHDC(pd);
			try
			{ return GetDPIReal(hDCPrinter); }
			finally
			{ RPrinterDialogSupport.PrinterDeleteDC(hDCPrinter); }
		}

		/// <summary>
		/// see MSP P152
		/// </summary>
		/// <returns></returns>
		public static SizeF GetScreenDPI()
		{
			// The PictureBox exists only to obtain a screen Graphics. Both are disposed on leaving
			// the block.
			using (PictureBox pb = new PictureBox())
			{ 
				using (Graphics gr = pb.CreateGraphics())
				{ 
					// ReleaseHdc must run before the Graphics is disposed. While the HDC is held,
					// the Graphics cannot be used, so the finally comes inside the using.
					try
					{ return GetDPIReal(gr.GetHdc()); }
					finally
					{ gr.ReleaseHdc(); }
				}
			}
		}

		/// <summary>
		/// 画面は０からであることに注意が必要？
		/// 画面表示は15pixあたりが見やすいかもしれない。
		/// </summary>
		/// <param name="rate"></param>
		/// <returns></returns>
		public static DotInMM GetScreenDPM(int rate)
		{
			SizeF sridpi = GetScreenDPI();
			DotInMM dpm;
			// Gives dots per millimetre scaled by rate in percent. For example, 96 dpi / 25.4 =
			// 3.78 dots/mm, and rate 150 gives 5.67.
			dpm.w = RCommon.FloatToDouble(sridpi.Width) / MM_PER_INCH * (rate / 100d);
			dpm.h = RCommon.FloatToDouble(sridpi.Height) / MM_PER_INCH * (rate / 100d);
			return dpm;
		}
		public static DotInMM GetScreenDPM()
		{
			SizeF sridpi = GetScreenDPI();
			DotInMM dpm;
			dpm.w = RCommon.FloatToDouble(sridpi.Width) / MM_PER_INCH;
			dpm.h = RCommon.FloatToDouble(sridpi.Height) / MM_PER_INCH;
			return dpm;
		}

		/// <summary>
		/// The size is taken as dots per inch per axis. The result is dots per millimetre, not a
		/// size.
		/// </summary>
		public static DotInMM GetDPM(SizeF size)
		{
			DotInMM dpm;
			dpm.w = RCommon.FloatToDouble(size.Width) / MM_PER_INCH;
			dpm.h = RCommon.FloatToDouble(size.Height) / MM_PER_INCH;
			return dpm;
		}

		/// <summary>
		/// 算出解像度自動認識変換
		/// </summary>
		/// <param name="dot">src pixel</param>
		/// <param name="dpi">src dpi</param>
		/// <param name="rate">rate</param>
		/// <returns></returns>
		public static double Pix2MmAtDpi(int dot, float dpi, int rate)
		{
			// Rate is a percentage applied to dpi. For example, 300 px at 300 dpi and rate 100
			// gives 25.4 mm, and rate 50 gives 50.8 mm. A dpi or rate of 0 divides by zero and
			// yields Infinity.
			return dot / (RCommon.FloatToDouble(dpi) * rate / 100d / MM_PER_INCH);
		}
		/// <summary>
		/// 算出解像度自動認識変換
		/// </summary>
		/// <param name="dot">src pixel</param>
		/// <param name="dpi">src dpi</param>
		/// <returns>return mm unit value</returns>
		public static double Pix2MmAtDpi(int dot, float dpi)
		{
			return dot / (RCommon.FloatToDouble(dpi) / MM_PER_INCH);
		}


		/// <summary>
		/// 解像度に準拠した精度で計算される画素距離を返す変換
		/// </summary>
		/// <param name="mm">mm unit value</param>
		/// <param name="dpi">CALCED dpi</param>
		/// <param name="rate">extend rate by %</param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(double mm, float dpi, int rate)
		{
			// Floor(x + 0.5) rounds to the nearest whole pixel, with halves going up. For example,
			// 10 mm at 300 dpi is 118.11, giving 118. At rate 50 it is 59.06, giving 59.
			return (int)Math.Floor(mm * (RCommon.FloatToDouble(dpi) * rate / 100d) / MM_PER_INCH + 0.5);
		}
		/// <summary>
		/// 解像度に準拠した精度で計算される画素距離を返す変換
		/// </summary>
		/// <param name="mm"></param>
		/// <param name="dpi"></param>
		/// <param name="rate"></param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(float mm, float dpi, int rate)
		{
			return Mm2PixAtDpi(RCommon.FloatToDouble(mm), dpi, rate);
		}
		/// <summary>
		/// 解像度に準拠した精度で計算される画素距離を返す変換
		/// </summary>
		/// <param name="mm">mm unit value</param>
		/// <param name="dpi">calced dpi value</param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(double mm, float dpi)
		{
			return (int)Math.Floor(mm * RCommon.FloatToDouble(dpi) / MM_PER_INCH + 0.5);
		}
		/// <summary>
		/// 解像度に準拠した精度で計算される画素距離を返す変換
		/// </summary>
		/// <param name="mm"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(float mm, float dpi)
		{
			// Passing rate 100 makes this equal to the two-argument double overload.
			return Mm2PixAtDpi(RCommon.FloatToDouble(mm), dpi, 100);
		}

		/// <summary>
		/// 解像度固定値を上がった後のdpiに再計算する
		/// </summary>
		/// <param name="mm">mm unit value</param>
		/// <param name="dpi">normal long dpi</param>
		/// <returns></returns>
		public static double ReCalcMMAtDpi(double mm, float dpi)
		{
			// The round trip snaps a length to whole pixels at this dpi. For example, 10 mm at 300
			// dpi becomes 118 px, which converts back to 9.9907 mm.
			return Pix2MmAtDpi(Mm2PixAtDpi(mm, dpi), dpi);
		}


		/// <summary>
		/// 0.01inchi単位の画素距離を算出する計算
		/// </summary>
		/// <param name="inchi"></param>
		/// <returns></returns>
		public static double PointZeroOneInchi2Mm(int inchi)
		{
			// The input is in hundredths of an inch. For example, 100 gives 25.4 mm and 50 gives
			// 12.7 mm.
			return (double)inchi / 100 * MM_PER_INCH;
		}

		protected RResolution ()
		{
		}

		/// <summary>
		/// Holds dots per millimetre for each axis, not a width and height in mm.
		/// </summary>
		public struct DotInMM
		{
			public double w;
			public double h;
		}

		public enum EnumResolutionOrient
		{
			Horizontal,
			Vertical
		}
	}
}
