/*
 * Wraps gdi32 calls that open and close a printer device context and read the printer's
 * unprintable offset, in device pixels or converted to millimetres. A handle from GetPrinterHDC
 * must be passed to PrinterDeleteDC. The margin methods instead borrow the HDC of a given Graphics
 * and hand it back in finally blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace CustomClass
{
	/// <summary>
	/// プリンタのデバイスコンテキストと余白の取得
	/// </summary>
	public static class RPrinterDialogSupport
	{
		[DllImport("gdi32.dll")]
		static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

		[DllImport("gdi32.dll")]
		static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

		[DllImport("gdi32.dll")]
		static extern bool DeleteDC(IntPtr hdc);

		/// <summary>
		/// 印刷ドキュメントのプリンタのDCを作成します。PrinterDeleteDCで解放します。
		/// </summary>
		public static IntPtr GetPrinterHDC(PrintDocument pd)
		{
			// Opens a DC by printer name through the WINSPOOL driver, and the caller owns the
			// returned handle.
			return CreateDC("WINSPOOL", pd.PrinterSettings.PrinterName, null, IntPtr.Zero);
		}

		/// <summary>
		/// GetPrinterHDCで作成したDCを解放します。
		/// </summary>
		public static void PrinterDeleteDC(IntPtr hDC)
		{
			DeleteDC(hDC);
		}

		/// <summary>
		/// プリンタの印刷できない余白(デバイスのピクセル)
		/// </summary>
		public static Point PrinterMarginPixel(Graphics g)
		{
			IntPtr hDC = g.GetHdc();
			try
			{
				return new Point(GetDeviceCaps(hDC, (int)RResolution.EnumDeviceCapsCommands.PHYSICALOFFSETX),
								 GetDeviceCaps(hDC, (int)RResolution.EnumDeviceCapsCommands.PHYSICALOFFSETY));
			}
			finally
			{ g.ReleaseHdc(hDC); }
		}

		/// <summary>
		/// プリンタの印刷できない余白(mm)
		/// </summary>
		public static PointF PrinterMargin(Graphics g)
		{
			// PrinterMarginPixel has already released its own HDC, so taking it again here does
			// not nest GetHdc calls.
			Point margin = PrinterMarginPixel(g);
			IntPtr hDC = g.GetHdc();
			try
			{
				// Pixels divided by dots per inch give inches, which are then scaled by
				// MM_PER_INCH. For example, an X offset of 60 at 600 dpi is 0.1 inch.
				return new PointF((float)(margin.X * RResolution.MM_PER_INCH / GetDeviceCaps(hDC, (int)RResolution.EnumDeviceCapsCommands.LOGPIXELSX)),
								  (float)(margin.Y * RResolution.MM_PER_INCH / GetDeviceCaps(hDC, (int)RResolution.EnumDeviceCapsCommands.LOGPIXELSY)));
			}
			finally
			{ g.ReleaseHdc(hDC); }
		}
	}
}
