/*
 * Tests that a label layout fed from CSV or xlsx rows shows each row's label, checks the rows for
 * bad barcode data and prints them, by reading the drawn barcodes back with zbarimg. Each test
 * builds a fresh panel with Layout and writes its rows into a temporary folder, then sets FilePath
 * before loading, checking or printing. Preview tests render the whole panel after moving
 * PreviewFirstNum, and the print test rasterizes each label's area of the printed PDF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalraNor.PrineRio;
using DalraNor.PrineRio.GraphPaper;
using NPOI.XSSF.UserModel;
using Xunit;

// The label panel's merge data and preview (L6), data check (L7) and printing (L8), through the
// panel's public calls as a host makes them.
[Collection("WinForms")]
public class LabelMergePrintTests : IDisposable
{
	/// <summary>
	/// A unique folder per test instance, so rows.csv, rows.xlsx and the pictures never collide;
	/// Dispose deletes it with its contents.
	/// </summary>
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "labelmerge-" + Guid.NewGuid().ToString("N"))).FullName;

	public void Dispose() { Directory.Delete(dir, true); }

	// name, JAN, QR, DataBar
	static readonly string[][] Rows =
	{
		new[] { "Apple", "4912345678904", "QR row 1", "04912345678904" },
		new[] { "Banana", "4901234567894", "QR row 2", "04901234567894" },
		new[] { "Cherry", "4500000000018", "QR row 3", "04500000000018" },
	};

	// A 100 x 60 mm label, three to a page: a text, a JAN, a QR and a DataBar fed from columns 1-4.
	static RGraphPaperPanel Layout()
	{
		// The fixed size is the area DrawToBitmap captures; with the grid off, no grid lines are
		// drawn into the pictures that get decoded.
		var paper = new RGraphPaperPanel { Size = new Size(1600, 1000), IsDrawGrid = false };
		paper.DataCrear();
		paper.PaperHeigth = 60;
		paper.LabelCountV = 3;
		paper.Rate = 400;
		// Columns 1 to 4 line up with Rows: name, JAN, QR and DataBar.
		Add(paper, RObjBase.EnumObjectKind.Text, 5, 2, 60, 8, 1);
		Add(paper, RObjBase.EnumObjectKind.Barcode, 5, 12, 45, 30, 2);
		Add(paper, RObjBase.EnumObjectKind.QR, 60, 12, 25, 25, 3);
		var databar = (RObjBarcode)Add(paper, RObjBase.EnumObjectKind.Barcode, 55, 42, 40, 15, 4);
		databar.Barcode = REnum.EnumBarcode.GS1DATABAR;
		// The DataBar reads column 4; its decoded text is expected as "01" plus that column.
		databar.Columns = new[] { 4, -1 };
		return paper;
	}

	static RObjBase Add(RGraphPaperPanel paper, RObjBase.EnumObjectKind kind, double x, double y, double w, double h, int column)
	{
		RObjBase obj = paper.AddObject(kind, false);
		obj.SetMMRectangle(x, y, w, h);
		obj.Columns = new[] { column };
		return obj;
	}

	string Csv(IEnumerable<string[]> rows)
	{
		string path = Path.Combine(dir, "rows.csv");
		// Fields are joined with bare commas and no quoting, so no value may hold a comma.
		File.WriteAllLines(path, rows.Select(r => string.Join(",", r)), Encoding.GetEncoding("shift_jis"));
		return path;
	}

	string Xlsx(IEnumerable<string[]> rows)
	{
		var wb = new XSSFWorkbook();
		var sheet = wb.CreateSheet("Labels");
		int i = 0;
		foreach (string[] r in rows)
		{
			var row = sheet.CreateRow(i++);
			// Every cell is written as text, so digit strings such as the DataBar's leading zero
			// survive.
			for (int j = 0; j < r.Length; j++) { row.CreateCell(j).SetCellValue(r[j]); }
		}
		string path = Path.Combine(dir, "rows.xlsx");
		using (var fs = File.Create(path)) { wb.Write(fs, false); }
		return path;
	}

	// What zbarimg reads in a picture, one symbol a line.
	string[] Decode(Bitmap bmp)
	{
		string png = Path.Combine(dir, "shot.png");
		bmp.Save(png);
		// The decoder gives one symbol a line, so splitting on newlines leaves one entry a symbol.
		return ExportTests.Decode(png).Split('\n');
	}

	// The host's preview: load the rows on the load thread and wait for it.
	static void Load(RGraphPaperPanel paper)
	{
		using (var done = new ManualResetEvent(false))
		{
			// Subscribed before the load starts so the completion can't be missed; only the
			// completed call releases the wait.
			RGraphPaperPanel.CompletedLoadDataThreadDelegateEventHandler loaded = (s, count, isCompleted) => { if (isCompleted) { done.Set(); } };
			paper.CompletedLoadDataThread += loaded;
			paper.LoadData(true, out int direct);
			paper.CallLoadDataThread(true);
			// The test fails if loading takes more than 30 seconds.
			Assert.True(done.WaitOne(30000));
			// Unsubscribed so a later load of the same panel doesn't stack handlers.
			paper.CompletedLoadDataThread -= loaded;
		}
		paper.Mode = RGraphPaperPanel.EnumDispMode.PreviewLabel;
	}

	// Label n of the preview.
	static Bitmap Preview(RGraphPaperPanel paper, int n)
	{
		// Label numbers start at 1, matching Rows[n - 1] in the tests.
		paper.PreviewFirstNum = n;
		var bmp = new Bitmap(paper.Width, paper.Height);
		paper.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
		return bmp;
	}

	[Theory]
	[InlineData(".csv")]
	[InlineData(".xlsx")]
	public void PreviewShowsEachRowsLabelWithItsBarcodes(string type)
	{
		RGraphPaperPanel paper = Layout();
		paper.FilePath = type == ".csv" ? Csv(Rows) : Xlsx(Rows);
		paper.SheetName = "Labels";
		Load(paper);
		for (int n = 1; n <= Rows.Length; n++)
		{
			using (Bitmap bmp = Preview(paper, n))
			{
				string[] read = Decode(bmp);
				Assert.Contains(Rows[n - 1][1], read);
				Assert.Contains(Rows[n - 1][2], read);
				Assert.Contains("01" + Rows[n - 1][3], read);
				// The text object has no symbol to decode, so its drawn data is compared directly.
				Assert.Equal(Rows[n - 1][0], ((RObjBase)paper.Objects[0]).DrawData);
			}
		}
		Assert.Equal(Rows.Length, paper.GetReadDataCount);
	}

	[Fact]
	public void SequentialNumbersFillABarcode()
	{
		var paper = new RGraphPaperPanel { Size = new Size(1600, 1000), IsDrawGrid = false };
		paper.DataCrear();
		paper.Rate = 400;
		// Label 2 gets 8 + 2 = 10, padded to three digits as "010", giving "490000000010" and
		// check digit 8 for "4900000000108".
		RObjBase jan = Add(paper, RObjBase.EnumObjectKind.Barcode, 5, 5, 45, 30, 1);
		jan.UseData = RObjBase.EnumUseData.SequentialData;
		jan.AutoNumberHeader = "490000000";
		jan.AutoNumberStart = 8;
		jan.AutoNumberFormat = 3;
		jan.AutoNumberInc = 2;
		jan.AutoNumberAdd = 3;
		Assert.Equal(1, paper.MakeSequenceData());
		// The count follows AutoNumberAdd: three numbers.
		Assert.Equal(3, paper.GetSeqDataCount);
		Load(paper);
		using (Bitmap bmp = Preview(paper, 2))
		{
			Assert.Contains("4900000000108", Decode(bmp));
		}
	}

	// The host's data check: PreviewVerifyBarcodes on its thread; each bad row is shown (the
	// preview moves to it) and a message box asks whether to go on (answered yes). With stop, the
	// host stops the check at the first bad row, before its message box is asked for.
	static List<int> Check(RGraphPaperPanel paper, bool stop = false)
	{
		var shown = new List<int>();
		bool done = false;
		int answered = 0;
		// With stop, the handler holds the check for 300 ms so the loop below can stop it before
		// that row's message box is asked for.
		paper.ChangeVerifyPreview += s => { shown.Add(paper.PreviewFirstNum); if (stop) { Thread.Sleep(300); } };
		paper.CompletedCheckBarcodeThread += s => done = true;
		using (var form = new Form())
		using (var yes = new System.Windows.Forms.Timer { Interval = 200 })
		{
			paper.Mode = RGraphPaperPanel.EnumDispMode.PreviewLabel;
			form.Controls.Add(paper);
			form.Show();
			// Ticks on the UI thread every 200 ms, close the first modal form other than the host
			// by answering yes, and count the answers.
			yes.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f != form && f.Modal && !f.InvokeRequired) { f.DialogResult = DialogResult.Yes; answered++; break; }
				}
			};
			yes.Start();
			// Rows are loaded directly, without the load thread, before the check starts.
			paper.LoadData(false, out int direct);
			paper.PreviewVerifyBarcodes();
			// Until the last message box (the end of the check) is answered.
			for (DateTime end = DateTime.Now.AddSeconds(60); !(done && answered > shown.Count) && DateTime.Now < end;)
			{
				if (stop && shown.Count > 0) { paper.StopVerifyBarcodesThread(); break; }
				// Pumping messages lets the timer tick and the check's events reach the form.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
		Assert.True(done);
		return shown;
	}

	[Fact]
	public void DataCheckPassesValidRowsAndReportsABadJanAndAWrongLength()
	{
		// Row 4 has letters in its JAN and row 5 is too short, so the check reports labels 4 and
		// 5.
		string[][] rows = Rows.Concat(new[] {
			new[] { "Letters", "49123456789AB", "QR row 4", "04912345678904" },
			new[] { "Short", "491234", "QR row 5", "04912345678904" } }).ToArray();
		RGraphPaperPanel paper = Layout();
		paper.FilePath = Csv(rows);
		Assert.Equal(new[] { 4, 5 }, Check(paper));

		// Stopped at the first bad row, the check ends there.
		paper = Layout();
		paper.FilePath = Csv(rows);
		Assert.Equal(new[] { 4 }, Check(paper, true));

		paper = Layout();
		paper.FilePath = Csv(Rows);
		Assert.Empty(Check(paper));
	}

	[Fact]
	public void DataCheckPassesValidSequentialNumbers()
	{
		RGraphPaperPanel paper = Layout();
		paper.FilePath = Csv(Rows);
		// Objects[1] is the JAN from Layout; the ten-digit header plus two numbered digits makes
		// twelve, before the check digit.
		RObjBase jan = (RObjBase)paper.Objects[1];
		jan.UseData = RObjBase.EnumUseData.SequentialData;
		jan.AutoNumberHeader = "4900000000";
		jan.AutoNumberFormat = 2;
		jan.AutoNumberAdd = 3;
		Assert.Empty(Check(paper));
	}

	[Fact]
	public void PrintingTheRowsGivesAPdfWithTheLabels()
	{
		RGraphPaperPanel paper = Layout();
		paper.FilePath = Csv(Rows);
		// The printer is expected to write PDFs into the user's PDF folder; the newest one written
		// since a second before starting is taken.
		string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		DateTime start = DateTime.Now;
		var doc = new PrintDocument { PrintController = new StandardPrintController() };
		// The job is cancelled when InitLabelPrint returns false.
		doc.BeginPrint += (s, e) => e.Cancel = !paper.InitLabelPrint(e);
		doc.PrintPage += (s, e) => paper.DrawPrint(e);
		doc.EndPrint += (s, e) => paper.EndLabelPrint(e);
		// Three labels fit a page, so page 1 holds all three rows.
		doc.PrinterSettings.FromPage = 1;
		doc.PrinterSettings.ToPage = 1;
		paper.SetPrintDocument(ref doc);
		doc.Print();
		string pdf = null;
		// Polls every 200 ms for up to 30 seconds.
		for (int i = 0; i < 150 && pdf == null; i++)
		{
			Thread.Sleep(200);
			pdf = new DirectoryInfo(pdfDir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start.AddSeconds(-1))
				.OrderBy(f => f.LastWriteTime).Select(f => f.FullName).LastOrDefault();
		}
		Assert.NotNull(pdf);
		// Gives the PDF writer time to finish the file before it is read.
		Thread.Sleep(500);
		string png = Path.Combine(dir, "page");
		for (int n = 0; n < Rows.Length; n++)
		{
			// Label n at the margins: 10 mm left, 10 + 60 n mm top, 100 x 60 mm, at 300 dpi.
			Rectangle c = Rectangle.Round(new RectangleF(10 * 300 / 25.4f, (10 + 60 * n) * 300 / 25.4f, 100 * 300 / 25.4f, 60 * 300 / 25.4f));
			// With -singlefile, pdftoppm writes the cropped area to png + ".png".
			Process.Start(new ProcessStartInfo("pdftoppm", $"-r 300 -png -singlefile -x {c.X} -y {c.Y} -W {c.Width} -H {c.Height} \"{pdf}\" \"{png}\"") { UseShellExecute = false }).WaitForExit();
			string[] read = ExportTests.Decode(png + ".png").Split('\n');
			Assert.Contains(Rows[n][1], read);
			Assert.Contains(Rows[n][2], read);
			Assert.Contains("01" + Rows[n][3], read);
		}
	}
}
