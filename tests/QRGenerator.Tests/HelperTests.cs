/*
 * Checks the CustomClass helpers: RFileRead's reading of Shift-JIS comma and tab files under its
 * header, start-row, field-count and row-count options and its stop callback, RResolution's DPI
 * queries and millimetre-pixel arithmetic, and RCommon's float conversion, registry and clipboard
 * helpers. Write lays down one four-line file in a shared temp folder, and the file tests build
 * their expected lists from that file's own lines read back with the same encoding. The registry
 * test works under a fresh key that it deletes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CustomClass;
using Microsoft.Win32;
using Xunit;

// RFileRead's separator is static, so its readers share one collection with the other tests that read files.
[Collection("WinForms")]
public class HelperTests
{
	/// <summary>
	/// One folder under the temp path for every run; Write replaces same-named files, so each test
	/// reads what it has just written.
	/// </summary>
	static readonly string dir = Path.Combine(Path.GetTempPath(), "HelperTests");

	// A Shift-JIS file: a header line, a quoted field holding the separator, a short line and a long one.
	static string Write(string name, string sep)
	{
		Directory.CreateDirectory(dir);
		string path = Path.Combine(dir, name);
		// Lines are joined with CRLF and end with one. The first has 3 fields, the second 3 with a
		// quoted first field holding the separator, the third 2, and the fourth 4, its third empty
		// and its first quoted with doubled quotes.
		File.WriteAllText(path, string.Join("\r\n", new[] {
			"品名" + sep + "数量" + sep + "備考",
			"\"りんご" + sep + "青森\"" + sep + "3" + sep + "甘い",
			"みかん" + sep + "5",
			"\"ぶどう \"\"巨峰\"\"\"" + sep + "7" + sep + sep + "x" }) + "\r\n", Encoding.GetEncoding("shift_jis"));
		return path;
	}

	[Theory]
	// headerRow, header, startRow, fieldMax, readMax: expected lines (lines of the file by number)
	[InlineData(".csv", 1, false, 2, 5, 2, "品名,数量,備考,,|2|3")]
	[InlineData(".csv", 0, false, 3, 0, 0, "3|4")]
	[InlineData(".csv", 1, false, 3, 0, 0, "品名,数量,備考|3|4")]
	[InlineData(".csv", 0, true, 2, 5, 1, "列1,列2,列3,列4,列5|2")]
	[InlineData(".txt", 0, true, 1, 0, 0, "列1\t列2\t列3\t列4|1|2|3|4")]
	public void FileRead_ShiftJisCsvAndTxtOptions(string ext, int headerRow, bool header, int startRow, int fieldMax, int readMax, string expected)
	{
		string sep = ext == ".csv" ? "," : "\t";
		string path = Write("data" + ext, sep);
		string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));
		List<string> want = new List<string>();
		foreach (string part in expected.Split('|'))
		{
			int n;
			// n is 1-based. In the last row the generated header gets one name per field of the
			// widest line, four, and every line from 1 on follows.
			want.Add(int.TryParse(part, out n) ? lines[n - 1] : part);
		}
		using (RFileRead reader = new RFileRead())
		{
			Assert.Equal(want, reader.FileRead(path, "", headerRow, header, startRow, fieldMax, readMax, false));
			// The separator was not passed, so the reader must have found it in the file and
			// report it here.
			Assert.Equal(sep, reader.Separator);
		}
	}

	[Fact]
	public void FileRead_CallbackStopsTheReadAndFieldsSplit()
	{
		string path = Write("data.csv", ",");
		using (RFileRead reader = new RFileRead())
		{
			int calls = 0;
			// The callback gets the list so far and the separator; returning true on its second
			// call ends the read.
			List<string> read = reader.FileRead(path, "", 0, true, 1, 0, 0, false, (list, sep) => ++calls == 2);
			Assert.Equal(2, read.Count);                 // stopped at the second line, before the header is added
			Assert.StartsWith("品名,", read[0]);
			// Row 1 is the second line read: its quotes are removed and the comma inside them
			// stays in the field.
			Assert.Equal(new[] { "りんご,青森", "3", "甘い" }, reader.GetRowData(1, false));

			calls = 0;
			read = reader.FileRead(path, "", 0, true, 1, 0, 0, false, (list, sep) => { calls++; return false; });
			Assert.Equal(6, calls);                      // each line, the header, and the end
			Assert.Equal("ぶどう \"巨峰\"", reader.GetData(0, 4, false));
			// The generated header is row 0, so row 4 is the file's fourth line; its third field
			// is empty and column 9 lies past its end, both giving an empty string.
			Assert.Equal("", reader.GetData(2, 4, false));
			Assert.Equal("", reader.GetData(9, 4, false));
			Assert.Equal(4, reader.GetColumnCount(4));

			// The file type given, on the tab separator a new reader starts with: split at commas.
			reader.Separator = "\t";
			// With no header, row 1 is the file's second line; the Csv type forces comma splitting
			// despite the tab separator.
			reader.FileRead(path, "", 0, false, 1, 0, 0, RFileRead.EnumFileTypes.Csv);
			Assert.Equal(new[] { "りんご,青森", "3", "甘い" }, reader.GetRowData(1, false));
		}
	}

	[Fact]
	public void Resolution_ScreenAndPrinterDpiAndMmPixels()
	{
		using (PictureBox box = new PictureBox())
		using (Graphics g = box.CreateGraphics())
		{
			// DpiX of a fresh control's Graphics is the screen DPI; GetDPI of its device context
			// must give the same value truncated to int.
			float dpi = g.DpiX;
			IntPtr hdc = g.GetHdc();
			try { Assert.Equal(new Size((int)dpi, (int)dpi), RResolution.GetDPI(hdc)); }
			finally { g.ReleaseHdc(); }
			SizeF screen = RResolution.GetScreenDPI();
			Assert.InRange(screen.Width, dpi - 1, dpi + 1);
			Assert.InRange(screen.Height, dpi - 1, dpi + 1);
			// GetScreenDPM(150) is dots per millimetre at 150 %: DPI / 25.4 x 1.5, so 96 DPI gives
			// 5.669.
			Assert.Equal(RCommon.FloatToDouble(screen.Width) / 25.4 * 1.5, RResolution.GetScreenDPM(150).w, 6);
		}
		// The installed printer (the CUPS PDF printer) prints at 300 dpi.
		using (PrintDocument pd = new PrintDocument())
		{
			Assert.Equal(new Size(300, 300), RResolution.GetDefaultDPI(pd));
			Assert.InRange(RResolution.GetDefaultDPIReal(pd).Width, 299, 301);
		}

		// Millimetres to pixels is mm / 25.4 x dpi, rounded: 10 mm at 300 dpi is 118.11, giving
		// 118, and at 50 % 59.06, giving 59.
		Assert.Equal(118, RResolution.Mm2PixAtDpi(10.0, 300f));
		Assert.Equal(59, RResolution.Mm2PixAtDpi(10.0, 300f, 50));
		Assert.Equal(3, RResolution.Mm2PixAtDpi(0.635f, 100f));           // 2.5 px rounds up
		// Pixels to millimetres is px x 25.4 / dpi: 118 px is 9.990667 mm, and at 50 % 300 px is
		// 50.8 mm.
		Assert.Equal(9.990667, RResolution.Pix2MmAtDpi(118, 300f), 6);
		Assert.Equal(50.8, RResolution.Pix2MmAtDpi(300, 300f, 50), 9);
		// The length is rounded to whole pixels and back: 10 mm, then 118 px, then 9.990667 mm.
		Assert.Equal(9.990667, RResolution.ReCalcMMAtDpi(10.0, 300f), 6);
		// 50 hundredths of an inch is 0.5 in, 12.7 mm.
		Assert.Equal(12.7, RResolution.PointZeroOneInchi2Mm(50), 9);
		Assert.Equal(300 / 25.4, RResolution.GetDPM(new SizeF(300f, 300f)).h, 9);
	}

	[Fact]
	public void Common_FloatToDoubleRegistryAndClipboard()
	{
		// A plain cast widens 0.1f to about 0.100000001, while FloatToDouble is expected to return
		// exactly 0.1.
		Assert.Equal(0.1, RCommon.FloatToDouble(0.1f));
		Assert.NotEqual(0.1, (double)0.1f);

		// A fresh GUID key under the current user keeps each run's values apart; finally removes
		// the whole key.
		string key = @"Software\QRGeneratorTests\" + Guid.NewGuid().ToString("N");
		try
		{
			Assert.Equal("none", RCommon.LoadRegistry(key, "count", "none"));   // no key yet
			RCommon.SaveRegistry(key, "count", 5);
			RCommon.SaveRegistry(key, "name", "名前");
			// The string "12" saved as a DWord is stored as a number and read back as int 12.
			RCommon.SaveRegistry(key, "number", "12", RegistryValueKind.DWord);
			Assert.Equal(5, RCommon.LoadRegistry(key, "count", 0));
			Assert.Equal("名前", RCommon.LoadRegistry(key, "name", ""));
			Assert.Equal(12, RCommon.LoadRegistry(key, "number", 0));
			Assert.Equal(-1, RCommon.LoadRegistry(key, "missing", -1));
		}
		finally
		{
			// throwOnMissingSubKey false keeps cleanup from throwing when the key was never
			// created.
			Registry.CurrentUser.DeleteSubKeyTree(key, false);
		}

		Clipboard.SetText("first");
		// BackupClipboard keeps 'first'; after it is overwritten with 'second', RestoreClipboard
		// must bring it back.
		RCommon.BackupClipboard();
		Clipboard.SetText("second");
		RCommon.RestoreClipboard();
		Assert.Equal("first", Clipboard.GetText());
	}
}
