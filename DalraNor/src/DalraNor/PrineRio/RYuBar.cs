/*
 * Wraps a native barcode library, called through P/Invoke, that draws a barcode from a postal code
 * and an optional second address string, and turns its integer status codes into Japanese
 * messages. DrawPreview and DrawPrinter each choose one of two paths from the barcode's size
 * setting kind: a millimetre-based whole-width path (SetInfoPrint, then DrawYuBarWhole, then
 * YubarDrawWhole) or a pixel-based path (SetPixcelInfoPrint, then DrawYuBar, then
 * YubarDrawPixcel). Both settings builders read bar.GetBarcodeSize(), swap the DPI axes for 90 and
 * 270 degree rotation, and convert colours and alignment into the native integer codes. The draw
 * wrappers borrow an HDC from the Graphics only for the native call and release it in a finally
 * block. A preview is rendered into an offscreen bitmap at printer resolution and then stretched
 * into the target rectangle, while printing draws directly onto the printer Graphics.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using DalraNor.PrineRio.GraphPaper;

namespace DalraNor.PrineRio
{
    /// <summary>
    /// Holds the native entry points, the interop structs whose layout must match the native side,
    /// and static helpers; it has no instance state, so every member is called without creating an
    /// object.
    /// </summary>
    public class RYuBar
    {
        /// <summary>
        /// Every DllImport below resolves against this one library name on first call, and each
        /// extern binds to the entry point with the same name as its C# method, so renaming a
        /// method breaks the binding; strings use the default ANSI marshaling.
        /// </summary>
        const string YuBarDllName = "YuBar.dll";

        //メモリサイズ(CBARCODEINFOのメモリ確保に使用)
        public const int YUBAR_MEMORY_SIZE = 30;

        //正常終了
        public const int YUBAR_SUCCESS = 0;
        //エラー処理（郵便番号：桁オーバー、”-”以外の記号は使用出来ません。）
        public const int YUBAR_ERR_POST_NO = -10;
        //エラー処理（郵便番号：[0-9]以外のキャラクタが使用されています。）
        public const int YUBAR_ERR_POST_NO_LENGTH = -20;
        //エラー処理（住所２が不正です。）
        public const int YUBAR_ERR_ADR2 = -30;
        //エラー処理（ビットマップオブジェクト生成に失敗しました）
        public const int YUBAR_ERR_BITMAP = -100;
        //エラー処理（ファイル出力に失敗しました）
        public const int YUBAR_ERR_FILE = -110;
        //エラー処理（クリップボード出力に失敗しました。）
        public const int YUBAR_ERR_CLIPBORD = -120;

        //XY座標での描画
        public const int YUBAR_XY = 1;
        //TopLeft
        public const int YUBAR_TOP_LEFT = 2;
        //TopCenter
        public const int YUBAR_TOP_CENTER = 3;
        //TopRight
        public const int YUBAR_TOP_RIGHT = 4;
        //MiddleLeft
        public const int YUBAR_MIDDLE_LEFT = 5;
        //MiddleCenter
        public const int YUBAR_MIDDLE_CENTER = 6;
        //MiddleRight
        public const int YUBAR_MIDDLE_RIGHT = 7;
        //BottomLeft
        public const int YUBAR_BOTTOM_LEFT = 8;
        //BottomCenter
        public const int YUBAR_BOTTOM_CENTER = 9;
        //BottomRight
        public const int YUBAR_BOTTOM_RIGHT = 10;

        //0度回転
        public const int YUBAR_ROTATE_0 = 1;
        //90度回転
        public const int YUBAR_ROTATE_90 = 2;
        //180度回転
        public const int YUBAR_ROTATE_180 = 3;
        //270度回転
        public const int YUBAR_ROTATE_270 = 4;

        //背景色を描画する
        public const int YUBAR_BGDRAW_ON = 1;
        //背景色を描画しない
        public const int YUBAR_BGDRAW_OFF = 2;


        /// <summary>
        /// 郵便番号チェック
        /// </summary>
        /// <param name="inCode">郵便番号（e.g. 1234567）</param>
        /// <returns>正常：YUBAR_SUCCESS、異常：YUBAR_ERR_POST_NO_LENGTH</returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarVerify(string inCode);

        /// <summary>
        /// 描画情報を使いビットマップを描画する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="info">描画情報</param>
        /// <param name="hDC">CGraphicsのDC</param>
        /// <param name="x">描画開始位置X mm</param>
        /// <param name="y">描画開始位置Y mm</param>
        /// <param name="width">バーコードの描画横幅</param>
        /// <param name="height">バーコードの描画縦幅</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarDraw(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarInfo info,
                      //描画先のDC
                      IntPtr hDC,
                      //バーコードの描画左上位置X単位mm
                      double x,
                      //バーコードの描画左上位置Y単位mm
                      double y,
                      //バーコードの描画横幅
                      ref int width,
                      //バーコードの描画縦幅
                      ref int height
                    );

        /// <summary>
        /// 描画データを使いビットマップを描画する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="wholeWidth">モジュール横幅＆背景白の全体描画幅</param>
        /// <param name="info">描画情報</param>
        /// <param name="hDC">CGraphicsのDC</param>
        /// <param name="x">描画開始位置X mm</param>
        /// <param name="y">描画開始位置Y mm</param>
        /// <param name="width">バーコードの描画横幅</param>
        /// <param name="height">バーコードの描画縦幅</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarDrawWhole(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //モジュール横幅＆背景白の全体描画幅
                      double wholeWidth,
                      //バーコードの描画情報
                      ref DrawYuBarInfo info,
                      //描画先のDC
                      IntPtr hDC,
                      //バーコードの描画左上位置X単位mm
                      double x,
                      //バーコードの描画左上位置Y単位mm
                      double y,
                      //バーコードの描画横幅
                      ref int width,
                      //バーコードの描画縦幅
                      ref int height
                    );

        /// <summary>
        /// 描画データを使いビットマップを描画する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="pixInfo">描画ピクセル情報</param>
        /// <param name="hDC">CGraphicsのDC</param>
        /// <param name="x">描画開始位置X pix</param>
        /// <param name="y">描画開始位置Y pix</param>
        /// <param name="width">バーコードの描画横幅pix</param>
        /// <param name="height">バーコードの描画縦幅pix</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarDrawPixcel(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarPixcelInfo pixInfo,
                      //描画先のDC
                      IntPtr hDC,
                      //バーコードの描画左上位置X単位pix
                      int x,
                      //バーコードの描画左上位置Y単位pix
                      int y,
                      //バーコードの描画横幅pix
                      ref int width,
                      //バーコードの描画縦幅pix
                      ref int height
                    );

        /// <summary>
        /// 描画データを使いビットマップを描画する
        /// ファイル出力で使用して下さい。
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="pixInfo">描画ピクセル情報</param>
        /// <param name="filePath">BMPファイル名</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YuBarExportBMP(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarPixcelInfo pixInfo,
                      //BMPファイル名
                      string filePath
                    );

        /// <summary>
        /// 描画データを使いビットマップをクリップボードへ出力する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="pixInfo">描画ピクセル情報</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YuBarSetClipBoard(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarPixcelInfo pixInfo
                    );

        /// <summary>
        /// 描画情報を使いバーコードの描画サイズを計算する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="info">描画mm情報</param>
        /// <param name="hDC">CGraphicsのDC</param>
        /// <param name="x">描画開始位置X mm</param>
        /// <param name="y">描画開始位置Y mm</param>
        /// <param name="width">バーコードの最大横幅</param>
        /// <param name="height">バーコードの最大縦幅</param>
        /// <param name="size">バーコードの計算サイズ</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarGetDrawSize(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarInfo info,
                      //描画先のDC
                      IntPtr hDC,
                      //バーコードの描画左上位置X mm
                      double x,
                      //バーコードの描画左上位置Y mm
                      double y,
                      //バーコードの最大横幅
                      int width,
                      //バーコードの最大縦幅
                      int height,
                      //バーコードの計算サイズ
                      ref DrawSize size
                    );

        /// <summary>
        /// 描画ピクセル情報を使いバーコードの描画サイズを計算する
        /// </summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address2">住所２</param>
        /// <param name="pixInfo">描画ピクセル情報</param>
        /// <param name="hDC">CGraphicsのDC</param>
        /// <param name="x">描画開始位置X pix</param>
        /// <param name="y">描画開始位置Y pix</param>
        /// <param name="width">バーコードの最大横幅pix</param>
        /// <param name="height">バーコードの最大縦幅pix</param>
        /// <param name="size">バーコードの計算サイズ</param>
        /// <returns></returns>
        [DllImport(YuBarDllName)]
        public static extern int YubarGetDrawSizePixcel(
                      //郵便番号（e.g. 1234567）
                      string postCode,
                      //住所２（省略可能、必要な場合のみ入力）
                      string address2,
                      //バーコードの描画情報
                      ref DrawYuBarPixcelInfo pixInfo,
                      //描画先のDC
                      IntPtr hDC,
                      //バーコードの左上位置X pix
                      int x,
                      //バーコードの左上位置Y pix
                      int y,
                      //バーコードの最大横幅pix
                      int width,
                      //バーコードの最大縦幅pix
                      int height,
                      //バーコードの計算サイズ
                      ref DrawSize size
                    );

        /// <summary>
        /// Sequential layout with Pack = 8 must mirror the native structure field for field, since
        /// reordering a field or changing its type shifts every later offset; the int
        /// AddModuleWidthBlack is followed by 4 padding bytes so that the double QuietZone stays
        /// 8-byte aligned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct DrawYuBarInfo
        {
            //モジュール横幅＆背景白の全体描画情報がnullの場合に有効になり
            //描画開始位置を設定します。e.g. ymmの位置から...
            public double X;
            public double Y;
            public double ModuleWidth;
            public int AddModuleWidthBlack;
            public double QuietZone;
            //Color.ToWin32()
            public int ForeColor;
            //Color.ToWin32()
            public int BackColor;
            //YUBAR_BGDRAW_ON or YUBAR_BGDRAW_OFF
            public int BackColorFlag;
            /// <summary>
            /// Align takes one of the YUBAR_ position codes from GetBarcodeAlign, and Rotate takes
            /// one of the YUBAR_ROTATE_ codes.
            /// </summary>
            public int Align;
            public int Rotate;
        }

        /// <summary>
        /// Pixel counterpart of DrawYuBarInfo, passed by ref to the pixel draw, BMP export,
        /// clipboard and pixel size calls; all fields are int, so no padding arises, but the field
        /// order must still match the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct DrawYuBarPixcelInfo
        {
            public int X;
            public int Y;
            public int ModuleWidth;
            public int AddModuleWidthBlack;
            public int QuietZoneWidth;
            public int QuietZoneHeight;
            //Color.ToWin32()
            public int ForeColor;
            //Color.ToWin32()
            public int BackColor;
            //YUBAR_BGDRAW_ON or YUBAR_BGDRAW_OFF
            public int BackColorFlag;
            public int Align;
            public int Rotate;
        }

        /// <summary>
        /// Result buffer filled through the ref size parameter of YubarGetDrawSize and
        /// YubarGetDrawSizePixcel; the doubles must stay ahead of the ints in the order declared,
        /// or the native writes land in the wrong fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct DrawSize
        {
            public double MMX;
            public double MMY;
            public double MMBarX;
            public double MMBarY;
            public double MMModuleWidth;
            public double BarMMWidth;
            public double BarMMHeight;
            public double MMWidth;
            public double MMHeight;
            public int X;
            public int Y;
            public int BarX;
            public int BarY;
            public int ModuleWidth;
            public int BarWidth;
            public int BarHeight;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Maps a System.Drawing ContentAlignment to the native position code; any value outside
        /// the nine named members matches no case and keeps the TopLeft code (2), and YUBAR_XY (1)
        /// is never produced here.
        /// </summary>
        private static int GetBarcodeAlign(ContentAlignment al)
        {
            int ret = YUBAR_TOP_LEFT;

            switch (al)
            {
                case ContentAlignment.TopLeft:
                    ret = YUBAR_TOP_LEFT;
                    break;
                case ContentAlignment.TopCenter:
                    ret = YUBAR_TOP_CENTER;
                    break;
                case ContentAlignment.TopRight:
                    ret = YUBAR_TOP_RIGHT;
                    break;
                case ContentAlignment.MiddleLeft:
                    ret = YUBAR_MIDDLE_LEFT;
                    break;
                case ContentAlignment.MiddleCenter:
                    ret = YUBAR_MIDDLE_CENTER;
                    break;
                case ContentAlignment.MiddleRight:
                    ret = YUBAR_MIDDLE_RIGHT;
                    break;
                case ContentAlignment.BottomLeft:
                    ret = YUBAR_BOTTOM_LEFT;
                    break;
                case ContentAlignment.BottomCenter:
                    ret = YUBAR_BOTTOM_CENTER;
                    break;
                case ContentAlignment.BottomRight:
                    ret = YUBAR_BOTTOM_RIGHT;
                    break;
                default:
                    break;
            }

            return ret;

        }

        /// <summary>
        /// Builds the pixel-path settings at one DPI; for R90 or R270 the axes are swapped, so
        /// horizontal measures along the rotated bar use the vertical resolution, e.g. dpi (600,
        /// 1200) with R90 gives RotDpi.Width 1200.
        /// </summary>
        public static DrawYuBarPixcelInfo SetPixcelInfoPrint(SizeF dpi, RObjBarcode bar)
        {
            SizeF RotDpi;
            if(bar.Rotate == RObjBarcode.EnumRotation.R90 ||
               bar.Rotate == RObjBarcode.EnumRotation.R270)
            {
                RotDpi = new SizeF(dpi.Height, dpi.Width);
            }
            else
            {
                RotDpi = new SizeF(dpi.Width, dpi.Height);
            }
            DrawYuBarPixcelInfo info = new DrawYuBarPixcelInfo();
            RObjBarcodeSize size = bar.GetBarcodeSize();
            // Position stays 0,0 because DrawYuBar passes x and y to YubarDrawPixcel as separate
            // arguments.
            info.X = 0;
            info.Y = 0;
            // Module width and quiet zone are given in millimetres by the size settings and
            // converted with Mm2PixAtDpi at the rotated horizontal DPI.
            info.ModuleWidth = CustomClass.RResolution.Mm2PixAtDpi(size.ModuleWidth, RotDpi.Width);
            // The size's Correct value is passed as-is as the extra black module width.
            info.AddModuleWidthBlack = size.Correct;
            info.QuietZoneWidth = CustomClass.RResolution.Mm2PixAtDpi(size.QuietZone, RotDpi.Width);
            info.QuietZoneHeight = CustomClass.RResolution.Mm2PixAtDpi(size.QuietZone, RotDpi.Width);
            info.ForeColor = ColorTranslator.ToWin32(bar.ForeColor);
            info.BackColor = ColorTranslator.ToWin32(bar.BackColor);
            // Background drawing is disabled (YUBAR_BGDRAW_OFF), so BackColor is filled in but the
            // surface beneath the bars stays as it is.
            info.BackColorFlag = YUBAR_BGDRAW_OFF;
            info.Align = GetBarcodeAlign(bar.BarcodeAlign);
            // The cast assumes EnumRotation's numeric values equal the YUBAR_ROTATE_ codes 1 to 4;
            // renumbering that enum changes what the native side receives.
            info.Rotate = (int)bar.Rotate;

            return info;
        }

        /// <summary>
        /// Builds the millimetre-path settings for YubarDrawWhole: position, ModuleWidth and
        /// AddModuleWidthBlack stay zero because the whole width and the position are separate
        /// arguments there. dpi is the target resolution and printerDpi the printer's; when they
        /// are equal, as DrawPrinter passes them, the quiet zone is used unconverted.
        /// </summary>
        public static DrawYuBarInfo SetInfoPrint(SizeF dpi, SizeF printerDpi, RObjBarcode bar)
        {
            // Only the printer DPI is rotated, since only its width feeds the quiet-zone
            // conversion; for R90 or R270 that width is printerDpi.Height.
            SizeF RotPrinterDpi = new SizeF(0, 0);
            if (bar.Rotate == RObjBarcode.EnumRotation.R90 ||
               bar.Rotate == RObjBarcode.EnumRotation.R270)
            {
                RotPrinterDpi = new SizeF(printerDpi.Height, printerDpi.Width);
            }
            else
            {
                RotPrinterDpi = new SizeF(printerDpi.Width, printerDpi.Height);
            }

            DrawYuBarInfo info = new DrawYuBarInfo();
            RObjBarcodeSize size = bar.GetBarcodeSize();
            info.X = 0;
            info.Y = 0;
            info.ModuleWidth = 0;
            info.AddModuleWidthBlack = 0;
            info.ForeColor = ColorTranslator.ToWin32(bar.ForeColor);
            info.BackColor = ColorTranslator.ToWin32(bar.BackColor);
            info.BackColorFlag = YUBAR_BGDRAW_OFF;
            info.Align = GetBarcodeAlign(bar.BarcodeAlign);
            info.Rotate = (int)bar.Rotate;

            //プリンタとプレビューのdpiが異なる場合、
            //dpiに変換した幅がピクセルに変換される
            if (dpi.Equals(printerDpi) == false)
            {
                // Round-trips the quiet zone through Mm2PixAtDpi at the rotated printer DPI and
                // Pix2MmAtDpi at the preview horizontal DPI, matching the printerDpi/dpi factor
                // that DrawPreview applies to the bitmap size and to wholew.
                info.QuietZone = CustomClass.RResolution.Pix2MmAtDpi(
                        CustomClass.RResolution.Mm2PixAtDpi(size.QuietZone, RotPrinterDpi.Width),
                        dpi.Width);
            }
            else
            {
                info.QuietZone = size.QuietZone;
            }

            return info;
        }

        /// <summary>
        /// Draws through the pixel entry point onto g and returns the native status, YUBAR_SUCCESS
        /// (0) on success; info is a by-value copy, so nothing the DLL does to it reaches the
        /// caller, while w and h carry back whatever the DLL writes.
        /// </summary>
        public static int DrawYuBar(
                      RObjBarcode bar,
                      Graphics g,
                      DrawYuBarPixcelInfo info,
                      //バーコードの描画左上位置
                      int x,
                      int y,
                      //バーコードの描画横幅pix
                      ref int w,
                      //バーコードの描画縦幅pix
                      ref int h
                    )
        {
            int ret = 0;
            try
            {
                // DrawData goes to the postCode parameter and DrawData2 to address2; while the HDC
                // is held, g must not be used for GDI+ drawing.
                ret = YubarDrawPixcel(
                      bar.DrawData,
                      bar.DrawData2,
                      ref info,
                      g.GetHdc(),
                      x, y,
                      ref w, ref h
                    );

            }
            finally
            {
                // ReleaseHdc in finally returns the HDC even when the native call throws, for
                // example a DllNotFoundException when the library cannot be loaded, so g stays
                // usable afterwards.
                g.ReleaseHdc();
            }
            
            return ret;
        }

        /// <summary>
        /// Whole-width counterpart of DrawYuBar with the same HDC handling and ref behaviour;
        /// wholew, x and y are doubles, with x and y in millimetres per the extern's parameter
        /// description.
        /// </summary>
        public static int DrawYuBarWhole(
            RObjBarcode bar,
            Graphics g,
            DrawYuBarInfo info,
            double wholew,
            double x,
            double y,
            ref int w,
            ref int h
            )
        {
            int ret = 0;
            try
            {
                // The argument order differs from YubarDraw: wholew comes before info.
                ret = YubarDrawWhole(
                      bar.DrawData,
                      bar.DrawData2,
                      wholew,
                      ref info,
                      g.GetHdc(),
                      x, y,
                      ref w, ref h
                    );
            }
            finally
            {
                g.ReleaseHdc();
            }
            return ret;
        }

        /// <summary>
        /// Preview path: renders at printer resolution into an offscreen bitmap, then stretches
        /// that bitmap into r, so bar widths are fixed in printer pixels and only scaled
        /// afterwards; returns false on any native error and true once the image is drawn.
        /// </summary>
        public static bool DrawPreview(Graphics g, Rectangle r, SizeF dpi, SizeF printerDpi, RObjBarcode bar)
        {
            bool ret = false;
            int retYubar;
            //1. 必要な情報を特定する
            //2 .YuBarDLLに投げる
            //3. 展開された描画をプレビュー明細に反映させる
            //プレビューは実寸の6倍の大きさで作成されるため、
            //実寸のビットマップ画像を作ってから引き延ばして
            //プレビュー表示画像とする。
            int w = (int)Math.Floor(bar.NonRateWidth * printerDpi.Width / dpi.Width + 0.5f);
            int h = (int)Math.Floor(bar.NonRateHeight * printerDpi.Height / dpi.Height + 0.5f);
            // The bitmap is the unscaled size rescaled by printer DPI over preview DPI and rounded
            // half up; e.g. NonRateWidth 120, printerDpi.Width 600 and dpi.Width 96 give floor(750
            // + 0.5) = 750 pixels, and a zero result makes the Bitmap constructor throw
            // ArgumentException.
            using (Bitmap bitmap = new Bitmap(w, h))
            {
                using (Graphics g2 = Graphics.FromImage(bitmap))
                {
                    RObjBarcodeSize size = bar.GetBarcodeSize();
                    // The WholeSize setting takes the millimetre path; every other setting kind
                    // takes the pixel path.
                    if (size.SettingKind == RObjBarcodeSize.EnumSettingKind.WholeSize)
                    {
                        DrawYuBarInfo info = SetInfoPrint(dpi, printerDpi, bar);
                        // wholew is scaled by the same factor as the bitmap width; e.g. WholeSize
                        // 40 at 600/96 gives 250.
                        double wholew = size.WholeSize * printerDpi.Width / dpi.Width;
                        retYubar = DrawYuBarWhole(bar, g2, info, wholew, 0, 0, ref w, ref h);
                    }
                    else
                    {
                        // Only printerDpi is passed, since the bitmap is already at printer
                        // resolution and needs no correction for the preview DPI.
                        DrawYuBarPixcelInfo info = SetPixcelInfoPrint(printerDpi, bar);
                        retYubar = DrawYuBar(bar, g2, info, 0, 0, ref w, ref h);
                    }

                    if (retYubar != YUBAR_SUCCESS)
                    {
                        // This early return still disposes g2 and the bitmap through the using
                        // blocks, and nothing has been drawn onto g yet.
                        return false;
                    }

                    // The source rectangle is 0,0,w,h after the native call; because w and h were
                    // passed by ref, whatever the DLL wrote into them decides which part of the
                    // bitmap is stretched into r.
                    g.DrawImage(bitmap, r, 0, 0, w, h, GraphicsUnit.Pixel);

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Printing path that draws straight onto the printer Graphics: w and h start as the clip
        /// bounds truncated to int and are passed by ref, but only a bool is returned, so any
        /// values written back are dropped. The millimetre path starts at rmm's top-left corner,
        /// the pixel path at r's.
        /// </summary>
        public static bool DrawPrinter(Graphics g, Rectangle r, RectangleF rmm, SizeF dpi, RObjBarcode bar)
        {
            int w = (int)g.ClipBounds.Width;
            int h = (int)g.ClipBounds.Height;

            RObjBarcodeSize size = bar.GetBarcodeSize();
            int retYubar;
            if (size.SettingKind == RObjBarcodeSize.EnumSettingKind.WholeSize)
            {
                // Passing dpi for both arguments keeps the quiet zone unconverted, because no
                // preview scaling applies when printing.
                DrawYuBarInfo info = SetInfoPrint(dpi, dpi, bar);
                // WholeSize goes in unscaled here, unlike the printerDpi/dpi scaling DrawPreview
                // applies.
                retYubar = DrawYuBarWhole(bar, g, info, size.WholeSize, rmm.Left, rmm.Top, ref w, ref h);
            }
            else
            {
                DrawYuBarPixcelInfo info = SetPixcelInfoPrint(dpi, bar);
                retYubar = DrawYuBar(bar, g, info, r.Left, r.Top, ref w, ref h);
            }
            if (retYubar != YUBAR_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 郵便番号チェック
        /// </summary>
        /// <param name="postNo"></param>
        /// <returns></returns>
        public static int YuBarVerifyData(string postNo)
        {
            // The native status code is returned unchanged, so it can be passed straight to
            // GetErrorMessge.
            return YubarVerify(postNo);
        }

        /// <summary>
        /// エラーコードをメッセージに変換する
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetErrorMessge(int code)
        {
            // Codes not listed below, including YUBAR_SUCCESS (0), leave msg empty, so an empty
            // result means no message is available.
            string msg = "";
            switch (code)
            {
                case YUBAR_ERR_POST_NO_LENGTH:
                    msg = "郵便番号が不正です。";
                    break;
                // Both postal-code errors share the same text; the appended code number tells them
                // apart.
                case YUBAR_ERR_POST_NO:
                    msg = "郵便番号が不正です。";
                    break;
                case YUBAR_ERR_ADR2:
                    msg = "住所２の内容が不正です。";
                    break;
                case YUBAR_ERR_BITMAP:
                    msg = "システムエラー：ビットマップの生成に失敗しました。";
                    break;
                case YUBAR_ERR_FILE:
                    msg = "ファイルの出力に失敗しました。";
                    break;
                case YUBAR_ERR_CLIPBORD:
                    msg = "クリップボードへの設定に失敗しました。";
                    break;
            }
            if(msg.Length > 0)
            {
                // The suffix is added only for known codes; e.g. -30 yields the address-2 message
                // followed by "(-30)".
                msg = msg + "(" + code.ToString() + ")";
            }
            return msg;
        }

    }
}
