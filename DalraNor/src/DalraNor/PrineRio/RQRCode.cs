using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using DalraNor.PrineRio.GraphPaper;
using CustomClass;


namespace DalraNor.PrineRio
{
	/// <summary>
	/// P/Invoke wrapper for RQRCode.dll, with helpers that fill the native info structs from an
	/// RObjQR and draw onto a Graphics through its HDC.
	/// </summary>
	public class RQRCode
	{
		/// <summary>
		/// RQRCode.dll
		/// </summary>
		private const string RQRDllName = "RQRCode.dll";

		/// <summary>
		/// データサイズ最大値
		/// </summary>
		public const int RQR_MAX_LENGTH = 4096;

		/// <summary>
		/// 成功
		/// </summary>
		public const int RQR_SUCCESS = 0;

		/// <summary>
		/// エラー：エラー補正レベルの指定が不正
		/// </summary>
		public const int RQR_ERR_QUALITY = -20;

		/// <summary>
		/// エラー：データがNULL
		/// </summary>
		public const int RQR_ERR_NODATA = -30;

		/// <summary>
		/// エラー：メモリの確保に失敗
		/// </summary>
		public const int RQR_ERR_MEMORY = -80;

		/// <summary>
		/// エラー：指定バージョンに入りきらないデータ
		/// </summary>
		public const int RQR_ERR_OVERFLLOW = -90;

		/// <summary>
		/// エラー：指定モード範囲外のデータ
		/// </summary>
		public const int RQR_ERR_OUTDATA = -110;

		/// <summary>
		/// エラー：長すぎるデータ
		/// </summary>
		public const int RQR_ERR_LENGTH = -9000;

		/// <summary>
		/// エラー：ビットマップの生成に失敗
		/// </summary>
		public const int RQR_ERR_BITMAP = -9010;

		/// <summary>
		/// エラー：バージョンの指定が不正
		/// </summary>
		public const int RQR_ERR_VERSION = -9020;

		/// <summary>
		/// エラー：暗号化のパスワード文字列が無効
		/// </summary>
		public const int RQR_ERR_PASSWORD = -9030;

		/// <summary>
		/// エラー：ファイルの出力失敗
		/// </summary>
		public const int RQR_ERR_FILE = -9040;

		/// <summary>
		/// エラー：データが少なすぎるため指定された分割数はできない
		/// </summary>
		public const int RQR_ERR_CHAIN = -9050;

		/// <summary>
		/// エラー：システムエラー：クリップボードの生成に失敗
		/// </summary>
		public const int RQR_ERR_CLIPBORD = -9070;

		/// <summary>
		/// エラー：システムエラー：暗号化
		/// </summary>
		public const int RQR_ERR_ENCRYPTION = -9080;

		/// <summary>
		/// エラー：システムエラー：EPS
		/// </summary>
		public const int RQR_ERR_EPS = -9090;

		/// <summary>
		/// エラー：その他
		/// </summary>
		public const int RQR_ERR_OTHER = -1;

		/// <summary>
		/// モデル１：マトリックス型二次元シンボル
		/// </summary>
		public const int RQR_MODEL_2 = 0;

		/// <summary>
		/// モデル１：マイクロ型二次元シンボル
		/// </summary>
		public const int RQR_MODEL_MicroQR = 1;

		/// <summary>
		/// モード：自動判定
		/// </summary>
		public const int RQR_MODE_AUTO = 0;

		/// <summary>
		/// モード：数字
		/// </summary>
		public const int RQR_MODE_NUM = 1;

		/// <summary>
		/// モード：英数
		/// </summary>
		public const int RQR_MODE_ALPHANUM = 2;

		/// <summary>
		/// モード：8bit
		/// </summary>
		public const int RQR_MODE_8BIT = 4;

		/// <summary>
		/// モード：漢字
		/// </summary>
		public const int RQR_MODE_IDEOGRP = 8;

		/// <summary>
		/// 誤り訂正レベル：M
		/// </summary>
		public const int RQR_LV_M = 0;

		/// <summary>
		/// 誤り訂正レベル：L
		/// </summary>
		public const int RQR_LV_L = 1;

		/// <summary>
		/// 誤り訂正レベル：H
		/// </summary>
		public const int RQR_LV_H = 2;

		/// <summary>
		/// 誤り訂正レベル：Q
		/// </summary>
		public const int RQR_LV_Q = 3;

		/// <summary>
		/// 印字位置 ： xy
		/// </summary>
		public const int RQR_XY = 1;

