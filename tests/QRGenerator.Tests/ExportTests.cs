/*
 * Tests the main window's export through the generator programs, with one window, one output
 * folder and a fresh registry state per test. A timer reads every message box and frmError and
 * then closes it with No, so the handlers, called directly by reflection, never block on a modal
 * dialog. Each test sets controls, picks a tab and runs the OK handler, then decodes the written
 * images with zbarimg or checks the recorded messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using CustomComponent;
using QRGenerator;
using Xunit;
using static MainWindowTests;

/// <summary>Export from the window through the generator programs (P3-P8).</summary>
[Collection("WinForms")]
public class ExportTests : IDisposable
{
    /// <summary>
    /// A unique folder per test instance; outDir lies inside it, so deleting it in Dispose removes
    /// all output.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "qrgen-" + Guid.NewGuid().ToString("N"));
    readonly string outDir;
    readonly frmMain f;
    readonly Timer timer = new Timer { Interval = 100 };
    /// <summary>What the message boxes said, and the lines frmError listed.</summary>
    readonly List<string> messages = new List<string>();

    public ExportTests()
    {
        // Clears saved settings so the window starts from its defaults.
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\Melvatec\BarcodeDotImageV1.0\", false);
        outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        // The window runs the generators from its own folder, which under the test host is the
        // host's folder: they are put there as the program's build puts them beside it.
        foreach (string gen in new[] { "QRGen.exe", "GS1Gen.exe", "JanGen.exe" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, gen), Path.Combine(Application.StartupPath, gen), true);
        f = new frmMain();
        f.Show();
        // Modal boxes are answered as a user would: read, then closed (No to "cancel?").
        timer.Tick += (s, e) =>
        {
            foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
            {
                var text = m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Other forms are skipped with continue, so only message boxes and frmError are
                // answered. frmError contributes every line of its Data.
                if (text != null) messages.Add((string)text.GetValue(m));
                else if (m is frmError err) messages.AddRange(err.Data);
                else continue;
                m.DialogResult = DialogResult.No;
            }
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
        f.Dispose();
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\Melvatec\BarcodeDotImageV1.0\", false);
        Directory.Delete(dir, true);
    }

    string Csv(params string[] lines)
    {
        string path = Path.Combine(dir, "in.csv");
        // The input files are written in Shift-JIS, so the Japanese test data is stored in that
        // encoding.
        File.WriteAllLines(path, lines, Encoding.GetEncoding("shift_jis"));
        return path;
    }

    /// <summary>
    /// Control names are built from the prefix, so "Jan" gives txtJanReadFilePath and
    /// txtJanOutFolderPath. The tab is selected before the OK handler runs.
    /// </summary>
    void Run(string tabName, string prefix, string input)
    {
        Ctl<TabControl>(f, "tab").SelectedTab = Ctl<TabPage>(f, tabName);
        Ctl<RTextBox>(f, "txt" + prefix + "ReadFilePath").Text = input;
        Ctl<RTextBox>(f, "txt" + prefix + "OutFolderPath").Text = outDir;
        Invoke("btnOk_Click", null, EventArgs.Empty);
    }

    internal static string Decode(string path)
    {
        // -q suppresses zbarimg's status output and --raw prints only the decoded data. The
        // trailing newline is trimmed.
        var p = Process.Start(new ProcessStartInfo("zbarimg", "-q --raw \"" + path + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        string s = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return s.TrimEnd('\n');
    }

    [Fact]
    public void Preview_ShowsTheRowsAndADoubleClickedColumnGoesToTheActiveBox()
    {
        string txt = Path.Combine(dir, "in.txt");
        File.WriteAllLines(txt, new[] { "a1\tb1\tc1", "a2\tb2\tc2" }, Encoding.GetEncoding("shift_jis"));
        Ctl<RTextBox>(f, "txtQRReadFilePath").Text = txt;
        Invoke("btnReload_Click", null, EventArgs.Empty);
        var grid = Ctl<RDataGridView>(f, "grdQRData");
        // Columns are headed with a number from 1, and rows carry one-based numbers in their
        // header cells.
        Assert.Equal(new[] { "列1", "列2", "列3" }, grid.Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText));
        Assert.Equal(new object[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
        Assert.Equal("b2", grid[1, 1].Value);

        var box = Ctl<RNumTextBox>(f, "txtQRColumnFileName");
        // Entering the file-name column box makes it the active box. Double-clicking a cell in
        // column index 2 then sets that box to the one-based column 3.
        Invoke("txtColumn_Enter", box, EventArgs.Empty);
        Invoke("grdData_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, 0));
        Assert.Equal(3, box.DataValue);
    }

    void Invoke(string handler, object sender, EventArgs e) =>
        typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new[] { sender, e });

    [Fact]
    public void QR_WritesOneImagePerRowNamedInOrderOrFromTheNameColumn()
    {
        string input = Csv("ABC-123,first", "漢字かな,second", "x y z,third");
        Ctl<RadioButton>(f, "rdoQRFileTypePng").Checked = true;
        Ctl<RNumTextBox>(f, "txtCellSize").DataValue = 4;
        Ctl<CheckBox>(f, "chkQRAutoFileName").Checked = true;
        Run("tabQR", "QR", input);
        Assert.Equal(new[] { "ABC-123", "漢字かな", "x y z" },
            new[] { "00001.png", "00002.png", "00003.png" }.Select(n => Decode(Path.Combine(outDir, n))));

        Ctl<RadioButton>(f, "rdoQRFileTypeBmp").Checked = true;
        Ctl<RadioButton>(f, "rdoQRColorBit1").Checked = true;
        Ctl<CheckBox>(f, "chkQRAutoFileName").Checked = false;
        // Names are now taken from column 2, so the second row's image is "second.bmp".
        Ctl<RNumTextBox>(f, "txtQRColumnFileName").DataValue = 2;
        Run("tabQR", "QR", input);
        Assert.Equal("漢字かな", Decode(Path.Combine(outDir, "second.bmp")));
        // One completion message per run, two runs in all.
        Assert.Equal(2, messages.Count(m => m == "終了しました。"));
    }

    [Fact]
    public void GS1DataBar_WritesDecodableSymbols()
    {
        Ctl<RadioButton>(f, "rdoGS1FileTypePng").Checked = true;
        Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex = 0;   // Omnidirectional
        Ctl<CheckBox>(f, "chkGS1AutoFileName").Checked = true;
        Run("tabGS1", "GS1", Csv("(01)04912345678904", "(01)14912345678901"));
        // Any group separator zbarimg puts in the decoded data is removed before comparing with
        // the digits without parentheses.
        Assert.Equal("0104912345678904", Decode(Path.Combine(outDir, "00001.png")).Replace("\u001d", ""));
        Assert.Equal("0114912345678901", Decode(Path.Combine(outDir, "00002.png")).Replace("\u001d", ""));
    }

    [Fact]
    public void Jan_AddsTheCheckDigitAndWritesEan8ForSevenDigits()
    {
        Ctl<RadioButton>(f, "rdoJanFileTypePng").Checked = true;
        Ctl<CheckBox>(f, "chkJanAutoFileName").Checked = true;
        // Trace for the seven digits 4901234 using JanGen's weight-3 check digit: from the right,
        // 4·3 + 3·1 + 2·3 + 1·1 + 0·3 + 9·1 + 4·3 = 43, and (10 − 3) % 10 = 7, giving 49012347.
        // The 12-digit row sums to 126, so it gains 4.
        Run("tabJan", "Jan", Csv("490123456789", "4901234567894", "4901234"));
        Assert.Equal("4901234567894", Decode(Path.Combine(outDir, "00001.png")));
        Assert.Equal("4901234567894", Decode(Path.Combine(outDir, "00002.png")));
        Assert.Equal("49012347", Decode(Path.Combine(outDir, "00003.png")));
    }

    [Fact]
    public void InputErrors_AreShownAndStopTheRun()
    {
        Ctl<RadioButton>(f, "rdoJanFileTypePng").Checked = true;
        Ctl<CheckBox>(f, "chkJanAutoFileName").Checked = true;
        // The second row has ten digits, which JanGen rejects with its length error 2050.
        Run("tabJan", "Jan", Csv("490123456789", "4901234567"));
        // The generator's failure is reported from its worker thread, with the code it exited with
        // (2050, wrong length, though Linux hands on only its low 8 bits, as for 2, parameter).
        for (int i = 0; i < 100 && !messages.Any(m => m.Contains("2行目データ")); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
        Assert.Contains(messages, m => m.StartsWith("ファイル出力に失敗しました(2050)\nデータの長さが不正です\n2行目データ"));

        Ctl<CheckBox>(f, "chkJanAutoFileName").Checked = false;
        Ctl<RNumTextBox>(f, "txtJanColumnFileName").DataValue = 2;
        // Rows 1 and 2 share the name "a" and row 3 has no name. The expected lines give the
        // empty-name message first, then the duplicate message with the name and both rows.
        Run("tabJan", "Jan", Csv("490123456789,a", "490123456788,a", "490123456787,"));
        Assert.Equal(new[] { "ファイル名が未入力です。", "  ：3行目", "", "ファイル名が重複しています。", "a", "  ：1行目", "  ：2行目" },
            messages.SkipWhile(m => m != "ファイル名が未入力です。").Take(7));

        // A missing input file, then an existing input with an output folder that does not exist,
        // each give their own message.
        Run("tabJan", "Jan", Path.Combine(dir, "missing.csv"));
        Assert.Contains("読込ファイルが存在しません。", messages);
        Ctl<RTextBox>(f, "txtJanReadFilePath").Text = Csv("490123456789");
        Ctl<RTextBox>(f, "txtJanOutFolderPath").Text = Path.Combine(dir, "nowhere");
        Invoke("btnOk_Click", null, EventArgs.Empty);
        Assert.Contains("出力先フォルダが存在しません。", messages);
    }
}
