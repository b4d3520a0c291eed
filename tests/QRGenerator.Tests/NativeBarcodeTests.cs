/*
 * Calls the barcode wrapper classes directly rather than through the input panels. Objects are
 * created on one graph-paper panel owned by the test instance. Their previews are drawn into
 * bitmaps and saved as PNG files in a per-instance temporary folder, which Dispose deletes. Ink
 * and Runs read those files back to measure the dark pixels, and the decode test feeds them to a
 * reader.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DalraNor.PrineRio;
using DalraNor.PrineRio.GraphPaper;
using Xunit;

// The wrappers of the native barcode libraries (L14): check digits, data checks with their
// messages, and drawing on a preview bitmap (the printer page is drawn by LabelMergePrintTests).
public class NativeBarcodeTests : IDisposable
{
	/// <summary>
	/// Screen at 96 dpi and printer at 300 dpi go to every DrawPreview call; the same 300/96 ratio
	/// sizes the preview rectangle.
	/// </summary>
	static readonly SizeF Screen = new SizeF(96, 96), Printer = new SizeF(300, 300);
	readonly RGraphPaperPanel paper = new RGraphPaperPanel();
	/// <summary>
	/// A GUID-named folder per test instance, so repeated or parallel runs never write to the same
	/// place.
	/// </summary>
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nativebarcode-" + Guid.NewGuid().ToString("N"))).FullName;

	/// <summary>
	/// The recursive delete removes every PNG written by Preview.
	/// </summary>
	public void Dispose() => Directory.Delete(dir, true);

	// UPC-E takes its own routine; every other symbology the generic one.
	[Theory]
	[InlineData(REnum.EnumBarcodes.JAN13, RPrineRio.SBAR_CD_MOD10, "490123456789", "4")]
	[InlineData(REnum.EnumBarcodes.UPC_E, RPrineRio.SBAR_CD_MOD10, "0425261", "4")]
	public void CheckDigitIsTheOneOfTheSymbology(REnum.EnumBarcodes bar, int cd, string data, string expected)
	{
		Assert.Equal(expected, RPrineRio.CalcCheckDigit(bar, cd, data));
	}

	// Good data passes; each kind of fault gives its code and a message naming it.
	[Theory]
	[InlineData("JAN", "4901234567894", 0, "")]
	[InlineData("JAN", "4901234567", RPrineRio.SBAR_ERR_LENGTH, "長さ")]
	[InlineData("JAN", "49012345678A4", RPrineRio.SBAR_ERR_STRING, "内容")]
	[InlineData("JAN", "4901234567895", RPrineRio.SBAR_ERR_CHECKDGT, "チェックデジット")]
	[InlineData("NW7", "1234a", RPrineRio.SBAR_ERR_STARTCD, "スタートコード")]
	[InlineData("GS1-128", "(10)ABC", RPrineRio.SBAR_ERR_NON_AI01, "AI(01)が存在しません")]
	[InlineData("QR", "漢字 and 123", 0, "")]
	[InlineData("QR-number", "12A", RQRCode.RQR_ERR_OUTDATA, "モード対象外のデータが含まれています。(-110)")]
	[InlineData("QR-version1", "12345678901234567890123456789012345678901234567890", RQRCode.RQR_ERR_OVERFLLOW, "指定バージョンに入りきらないデータです。(-90)")]
	[InlineData("GS1QR", "(01)04912345678904(17)250101", 0, "")]
	[InlineData("YuBar", "100-0001", 0, "")]
	[InlineData("YuBar", "100001", RYuBar.YUBAR_ERR_POST_NO_LENGTH, "郵便番号が不正です。(-20)")]
	[InlineData("YuBar", "100+0001", RYuBar.YUBAR_ERR_POST_NO, "郵便番号が不正です。(-10)")]
	public void VerifyAcceptsGoodDataAndNamesTheFault(string kind, string data, int code, string message)
	{
		int rc;
		string text;
		switch (kind)
		{
			case "QR":
			case "QR-number":
			case "QR-version1":
			case "GS1QR":
				// The QR kinds share one call: GS1QR picks the GS1 option, QR-number forces
				// numeric mode so the letter in 12A is refused, and QR-version1 pins version 1,
				// whose level-M numeric capacity of 34 digits is exceeded by 50.
				rc = RQRCode.QRVerifyData(kind == "GS1QR" ? REnum.EnumQROption.GS1QR : REnum.EnumQROption.QR, data,
					(int)(kind == "QR-number" ? REnum.EnumMode.Number : REnum.EnumMode.Auto), (int)REnum.EnumLevel.M,
					kind == "QR-version1" ? 1 : 0, 0, 0, (int)REnum.EnumCharEx.Off);
				text = RQRCode.GetErrorMessge(rc);
				break;
			case "YuBar":
				rc = RYuBar.YuBarVerifyData(data);
				text = RYuBar.GetErrorMessge(rc);
				break;
			default:
				// NW7 supplies the start-code fault and MEDICAL128 serves the GS1-128 rows; only
				// JAN uses the modulus-10 check digit.
				var bar = kind == "JAN" ? REnum.EnumBarcodes.JAN13 : kind == "NW7" ? REnum.EnumBarcodes.NW7 : REnum.EnumBarcodes.MEDICAL128;
				int cd = kind == "JAN" ? RPrineRio.SBAR_CD_MOD10 : RPrineRio.SBAR_CD_NONE;
				rc = RPrineRio.SBarVerifyData(bar, cd, data, out string m);
				text = RPrineRio.GetErrorMessge(rc, m);
				// The overload without the out message must return the same code.
				Assert.Equal(rc, RPrineRio.SBarVerifyData(bar, cd, data));
				break;
		}
		Assert.Equal(code, rc);
		// Code 0 must map to an empty message.
		if (message == "") Assert.Equal("", text);
		else Assert.Contains(message, text);
	}

	RObjBarcode Barcode(REnum.EnumBarcode kind, int option, string data, string data2 = "")
	{
		// Each object is 170 × 40 mm with start and stop codes 0; DrawData and DrawData2 are
		// filled from GetData and GetData2.
		var bar = (RObjBarcode)paper.AddObject(RObjBase.EnumObjectKind.Barcode, false);
		bar.SetMMRectangle(0, 0, 170, 40);
		bar.Barcode = kind;
		bar.BarcodeOption = option;
		bar.StartCode = bar.StopCode = 0;
		bar.Data = data;
		bar.Data2 = data2;
		bar.DrawData = bar.GetData;
		bar.DrawData2 = bar.GetData2;
		return bar;
	}

	// The object's preview at printer resolution, on white with a margin, as a PNG file.
	string Preview(RObjBase obj, Func<Graphics, Rectangle, bool> draw)
	{
		// Multiplies before dividing to scale 96 dpi to 300, e.g. a width of 96 becomes 300; the
		// rectangle starts at 20,20 and the bitmap is 40 larger, leaving a 20-pixel white margin
		// all round.
		var r = new Rectangle(20, 20, obj.NonRateWidth * 300 / 96, obj.NonRateHeight * 300 / 96);
		string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".png");
		using (var bmp = new Bitmap(r.Width + 40, r.Height + 40))
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			// The draw function must report success before the file is written.
			Assert.True(draw(g, r));
			bmp.Save(path, ImageFormat.Png);
		}
		return path;
	}

	string PreviewBarcode(RObjBarcode bar) =>
		Preview(bar, (g, r) => bar.Barcode == REnum.EnumBarcode.YUBAR
			? RYuBar.DrawPreview(g, r, Screen, Printer, bar) : RPrineRio.DrawPreview(g, r, Screen, Printer, bar));

	// The box around the dark pixels.
	static Rectangle Ink(string path)
	{
		using (var bmp = new Bitmap(path))
		{
			// r stays -1 when no pixel is dark, giving Rectangle.Empty; otherwise FromLTRB with r
			// + 1 and b + 1 makes right and bottom exclusive.
			int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
			for (int y = 0; y < bmp.Height; y++)
				for (int x = 0; x < bmp.Width; x++)
					if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
					{
						l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); b = Math.Max(b, y);
					}
			return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r + 1, b + 1);
		}
	}

	// Dark runs along the row or column through the middle of the ink.
	static int Runs(string path, bool across)
	{
		Rectangle ink = Ink(path);
		using (var bmp = new Bitmap(path))
		{
			int n = 0;
			bool dark = false;
			// Counts light-to-dark transitions: across scans the row a third of the way down the
			// ink, otherwise the column at mid-width.
			for (int i = across ? ink.Left : ink.Top; i < (across ? ink.Right : ink.Bottom); i++)
			{
				Color c = across ? bmp.GetPixel(i, ink.Top + ink.Height / 3) : bmp.GetPixel(ink.Left + ink.Width / 2, i);
				if (c.GetBrightness() < 0.5f && !dark) n++;
				dark = c.GetBrightness() < 0.5f;
			}
			return n;
		}
	}

	/// <summary>
	/// decoded is the reader's text; UPC 03600029145 comes back as 13 digits with a leading 0 and
	/// check digit 2, and GS1 parentheses vanish, leaving the AI digits.
	/// </summary>
	[Theory]
	[InlineData(REnum.EnumBarcode.JAN, 0, 0, "490123456789", "4901234567894")]
	[InlineData(REnum.EnumBarcode.UPC, 0, 0, "03600029145", "0036000291452")]
	[InlineData(REnum.EnumBarcode.NW7, 0, 1, "1234", "A12346A")]
	[InlineData(REnum.EnumBarcode.ITF, 0, 1, "123456", "01234565")]
	[InlineData(REnum.EnumBarcode.ITF, 1, 0, "1491234567890", "14912345678901")]
	[InlineData(REnum.EnumBarcode.CODE39, 0, 1, "CODE39", "CODE39W")]
	[InlineData(REnum.EnumBarcode.CODE128, 0, 0, "Code128-abc", "Code128-abc")]
	[InlineData(REnum.EnumBarcode.GS1_128, 0, 0, "(01)04912345678904(17)250101(10)ABC", "01049123456789041725010110ABC")]
	[InlineData(REnum.EnumBarcode.GS1DATABAR, 0, 0, "0491234567890", "0104912345678904")]
	[InlineData(REnum.EnumBarcode.GS1DATABAR, 4, 0, "0491234567890", null)] // zbar reads no DataBar Limited
	[InlineData(REnum.EnumBarcode.GS1DATABAR, 5, 0, "(01)04912345678904(17)250101", "010491234567890417250101")]
	[InlineData(REnum.EnumBarcode.QR, 0, 0, "QR コード 123", "QR コード 123")]
	[InlineData(REnum.EnumBarcode.QR, 1, 0, "(01)04912345678904(17)250101", "010491234567890417250101")]
	public void PreviewDrawsASymbolThatDecodesToTheData(REnum.EnumBarcode kind, int option, int cd, string data, string decoded)
	{
		string path;
		if (kind == REnum.EnumBarcode.QR)
		{
			var qr = (RObjQR)paper.AddObject(RObjBase.EnumObjectKind.QR, false);
			qr.SetMMRectangle(0, 0, 30, 30);
			qr.QRType = (REnum.EnumQROption)option;
			qr.Data = data;
			qr.DrawData = qr.GetData;
			path = Preview(qr, (g, r) => RQRCode.DrawPreview(g, r, Screen, Printer, qr));
		}
		else
		{
			RObjBarcode bar = Barcode(kind, option, data);
			bar.CheckDigit = cd;
			path = PreviewBarcode(bar);
		}
		if (decoded == null) Assert.NotEqual(Rectangle.Empty, Ink(path));
		else Assert.Equal(decoded, ExportTests.Decode(path).Replace("\u001d", ""));
	}

	// What the wrapper maps itself: the alignment, the text under the bars, the whole-width
	// setting; and the post barcode's own wrapper.
	[Fact]
	public void AlignmentTextAndWholeWidthFollowTheFields()
	{
		// The same object is drawn twice; moving to TopRight must shift the ink more than 50
		// pixels right without changing its width.
		RObjBarcode bar = Barcode(REnum.EnumBarcode.JAN, 0, "490123456789");
		string plain = PreviewBarcode(bar);
		bar.BarcodeAlign = ContentAlignment.TopRight;
		Rectangle right = Ink(PreviewBarcode(bar)), left = Ink(plain);
		Assert.True(right.Left > left.Left + 50);
		Assert.Equal(left.Width, right.Width);

		bar.BarcodeAlign = ContentAlignment.TopLeft;
		// UnderString 1 must make the ink more than 20 pixels shorter than the default drawing.
		bar.UnderString = 1;
		Assert.True(Ink(PreviewBarcode(bar)).Height < left.Height - 20);

		// The range brackets 50 mm at 300 dpi, about 590.6 pixels.
		bar.GetBarcodeSize().SettingKind = RObjBarcodeSize.EnumSettingKind.WholeSize;
		bar.GetBarcodeSize().WholeSize = 50;
		Assert.InRange(Ink(PreviewBarcode(bar)).Width, 585, 596);

		RObjBarcode post = Barcode(REnum.EnumBarcode.YUBAR, 0, "1000001", "1-2-3");
		// The post barcode goes through its own DrawPreview; the row across must cross 67 separate
		// bars.
		Assert.Equal(67, Runs(PreviewBarcode(post), true));
	}
}