		/// <summary>
		/// 印字位置 ： 上左
		/// </summary>
		public const int RQR_TOP_LEFT = 2;

		/// <summary>
		/// 印字位置 ： 上真中
		/// </summary>
		public const int RQR_TOP_CENTER = 3;

		/// <summary>
		/// 印字位置 ： 上右
		/// </summary>
		public const int RQR_TOP_RIGHT = 4;

		/// <summary>
		/// 印字位置 ： 中左
		/// </summary>
		public const int RQR_MIDDLE_LEFT = 5;

		/// <summary>
		/// 印字位置 ： 中真中
		/// </summary>
		public const int RQR_MIDDLE_CENTER = 6;

		/// <summary>
		/// 印字位置 ： 中右
		/// </summary>
		public const int RQR_MIDDLE_RIGHT = 7;

		/// <summary>
		/// 印字位置 ： 下左
		/// </summary>
		public const int RQR_BOTTOM_LEFT = 8;

		/// <summary>
		/// 印字位置 ： 下真中
		/// </summary>
		public const int RQR_BOTTOM_CENTER = 9;

		/// <summary>
		/// 印字位置 ： 下右
		/// </summary>
		public const int RQR_BOTTOM_RIGHT = 10;

		/// <summary>
		/// 0°回転
		/// </summary>
		public const int RQR_ROTATE_0 = 1;

		/// <summary>
		/// 右90°回転
		/// </summary>
		public const int RQR_ROTATE_90 = 2;

		/// <summary>
		/// 右180°回転
		/// </summary>
		public const int RQR_ROTATE_180 = 3;

		/// <summary>
		/// 右270°回転
		/// </summary>
		public const int RQR_ROTATE_270 = 4;

		/// <summary>
		/// 背景色描画 ： 有り
		/// </summary>
		public const int RQR_BGDRAW_ON = 1;

		/// <summary>
		/// 背景色描画 ： 無し
		/// </summary>
		public const int RQR_BGDRAW_OFF = 2;

		/// <summary>
		/// シングルバイト文字拡張 ： 無効
		/// </summary>
		public const int RQR_CHAR_EX_OFF = 1;

		/// <summary>
		/// シングルバイト文字拡張 ： 有効
		/// </summary>
		public const int RQR_CHAR_EX_ON = 2;

		/// <summary>
		/// 暗号化フラグ ： 無し
		/// </summary>
		public const int RQR_ENCRYPTION_OFF = 1;

		/// <summary>
		/// 暗号化フラグ ： 有り
		/// </summary>
		public const int RQR_ENCRYPTION_ON = 2;

