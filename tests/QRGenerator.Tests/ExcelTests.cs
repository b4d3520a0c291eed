/*
 * Tests reading Excel workbooks into text rows and the RExcel wrapper classes. Input books are
 * built with NPOI. Results are checked through the wrappers, or by reopening the saved file with
 * NPOI so the check does not depend on the wrapper that wrote it. Each test instance has its own
 * temp folder and clears the program's registry key before and after, so settings do not carry
 * over between tests. The window test answers its modal dialogs from a timer using reflection. The
 * print test waits for a new PDF and reads its pages with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using CustomClass;
using CustomClass.Excel;
using CustomComponent;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using QRGenerator;
using Xunit;
using static CustomClass.Excel.RExcelBase;
using static MainWindowTests;

/// <summary>Excel input (RFileRead, the window) and the Excel wrappers (L2), through the stand-in for Excel.</summary>
[Collection("WinForms")]
public class ExcelTests : IDisposable
{
    /// <summary>
    /// The program's registry key. Its whole subtree is deleted in the constructor and in Dispose;
    /// the false argument means a missing key does not throw.
    /// </summary>
    const string Key = @"Software\Melvatec\BarcodeDotImageV1.0\";
    /// <summary>
    /// The DEL character, which FileRead puts between the cells of one row, as in "a1" + Del +
    /// "b1".
    /// </summary>
    const string Del = "\u007f";
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets a fresh uniquely named folder,
    /// which Dispose deletes recursively.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "qrgen-xl-" + Guid.NewGuid().ToString("N"))).FullName;

    public ExcelTests() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); }
    public void Dispose() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); Directory.Delete(dir, true); }

    /// <summary>Sheet "First": a1|b1 .. a4|b4, rows 2 and 4 hidden; sheet "Second": one column, rows 2 and 4 hidden.</summary>
    string Book()
    {
        var wb = new XSSFWorkbook();
        Fill(wb.CreateSheet("First"), "a1,b1", "a2,b2", "a3,b3", "a4,b4");
        Fill(wb.CreateSheet("Second"), "ABC-1", "hidden-2", "漢字3", "hidden-4");
        string path = Path.Combine(dir, "in.xlsx");
        using (var fs = File.Create(path)) wb.Write(fs, false);
        return path;
    }

    static void Fill(ISheet s, params string[] rows)
    {
        for (int i = 0; i < rows.Length; i++)
        {
            IRow row = s.CreateRow(i);
            // A row string is split at commas, so "a1,b1" fills columns A and B, while a string
            // without a comma fills only column A.
            string[] cells = rows[i].Split(',');
            for (int j = 0; j < cells.Length; j++) row.CreateCell(j).SetCellValue(cells[j]);
            // Odd indexes, i.e. sheet rows 2 and 4, get zero height. FileRead skips those rows
            // when its hidden-rows argument is false.
            row.ZeroHeight = i % 2 == 1;
        }
    }

    /// <summary>
    /// The stream is closed once the workbook has been read from it. GetSheet gives null for a
    /// missing sheet name, which the rename assertion relies on.
    /// </summary>
    static ISheet Saved(string path, string sheet)
    {
        using (var fs = File.OpenRead(path)) return new XSSFWorkbook(fs).GetSheet(sheet);
    }

    [Fact]
    public void FileRead_GivesRowsByNameOrIndex_SkippingHiddenRowsUnlessAsked()
    {
        string path = Book();
        var fr = new RFileRead();
        // Only the eighth argument differs between these two calls. False drops hidden rows 2 and
        // 4; true returns all four rows.
        Assert.Equal(new[] { "a1" + Del + "b1", "a3" + Del + "b3" },
            fr.FileRead(path, "First", 0, false, 1, 0, 0, false, RFileRead.EnumFileTypes.Excel));
        Assert.Equal(new[] { "a1" + Del + "b1", "a2" + Del + "b2", "a3" + Del + "b3", "a4" + Del + "b4" },
            fr.FileRead(path, "First", 0, false, 1, 0, 0, true, RFileRead.EnumFileTypes.Excel));
        // The overload that takes a number picks the sheet one-based, so 2 is "Second", and it
        // returns that sheet's name through the out parameter.
        Assert.Equal(new[] { "ABC-1", "漢字3" }, fr.FileRead(path, 2, 0, false, 1, 0, 0, false, RFileRead.EnumFileTypes.Excel, out string name));
        Assert.Equal("Second", name);
        Assert.Equal(new[] { "First", "Second" }, fr.GetExcelSheetsName(path));

        // A file that does not exist gives empty results, not an exception, both for reading rows
        // and for listing sheets.
        string missing = Path.Combine(dir, "missing.xlsx");
        Assert.Empty(fr.FileRead(missing, "First", 0, false, 1, 0, 0, false, RFileRead.EnumFileTypes.Excel));
        Assert.Empty(fr.GetExcelSheetsName(missing));
    }

    [Fact]
    public void WorkbookAndSheets_AddCopyMoveDeleteRenameHideProtect_AreInTheSavedFile()
    {
        string path = Path.Combine(dir, "made.xlsx");
        // Trace of the sheet order. The new book's only sheet becomes Data. Extra is added after
        // it: Data, Extra. The copy of Data goes after Extra: Data, Extra, Data (2). Extra is
        // moved before Data: Extra, Data, Data (2). A sheet added before Data and deleted straight
        // away leaves that order unchanged. Hiding Extra leaves two visible sheets, and the second
        // visible one is Data (2).
        using (var xl = new RExcel())
        {
            xl.DisplayAlerts = false;
            RWorkBook book = xl.WorkBooks.Add();
            RWorkSheets sheets = book.WorkSheets;
            RWorkSheet data = sheets.Items(1);
            data.Name = "Data";
            RWorkSheet extra = sheets.Add(EnumSheetsAdd.xlAfter, data);
            extra.Name = "Extra";
            data.Copy(EnumSheetsAdd.xlAfter, extra);
            extra.Move(EnumSheetsAdd.xlBefore, data);
            sheets.Add(EnumSheetsAdd.xlBefore, data).Delete();
            extra.Visible = false;
            data.Protect("pw");
            data.Activate();
            // The view set on the active window is read back after reopening at 233, so it has to
            // survive SaveAs.
            xl.ActiveWindows.View = 2;
            Assert.Equal(2, sheets.VisibleCount());
            Assert.Equal("Data (2)", sheets.VisibleItems(2).Name);
            book.SaveAs(path);
            book.Close();
        }
        using (var xl = new RExcel())
        {
            RWorkBook book = xl.WorkBooks.Open(path);
            book.WorkSheets.GetNameList(out List<string> names);
            Assert.Equal(new[] { "Extra", "Data", "Data (2)" }, names);
            Assert.False(book.WorkSheets.Items("Extra").Visible);
            Assert.Equal(2, xl.ActiveWindows.View);
            book.WorkSheets.Items("Data (2)").Name = "Renamed";
            book.Save();
        }
        // Protection and the rename are checked with NPOI on the file after the second RExcel has
        // been disposed.
        Assert.True(Saved(path, "Data").Protect);
        Assert.NotNull(Saved(path, "Renamed"));
    }

    [Fact]
    public void Ranges_ValuesFormatsLayoutAndEdits_AreInTheSavedFile()
    {
        string path = Path.Combine(dir, "ranges.xlsx");
        using (var xl = new RExcel())
        {
            RWorkBook book = xl.WorkBooks.Add();
            RWorkSheet ws = book.WorkSheets.Items(1);
            // A1 holds the string "12" and A2 the number 30, and the formula still sums them to
            // 42. Value gives "42", while Text applies the "0.0" format and gives "42.0".
            ws.Range("A1").Value = "12";
            ws.Cells(2, 1).Value2 = 30.0;
            ws.Range("A3").Formula = "=A1+A2";
            ws.Range("A3").NumberFormatLocal = "0.0";
            Assert.Equal("42", ws.Range("A3").Value);
            Assert.Equal("42.0", ws.Range("A3").Text);
            // Traced from the three filled cells: UsedRange and CurrentRegion both span A1:A3.
            // End(xlDown) from A1 stops at row 3. Offset(1, 2) moves one row down and two columns
            // right to C2. Resize(2, 3) gives A1:C2.
            Assert.Equal("$A$1:$A$3", ws.UsedRange().Address);
            Assert.Equal("$A$1:$A$3", ws.CurrentRegion(ws.Range("A2")).Address);
            Assert.Equal(3, ws.Range("A1").End(EnumDirection.xlDown).Row);
            Assert.Equal("$C$2", ws.Range("A1").Offset(1, 2).Address);
            Assert.Equal("$A$1:$C$2", ws.Range("A1").Resize(2, 3).Address);

            ws.Range("B:B").ColumnWidth = 20.0;
            ws.Range("2:2").RowHeight = 30.0;
            ws.Range("A1:B1").ColorIndex = (int)EnumColors.xlPink;
            ws.Range("A1:B2").Borders(EnumBordersIndex.xlEdgeBottom, EnumLineStyle.xlContinuous, EnumBroderWeight.xlThick, EnumColors.xlBlack);
            using (RFont font = ws.Range("A1").Font) font.Size = 14;
            // Merge returns only the top-left cell's address, while the saved merged region covers
            // C4:D5, checked at 289.
            Assert.Equal("$C$4", ws.Merge("C4:D5").Address);

            // Trace: E1:E3 get 12, 30 and 42. F1 gets the value 42. Inserting at F1 pushes it to
            // F2. Deleting E1 shifts E2 and E3 up, leaving E1 = 30 and E2 = 42 with E3 empty.
            // Clearing E2 then gives the values asserted at 285 and 286.
            ws.Range("A1:A3").Copy(ws.Range("E1"));
            ws.Range("A3").Copy();
            ws.Range("F1").PasteSpecial(EnumPasteType.xlPasteValues, EnumPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            ws.Range("F1").Insert(EnumInsertShiftDirection.xlShiftDown);
            ws.Range("E1").Delete(EnumDeleteShiftDirection.xlShiftUp);
            ws.Range("E2").Clear();
            book.SaveAs(path);
        }
        using (var xl = new RExcel())
        {
            RWorkSheet ws = xl.WorkBooks.Open(path).WorkSheets.Items(1);
            Assert.Equal("=A1+A2", ws.Range("A3").Formula);
            Assert.Equal("42.0", ws.Range("A3").Text);
            Assert.Equal(20.0, ws.Range("B1").ColumnWidth);
            Assert.Equal(30.0, ws.Range("A2").RowHeight);
            Assert.Equal((int)EnumColors.xlPink, ws.Range("B1").ColorIndex);
            using (RFont font = ws.Range("A1").Font) Assert.Equal(14, font.Size);
            Assert.Equal(new[] { "30", "", "" }, new[] { "E1", "E2", "E3" }.Select(a => ws.Range(a).Value));
            Assert.Equal(new object[] { null, 42.0 }, new[] { "F1", "F2" }.Select(a => ws.Range(a).ValueObject));
        }
        ISheet s = Saved(path, "Sheet1");
        Assert.Equal("C4:D5", s.GetMergedRegion(0).FormatAsString());
        // NPOI indexes are zero-based, so this is B2. xlEdgeBottom on A1:B2 marks only the range's
        // bottom row, which is why A1 has no bottom border.
        Assert.Equal(NPOI.SS.UserModel.BorderStyle.Thick, s.GetRow(1).GetCell(1).CellStyle.BorderBottom);
        Assert.Equal(NPOI.SS.UserModel.BorderStyle.None, s.GetRow(0).GetCell(0).CellStyle.BorderBottom);
    }

    [Fact]
    public void PrintOut_PrintsTheSheetOnThePrinterWithItsPageBreaks()
    {
        // Other tests print to the same folder: this job's PDF is the new one holding this tag.
        string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // Only files not present before printing are considered, because other tests write PDFs
        // into the same folder.
        var before = new HashSet<string>(Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir) : new string[0]);
        // The eight-character tag is written into every cell, so this job's PDF can be recognized
        // by its text.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8), path = Path.Combine(dir, "print.xlsx");
        using (var xl = new RExcel())
        {
            RWorkBook book = xl.WorkBooks.Add();
            RWorkSheet ws = book.WorkSheets.Items(1);
            for (int r = 1; r <= 4; r++) ws.Cells(r, 1).Value = tag + "-" + r;
            // A break at A3 puts rows 1 and 2 on page one and rows 3 and 4 on page two. The breaks
            // are reset after printing, so the saved file has none while the printout keeps them.
            ws.HPageBreaks("A3");
            ws.PrintOut("PDF");
            ws.ResetAllPageBreaks();
            book.SaveAs(path);
        }
        Assert.Empty(Saved(path, "Sheet1").RowBreaks);
        string pdf = null;
        // Polls up to 300 times at 100 ms, about 30 seconds, and takes the first new file whose
        // extracted text contains the tag.
        for (int i = 0; i < 300 && pdf == null; i++)
        {
            System.Threading.Thread.Sleep(100);
            if (Directory.Exists(pdfDir))
                pdf = Directory.GetFiles(pdfDir).Where(p => !before.Contains(p)).FirstOrDefault(p => Run("pdftotext", p + " -").Contains(tag));
        }
        // pdftotext's -f and -l select one page and "-" writes to standard output. Splitting on
        // spaces, newlines and form feeds leaves only the cell values, so each page must hold
        // exactly its two rows.
        Func<int, string[]> page = n => Run("pdftotext", "-f " + n + " -l " + n + " " + pdf + " -").Split(new[] { ' ', '\n', '\f' }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { tag + "-1", tag + "-2" }, page(1));
        Assert.Equal(new[] { tag + "-3", tag + "-4" }, page(2));
        File.Delete(pdf);
    }

    static string Run(string exe, string args)
    {
        // Standard output is read to the end before WaitForExit, so the tool can finish writing
        // before the wait.
        var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        string s = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return s;
    }

    [Fact]
    public void Window_PreviewsTheChosenSheetAndExportsItsShownRows()
    {
        string path = Book(), outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        // The window runs the generators from Application.StartupPath, so they are copied there
        // from the test's build folder.
        foreach (string gen in new[] { "QRGen.exe", "GS1Gen.exe", "JanGen.exe" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, gen), Path.Combine(Application.StartupPath, gen), true);
        var listed = new List<string>();
        var messages = new List<string>();
        using (var f = new frmMain())
        using (var timer = new Timer { Interval = 100 })
        {
            f.Show();
            // The file dialog gets the path typed in, the sheet dialog the second name, message boxes are read.
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a dialog changes
                // Application.OpenForms while it is being looped over.
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Each form is identified by reflection on private fields. GetField gives null
                    // on forms that lack the field, so a form holding a FileDialog in "owner" is
                    // treated as the file dialog, and one with "msgbox_text" as a message box.
                    var owner = m.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(m) as FileDialog;
                    var text = m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner != null)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).PerformClick();
                    }
                    else if (m is frmLabelXlsSheets sheets)
                    {
                        var lst = (ListBox)typeof(frmLabelXlsSheets).GetField("lstSheet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sheets);
                        listed.AddRange(lst.Items.Cast<string>());
                        // Index 1 picks the second listed sheet, "Second", which the following
                        // assertions expect.
                        lst.SelectedIndex = 1;
                        m.DialogResult = DialogResult.OK;
                    }
                    else if (text != null)
                    {
                        messages.Add((string)text.GetValue(m));
                        // Setting DialogResult closes the modal box; answering No keeps a question
                        // from going ahead.
                        m.DialogResult = DialogResult.No;
                    }
                }
            };
            timer.Start();
            var grid = Ctl<RDataGridView>(f, "grdQRData");
            // Takes the first cell of up to three grid rows. After the two visible data rows the
            // third shows "", which proves hidden rows 2 and 4 were left out.
            Func<object[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells[0].Value).ToArray();

            // The handler is called directly. Any modal dialog it opens runs its own message loop,
            // so timer ticks still fire and answer it.
            Invoke(f, "btnReadFilePath_Click");
            Assert.Equal(path, Ctl<RTextBox>(f, "txtQRReadFilePath").Text);
            Assert.Equal("First", Ctl<RTextBox>(f, "txtQRSheet").Text);
            Assert.Equal(new object[] { "a1", "a3", "" }, shown());
            Assert.Equal("b1", grid.Rows[0].Cells[1].Value);

            Invoke(f, "btnSheet_Click");
            Assert.Equal(new[] { "First", "Second" }, listed);
            Assert.Equal("Second", Ctl<RTextBox>(f, "txtQRSheet").Text);
            Assert.Equal(new object[] { "ABC-1", "漢字3", "" }, shown());

            Ctl<RadioButton>(f, "rdoQRFileTypePng").Checked = true;
            Ctl<CheckBox>(f, "chkQRAutoFileName").Checked = true;
            Ctl<RTextBox>(f, "txtQROutFolderPath").Text = outDir;
            // With automatic names the files are numbered from 00001, one per shown row of
            // "Second", and each is decoded back with zbarimg.
            Invoke(f, "btnOk_Click");
        }
        Assert.Contains("終了しました。", messages);
        Assert.Equal(new[] { "00001.png", "00002.png" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n));
        Assert.Equal(new[] { "ABC-1", "漢字3" }, new[] { "00001.png", "00002.png" }.Select(n => ExportTests.Decode(Path.Combine(outDir, n))));
    }

    /// <summary>
    /// Calls a private event handler of the window with a null sender and empty event arguments.
    /// </summary>
    static void Invoke(frmMain f, string handler) =>
        typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
}