		/// <summary>
		/// Field order, types, packing and the fixed string sizes must match the native struct
		/// exactly. The EPS variant uses double for the added cell width and height, while
		/// DrawQRInfo uses int.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
		public struct DrawQREPSInfo
		{
			public int Model;					// 型 RQR_MODEL_2 , RQR_MODEL_MicroQR
			public int Mode;					// モード RQR_MODE_AUTO , RQR_MODE_NUM , RQR_MODE_ALPHANUM , RQR_MODE_8BIT , RQR_MODE_IDEOGRP
			public int Level;					// 誤り訂正レベル RQR_LV_M , RQR_LV_L , RQR_LV_H , RQR_LV_Q
			public int Version;					// バージョン 1～（Modelがどちらかにより最大値は変わる）
			public int LinkCount;				// 分割数
			public int LinkId;					// 分割番号
			public double X;					// Ｘ座標
			public double Y;					// Ｙ座標
			public double CellSize;				// 1Cell の大きさ
			public double AddCellWidthBlack;	// 追加幅
			public double AddCellHeightBlack;	// 追加高さ
			public double QuietZone;			// 余白ゾーン
			public int ForeColor;				// 描画コード色
			public int BackColor;				// 描画背景色
			public int BackColorFlag;			// 背景色描画 RQR_BGDRAW_ON , RQR_BGDRAW_OFF
			public int Align;					// X,Y座標の描画位置 RQR_TOP_LEFT , RQR_TOP_CENTER , RQR_TOP_RIGHT , RQR_MIDDLE_LEFT , RQR_MIDDLE_CENTER , RQR_MIDDLE_RIGHT , RQR_BOTTOM_LEFT , RQR_BOTTOM_CENTER , RQR_BOTTOM_RIGHT
			public int Rotate;					// 回転 RQR_ROTATE_0 , RQR_ROTATE_90 , RQR_ROTATE_180 , RQR_ROTATE_270
			public int CharExFlag;				// シングルバイト文字拡張 RQR_CHAR_EX_OFF , RQR_CHAR_EX_ON
			public int EncryptionFlag;			// 暗号化フラグ RQR_ENCRYPTION_OFF , RQR_ENCRYPTION_ON
			/// <summary>
			/// ByValTStr is marshalled as a fixed 256-character inline ANSI buffer, and the
			/// terminating null occupies part of that space.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string Password;				// 暗号化パスワード文字列（NULL終端）
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StartMarker;			// スタートマーカー
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StopMarker;			// ストップマーカー
		}

		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
		public struct DrawQRInfo
		{
			public int Model;					// 型 RQR_MODEL_2 , RQR_MODEL_MicroQR
			public int Mode;					// モード RQR_MODE_AUTO , RQR_MODE_NUM , RQR_MODE_ALPHANUM , RQR_MODE_8BIT , RQR_MODE_IDEOGRP
			public int Level;					// 誤り訂正レベル RQR_LV_M , RQR_LV_L , RQR_LV_H , RQR_LV_Q
			public int Version;					// バージョン 1～（Modelがどちらかにより最大値は変わる）
			public int LinkCount;				// 分割数
			public int LinkId;					// 分割番号
			public double X;					// Ｘ座標
			public double Y;					// Ｙ座標
			public double CellSize;				// Cell の大きさ
			public int AddCellWidthBlack;		// 追加幅
			public int AddCellHeightBlack;		// 追加高さ
			public double QuietZone;			// 余白ゾーン
			public int ForeColor;				// 描画コード色
			public int BackColor;				// 描画背景色
			public int BackColorFlag;			// 背景色描画 RQR_BGDRAW_ON , RQR_BGDRAW_OFF
			public int Align;					// X,Y座標の描画位置 RQR_TOP_LEFT , RQR_TOP_CENTER , RQR_TOP_RIGHT , RQR_MIDDLE_LEFT , RQR_MIDDLE_CENTER , RQR_MIDDLE_RIGHT , RQR_BOTTOM_LEFT , RQR_BOTTOM_CENTER , RQR_BOTTOM_RIGHT
			public int Rotate;					// 回転 RQR_ROTATE_0 , RQR_ROTATE_90 , RQR_ROTATE_180 , RQR_ROTATE_270
			public int CharExFlag;				// シングルバイト文字拡張 RQR_CHAR_EX_OFF , RQR_CHAR_EX_ON
			public int EncryptionFlag;			// 暗号化フラグ RQR_ENCRYPTION_OFF , RQR_ENCRYPTION_ON
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string Password;				// 暗号化パスワード文字列（NULL終端）
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StartMarker;			// スタートマーカー
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StopMarker;			// ストップマーカー
		}


		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
		public struct DrawQRPixcelInfo
		{
			public int Model;					// 型 RQR_MODEL_2 , RQR_MODEL_MicroQR
			public int Mode;					// モード RQR_MODE_AUTO , RQR_MODE_NUM , RQR_MODE_ALPHANUM , RQR_MODE_8BIT , RQR_MODE_IDEOGRP
			public int Level;					// 誤り訂正レベル RQR_LV_M , RQR_LV_L , RQR_LV_H , RQR_LV_Q
			public int Version;					// バージョン 1～（Modelがどちらかにより最大値は変わる）
			public int LinkCount;				// 分割数
			public int LinkId;					// 分割番号
			public int X;						// Ｘ座標
			public int Y;						// Ｙ座標
			public int CellWidth;				// Cellの幅
			public int CellHeight;				// Cellの高さ
			public int AddCellWidthBlack;		// 追加幅
			public int AddCellHeightBlack;		// 追加高さ
			public int QuietZoneWidth;			// 余白ゾーンの幅
			public int QuietZoneHeight;			// 余白ゾーンの高さ
			public int ForeColor;				// 描画コード色
			public int BackColor;				// 描画背景色
			public int BackColorFlag;			// 背景色描画 RQR_BGDRAW_ON , RQR_BGDRAW_OFF
			public int Align;					// X,Y座標の描画位置 RQR_TOP_LEFT , RQR_TOP_CENTER , RQR_TOP_RIGHT , RQR_MIDDLE_LEFT , RQR_MIDDLE_CENTER , RQR_MIDDLE_RIGHT , RQR_BOTTOM_LEFT , RQR_BOTTOM_CENTER , RQR_BOTTOM_RIGHT
			public int Rotate;					// 回転 RQR_ROTATE_0 , RQR_ROTATE_90 , RQR_ROTATE_180 , RQR_ROTATE_270
			public int CharExFlag;				// シングルバイト文字拡張 RQR_CHAR_EX_OFF , RQR_CHAR_EX_ON
			public int EncryptionFlag;			// 暗号化フラグ RQR_ENCRYPTION_OFF , RQR_ENCRYPTION_ON
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string Password;				// 暗号化パスワード文字列（NULL終端）
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StartMarker;			// スタートマーカー
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string StopMarker;			// ストップマーカー
		}

		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
		public struct DrawSize
		{
			public int Version;					// バージョン
			public double MMX;					// mm描画開始点Ｘ座標
			public double MMY;					// mm描画開始点Ｙ座標
			public double MMQRX;				// mmコードのみのＸ座標（余白がないとMMX＋QuietZoneと値が等しい)
			public double MMQRY;				// mmコードのみのＹ座標（余白がないとMMY＋QuietZoneと値が等しい)
			public double MMCellWidth;			// mmCellの幅
			public double MMCellHeight;			// mmCellの高さ
			public double MMQuietZoneWidth;		// mm余白ゾーンの幅
			public double MMQuietZoneHeight;	// mm余白ゾーンの高さ
			public double MMQRWidth;			// mmコードのみの幅
			public double MMQRHeight;			// mmコードのみの高さ
			public double MMWidth;				// mm描画の幅
			public double MMHeight;				// mm描画の高さ
			public int X;						// ピクセル描画開始点Ｘ座標
			public int Y;						// ピクセル描画開始点Ｙ座標
			public int QRX;						// ピクセルコードのみのＸ座標（余白がないとX＋QuietZoneと値が等しい)
			public int QRY;						// ピクセルコードのみのＹ座標（余白がないとY＋QuietZoneと値が等しい)
			public int CellWidth;				// ピクセルCellの幅
			public int CellHeight;				// ピクセルCellの高さ
			public int QuietZoneWidth;			// ピクセル余白ゾーンの幅
			public int QuietZoneHeight;			// ピクセル余白ゾーンの高さ
			public int QRWidth;					// ピクセルコードのみの幅
			public int QRHeight;				// ピクセルコードのみの高さ
			public int Width;					// ピクセル描画の幅
			public int Height;					// ピクセル描画の高さ
		}

		/// <summary>
		/// QRコード検証
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="mode"></param>
		/// <param name="level"></param>
		/// <param name="version"></param>
		/// <param name="linkCount"></param>
		/// <param name="linkId"></param>
		/// <param name="charExFlag"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRVerify(
			string inCode, int mode, int level, int version, int linkCount, int linkId, int charExFlag);

		/// <summary>
		/// QRコードの描画
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRDraw(
			string inCode, ref DrawQRInfo info, IntPtr hDC, double x, double y, ref int width, ref int height);

		/// <summary>
		/// QRコードの描画
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="wholeWidth"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRDrawWhole(
			string inCode, double wholeWidth, ref DrawQRInfo info, IntPtr hDC, double x, double y, ref int width, ref int height);

		/// <summary>
		/// QRコードの描画(ピクセル)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRDrawPixcel(
			string inCode, ref DrawQRPixcelInfo pixInfo, IntPtr hDC, int x, int y, ref int width, ref int height);

		/// <summary>
		/// BMP出力
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="filePath"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRExportBMP(
			string inCode, ref DrawQRPixcelInfo pixInfo, string filePath);

		/// <summary>
		/// BMP出力(Dpi有り)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="filePath"></param>
		/// <param name="dpix"></param>
		/// <param name="dpiy"></param>
		/// <param name="colorbit"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRExportBMPAtDpi(
			string inCode, ref DrawQRPixcelInfo pixInfo, string filePath,
			float dpix, float dpiy, int colorbit);

		/// <summary>
		/// EPS出力
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="filePath"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRExportEPS(
			string inCode, ref DrawQREPSInfo pixInfo, string filePath);

		/// <summary>
		/// クリップボードにコピー
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRSetClipBoard(
			string inCode, ref DrawQRPixcelInfo pixInfo);

		/// <summary>
		/// 描画サイズ取得
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRGetDrawSize(
			string inCode, ref DrawQRInfo info, IntPtr hDC, double x, double y, int width, int height, ref DrawSize size);

		/// <summary>
		/// 描画サイズ取得(ピクセル)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int QRGetDrawSizePixcel(
			string inCode, ref DrawQRPixcelInfo pixInfo, IntPtr hDC, int x, int y, int width, int height, ref DrawSize size);

		/// <summary>
		/// GS1_QRコード検証
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="mode"></param>
		/// <param name="level"></param>
		/// <param name="version"></param>
		/// <param name="linkCount"></param>
		/// <param name="linkId"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRVerify(
			string inCode, int mode, int level, int version, int linkCount, int linkId);

		/// <summary>
		/// GS1_QRコードの描画(ミリ)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRDraw(
			string inCode, ref DrawQRInfo info, IntPtr hDC, double x, double y, ref int width, ref int height);

		/// <summary>
		/// GS1_QRコードの描画(ミリ)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="wholeWidth"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRDrawWhole(
			string inCode, double wholeWidth, ref DrawQRInfo info, IntPtr hDC, double x, double y, ref int width, ref int height);

		/// <summary>
		/// GS1_QRコードの描画(ピクセル)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRDrawPixcel(
			string inCode, ref DrawQRPixcelInfo pixInfo, IntPtr hDC, int x, int y, ref int width, ref int height);

		/// <summary>
		/// GS1_BMP出力
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="filePath"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRExportBMP(
			string inCode, ref DrawQRPixcelInfo pixInfo, string filePath);

		/// <summary>
		/// GS1_BMP出力(色ビット数有り)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="filePath"></param>
		/// <param name="colorbit"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRExportBMPAtColorBit(
			string inCode, ref DrawQRPixcelInfo pixInfo, string filePath, int colorbit);

		/// <summary>
		/// GS1_クリップボードにコピー
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRSetClipBoard(
			string inCode, ref DrawQRPixcelInfo pixInfo);

		/// <summary>
		/// 描画サイズ取得(ミリ)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="info"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRGetDrawSize(
			string inCode, ref DrawQRInfo info, IntPtr hDC, double x, double y, int width, int height, ref DrawSize size);

		/// <summary>
		/// 描画サイズ取得(ピクセル)
		/// </summary>
		/// <param name="inCode"></param>
		/// <param name="pixInfo"></param>
		/// <param name="hDC"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport(RQRDllName)]
		public static extern int GS1QRGetDrawSizePixcel(
			string inCode, ref DrawQRPixcelInfo pixInfo, IntPtr hDC, int x, int y, int width, int height, ref DrawSize size);

		/// <summary>
		/// QR印字位置に変換する
		/// </summary>
		/// <param name="al"></param>
		/// <returns></returns>
		private static int GetQRAlign(ContentAlignment al)
		{
			// A ContentAlignment value not listed below falls back to top-left.
			Int32 align = RQR_TOP_LEFT;
			switch (al)
			{
				case ContentAlignment.TopLeft:
					align = RQR_TOP_LEFT;
					break;
				case ContentAlignment.TopCenter:
					align = RQR_TOP_CENTER;
					break;
				case ContentAlignment.TopRight:
					align = RQR_TOP_RIGHT;
					break;

				case ContentAlignment.MiddleLeft:
					align = RQR_MIDDLE_LEFT;
					break;
				case ContentAlignment.MiddleCenter:
					align = RQR_MIDDLE_CENTER;
					break;
				case ContentAlignment.MiddleRight:
					align = RQR_MIDDLE_RIGHT;
					break;

				case ContentAlignment.BottomLeft:
					align = RQR_BOTTOM_LEFT;
					break;
				case ContentAlignment.BottomCenter:
					align = RQR_BOTTOM_CENTER;
					break;
				case ContentAlignment.BottomRight:
					align = RQR_BOTTOM_RIGHT;
					break;
			}
			return align;
		}

		/// <summary>
		/// Builds pixel-unit settings for a device at the given DPI. For 90° and 270° rotation the
		/// X and Y DPI are swapped so that cell sizes follow the axes of the rotated code. For
		/// example, 300×600 DPI rotated 90° gives a cell width computed at 600.
		/// </summary>
		public static DrawQRPixcelInfo SetPixcelInfoPrint(SizeF dpi, RObjQR qr)
		{
			SizeF rdpi;
			if (qr.Rotate == RObjQR.EnumRotation.R90 || qr.Rotate == RObjQR.EnumRotation.R270)
			{
				rdpi = new SizeF(dpi.Height, dpi.Width);
			}
			else
			{
				rdpi = new SizeF(dpi.Width, dpi.Height);
			}
			DrawQRPixcelInfo pixInfo = new DrawQRPixcelInfo();
			pixInfo.Model = RQR_MODEL_2;
			pixInfo.Mode = (int)qr.Mode;
			pixInfo.Level = (int)qr.Level;
			// VersionLock is passed as the fixed version the library should use.
			pixInfo.Version = qr.VersionLock;
			pixInfo.X = 0;
			pixInfo.Y = 0;
			// デフォルト描画ドットサイズより取得した描画サイズを適用
			pixInfo.CellWidth = RResolution.Mm2PixAtDpi(qr.CellSize, rdpi.Width);
			pixInfo.CellHeight = RResolution.Mm2PixAtDpi(qr.CellSize, rdpi.Height);
			// 補正幅はコード自体はドットサイズ倍に関係なく現在と同じになる
			pixInfo.AddCellWidthBlack = qr.CorrectWidth;
			pixInfo.AddCellHeightBlack = qr.CorrectHeight;
			// デフォルト描画ドットサイズより取得した描画サイズを適用
			pixInfo.QuietZoneWidth = RResolution.Mm2PixAtDpi(qr.QuietZone, rdpi.Width);
			pixInfo.QuietZoneHeight = RResolution.Mm2PixAtDpi(qr.QuietZone, rdpi.Height);
			pixInfo.ForeColor = System.Drawing.ColorTranslator.ToWin32(qr.ForeColor);
			pixInfo.BackColor = System.Drawing.ColorTranslator.ToWin32(qr.BackColor);
			// The background is never filled; only the code cells are drawn.
			pixInfo.BackColorFlag = RQR_BGDRAW_OFF;
			pixInfo.Align = GetQRAlign(qr.QRAlign);
			pixInfo.Rotate = (int)qr.Rotate;
			// Link, encryption and marker settings are set only for plain QR. For GS1 QR they are
			// left at the struct defaults, so LinkCount, LinkId and the flags stay 0 and the
			// strings stay null.
			if (qr.QRType == REnum.EnumQROption.QR)
			{
				pixInfo.LinkCount = qr.LinkCount;
				pixInfo.LinkId = qr.LinkId;
				pixInfo.CharExFlag = (int)qr.CharEx;
				pixInfo.EncryptionFlag = (int)qr.Encryption;
				pixInfo.Password = qr.Password;
				// Start and stop markers are the single control characters 0x0E and 0x0F.
				pixInfo.StartMarker = System.Text.Encoding.ASCII.GetString(new byte[] { 0x0E });	// DC5
				pixInfo.StopMarker = System.Text.Encoding.ASCII.GetString(new byte[] { 0x0F });		// DC6
			}

			return pixInfo;
		}

		/// <summary>
		/// Builds mm-unit settings for the whole-size draw. When screen and printer DPI differ, the
		/// quiet zone is rounded through printer pixels and converted back to mm at screen DPI.
		/// This makes the preview margin snap to what the printer will actually produce.
		/// </summary>
		public static DrawQRInfo SetInfoPrint(SizeF dpi, SizeF printerDpi, RObjQR qr)
		{
			SizeF rdpi = new SizeF(0, 0);
			// rdpi is used only inside this same condition. When the two DPIs are equal it stays
			// (0,0) and is never read.
			if (!dpi.Equals(printerDpi))
			{
				if (qr.Rotate == RObjQR.EnumRotation.R90 || qr.Rotate == RObjQR.EnumRotation.R270)
				{
					rdpi = new SizeF(printerDpi.Height, printerDpi.Width);
				}
				else
				{
					rdpi = new SizeF(printerDpi.Width, printerDpi.Height);
				}
			}
			DrawQRInfo info = new DrawQRInfo();
			info.Model = RQR_MODEL_2;
			info.Mode = (int)qr.Mode;
			info.Level = (int)qr.Level;
			info.Version = qr.VersionLock;
			info.X = 0;
			info.Y = 0;
			// サイズは画像はスキャン時に倍率が既に適用されているため
			// そのmm表示は現在と同じになる（QuietZoneも同じになる）
			info.CellSize = 0;
			info.AddCellWidthBlack = 0;
			info.AddCellHeightBlack = 0;
			if (!dpi.Equals(printerDpi))
			{
				info.QuietZone = RResolution.Pix2MmAtDpi(RResolution.Mm2PixAtDpi(qr.QuietZone, rdpi.Width),dpi.Width);
			}
			else
			{
				info.QuietZone = qr.QuietZone;
			}


			info.ForeColor = System.Drawing.ColorTranslator.ToWin32(qr.ForeColor);
			info.BackColor = System.Drawing.ColorTranslator.ToWin32(qr.BackColor);
			info.BackColorFlag = RQR_BGDRAW_OFF;
			info.Align = GetQRAlign(qr.QRAlign);
			info.Rotate = (int)qr.Rotate;
			if (qr.QRType == REnum.EnumQROption.QR)
			{
				info.LinkCount = qr.LinkCount;
				info.LinkId = qr.LinkId;
				info.CharExFlag = (int)qr.CharEx;
				info.EncryptionFlag = (int)qr.Encryption;
				info.Password = qr.Password;
				info.StartMarker = System.Text.Encoding.ASCII.GetString(new byte[] { 0x0E });	// DC5
				info.StopMarker = System.Text.Encoding.ASCII.GetString(new byte[] { 0x0F });	// DC6
			}
			return info;
		}

		/// <summary>
		/// QRを描画（ピクセル）
		/// </summary>
		/// <param name="qr"></param>
		/// <param name="g"></param>
		/// <param name="info"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="w"></param>
		/// <param name="h"></param>
		/// <returns></returns>
		public static int DrawQR(RObjQR qr, Graphics g,
			DrawQRPixcelInfo info, int x, int y, ref int w, ref int h)
		{
			// -1 equals RQR_ERR_OTHER, so a failure before the native call still maps to the
			// generic error message.
			Int32 rslt = RQR_ERR_OTHER;
			try
			{
				if (qr.QRType == REnum.EnumQROption.QR)
				{
					// GetHdc locks the Graphics until ReleaseHdc runs, so no GDI+ drawing may
					// happen on g inside this block. The finally clause guarantees the release
					// even when the native call throws.
					rslt = RQRCode.QRDrawPixcel(qr.DrawData,
						ref info, g.GetHdc(), x, y, ref w, ref h);
				}
				else
				{
					rslt = GS1QRDrawPixcel(qr.DrawData,
						ref info, g.GetHdc(), x, y, ref w, ref h);
				}
			}
			finally
			{
				g.ReleaseHdc();
			}
			return rslt;
		}

		/// <summary>
		/// QRを描画（mm）
		/// </summary>
		/// <param name="qr"></param>
		/// <param name="g"></param>
		/// <param name="info"></param>
		/// <param name="wholew"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="w"></param>
		/// <param name="h"></param>
		/// <returns></returns>
		public static int DrawQRWhole(RObjQR qr, Graphics g,
			DrawQRInfo info, double wholew, double x, double y, ref int w, ref int h)
		{
			Int32 rslt = RQR_ERR_OTHER;
			try
			{
				if (qr.QRType == REnum.EnumQROption.QR)
				{
					rslt = RQRCode.QRDrawWhole(qr.DrawData, wholew,
						ref info, g.GetHdc(), x, y, ref w, ref h);
				}
				else
				{
					rslt = GS1QRDrawWhole(qr.DrawData, wholew,
						ref info, g.GetHdc(), x, y, ref w, ref h);
				}
			}
			finally
			{
				g.ReleaseHdc();
			}
			return rslt;
		}

		/// <summary>
		/// Renders at printer resolution into an offscreen bitmap, then scales it into r on screen.
		/// This lets the preview show the printer's pixel rounding. For example, NonRateWidth 100
		/// at 96 DPI with a 600 DPI printer gives w = floor(625 + 0.5) = 625.
		/// </summary>
		public static bool DrawPreview(Graphics g, Rectangle r, SizeF dpi, SizeF printerDpi, RObjQR qr)
		{
			// プリンタPixelに変換
			Int32 rslt;
			Int32 w = (int)Math.Floor(qr.NonRateWidth * printerDpi.Width / dpi.Width + 0.5f);
			Int32 h = (int)Math.Floor(qr.NonRateHeight * printerDpi.Height / dpi.Height + 0.5f);

			using (Bitmap bmp = new Bitmap(w, h))
			{
				using (Graphics gFrom = Graphics.FromImage(bmp))
				{
					if (qr.SettingKind == RObjQR.EnumSettingKind.WholeSize)
					{
						RQRCode.DrawQRInfo info = SetInfoPrint(dpi, printerDpi, qr);
						// wholeWidth is scaled by the same DPI ratio as the bitmap.
						Double pw = qr.WholeSize * printerDpi.Width / dpi.Width;
						// w and h are passed by ref and may be overwritten by the native call. The
						// DrawImage source rectangle below uses the updated values.
						rslt = DrawQRWhole(qr, gFrom, info, pw, 0, 0, ref w, ref h);
					}
					else
					{
						RQRCode.DrawQRPixcelInfo pixInfo = SetPixcelInfoPrint(printerDpi, qr);
						rslt = DrawQR(qr, gFrom, pixInfo, 0, 0, ref w, ref h);
					}
					// On failure nothing is drawn to g and the bitmap is discarded.
					if (rslt != RQR_SUCCESS)
					{
						return false;
					}
					g.DrawImage(bmp, r,
						0,0,w,h,
						GraphicsUnit.Pixel);
				}
			}
			return true;
		}

		/// <summary>
		/// Draws directly onto the printer Graphics. The whole-size path positions the code with
		/// the mm rectangle rmm, while the cell-size path uses the pixel rectangle r.
		/// </summary>
		public static bool DrawPrinter(Graphics g, Rectangle r, RectangleF rmm, SizeF dpi, RObjQR qr)
		{
			// プリンタPixelに変換
			Int32 rslt;
			// The clip bounds are passed as the available drawing area for the native call.
			Int32 w = (int)g.ClipBounds.Width;
			Int32 h = (int)g.ClipBounds.Height;

			if (qr.SettingKind == RObjQR.EnumSettingKind.WholeSize)
			{
				// The same DPI is passed twice, so the quiet zone is used unconverted.
				RQRCode.DrawQRInfo info = SetInfoPrint(dpi, dpi, qr);
				rslt = DrawQRWhole(qr, g, info,
					qr.WholeSize, rmm.Left, rmm.Top, ref w, ref h);
			}
			else
			{
				RQRCode.DrawQRPixcelInfo pixInfo = SetPixcelInfoPrint(dpi, qr);
				rslt = DrawQR(qr, g, pixInfo, r.Left, r.Top, ref w, ref h);
			}

			if (rslt != RQR_SUCCESS)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// For GS1 QR, linking is fixed to a count of 1 and an id of 0, and the CharEx flag is
		/// ignored, matching the settings the GS1 draw path sends.
		/// </summary>
		public static Int32 QRVerifyData(REnum.EnumQROption qrType, string data, int mode, int level, int version, int linkCount, int linkId, int charExFlag)
		{
			if (qrType == REnum.EnumQROption.QR)
			{
				return QRVerify(data, mode, level, version, linkCount, linkId, charExFlag);
			}
			else
			{
				return GS1QRVerify(data, mode, level, version, 1, 0);
			}
		}

		/// <summary>
		/// Returns a Japanese message followed by the code, for example "データが長すぎます。(-9000)". An
		/// unknown code, including RQR_SUCCESS, returns an empty string without a code suffix.
		/// </summary>
		public static String GetErrorMessge(Int32 code)
		{
			String msg = "";
			switch (code)
			{
				case RQR_ERR_QUALITY:
					msg = "誤り訂正レベルの指定が不正です。";
					break;
				case RQR_ERR_NODATA:
					msg = "データがありません。";
					break;
				case RQR_ERR_MEMORY:
					msg = "システムエラー：メモリの確保に失敗しました。";
					break;
				case RQR_ERR_OVERFLLOW:
					msg = "指定バージョンに入りきらないデータです。";
					break;
				case RQR_ERR_OUTDATA:
					msg = "モード対象外のデータが含まれています。";
					break;
				case RQR_ERR_LENGTH:
					msg = "データが長すぎます。";
					break;
				case RQR_ERR_BITMAP:
					msg = "システムエラー：ビットマップの生成に失敗しました。";
					break;
				case RQR_ERR_VERSION:
					msg = "バージョンの指定が不正です。";
					break;
				case RQR_ERR_PASSWORD:
					msg = "暗号化パスワードが不正です。";
					break;
				case RQR_ERR_FILE:
					msg = "ファイルの出力に失敗しました。";
					break;
				case RQR_ERR_CHAIN:
					msg = "データが少なすぎるため指定された分割ができせん。";
					break;
				case RQR_ERR_CLIPBORD:
					msg = "クリップボードへの設定に失敗しました。";
					break;
				case RQR_ERR_ENCRYPTION:
					msg = "暗号化に失敗しました。";
					break;
				case RQR_ERR_EPS:
					msg = "EPSの出力に失敗しました。";
					break;
				case RQR_ERR_OTHER:
					msg = "エラーが発生しました。";
					break;
			}
			if(msg.Length > 0)
			{
				msg = msg + "(" + code.ToString() + ")";
			}

			return msg;
		}

	}
}
