/*
 * Drives the barcode input user controls on a shown form and checks that their properties read
 * back as set, what the check-digit label shows, and the messages their data checks throw. Each
 * theory row picks a symbology and option, fills the fields and expects VerifyInputData to pass.
 * It then swaps in bad data and expects an Exception whose message starts with the row's prefix.
 * The file-column test feeds delimited lines to a grid and fires its protected double-click
 * through reflection. The last test drives the CODE128 control-code dialog and the alignment
 * buttons. Find and Show are the helpers every test shares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalraNor.PrineRio.AutoInput;
using DalraNor.PrineRio.BarcodeInput;
using DalraNor.PrineRio.FileColumnInput;
using DalraNor.PrineRio.SelectAlign;
using Xunit;
using B = DalraNor.PrineRio.REnum.EnumBarcode;

// The barcode input hosts on a form on the Xvfb display; check digits and data checks go through
// RPrineRio to the SBar2012 stand-in, post codes to the YuBar one.
[Collection("WinForms")]
public class InputPanelTests
{
    /// <summary>
    /// Message prefixes shared by many rows; rows that name a field build on them, e.g. "JANの" +
    /// Len, so Assert.StartsWith still matches.
    /// </summary>
    const string Len = "桁数が不正です。", Str = "データの内容が不正です。", Over = "終了番号の桁数がオーバーしているため指定されたデータを作成できません。";

    static T Find<T>(Control c, string name) where T : Control
    {
        // Searches all descendants and returns the first match, or null when none has that name;
        // the cast passes null through, so callers can use ?.Text and compare with a null
        // expectation.
        return (T)c.Controls.Find(name, true).FirstOrDefault();
    }

    static T Show<T>(Form f, T c) where T : Control
    {
        // The control is added before Show so it lives on a visible form; in WinForms a child's
        // Visible reads false while its parent is hidden, so the tests assert visibility only
        // after this.
        f.Controls.Add(c);
        f.Show();
        return c;
    }

    /// <summary>
    /// Columns: symbology, option, the check digit, start and stop codes written and read back,
    /// good Data1 and Data2, expected check-digit label (null when the panel has no lblCheckDigit),
    /// bad Data1, and the expected message prefix.
    /// </summary>
    [Theory]
    [InlineData(B.JAN, 0, 0, -1, -1, "490123456789", "", "4", "49012345678", Len)]
    [InlineData(B.JAN, 1, 0, -1, -1, "490123456789 12345", "", "4", "490123456789 1234", "JANの" + Len)]
    [InlineData(B.JAN, 2, 0, -1, -1, "4901234", "", "7", "490123", Len)]
    [InlineData(B.UPC, 0, 0, -1, -1, "03600029145", "", "2", "0360002914", Len)]
    [InlineData(B.UPC, 1, 0, -1, -1, "0123456", "", "5", "012345", Len)]
    [InlineData(B.ITF, 0, 1, -1, -1, "1234567", "", "0", "12A4", Str)]
    [InlineData(B.ITF, 1, 1, -1, -1, "1490123456789", "", "1", "149012345678", Len)]
    [InlineData(B.NW7, 0, 1, 0, 1, "123456", "", "-", "12X4", Str)]
    [InlineData(B.CODE39, 0, 1, -1, -1, "ABC-123", "", "W", "abc", Str)]
    [InlineData(B.CODE128, 0, -1, 1, -1, "Abc123", "", null, "Abcあ", Str)]
    [InlineData(B.GS1_128, 0, -1, -1, -1, "(01)04912345678904(17)250101(10)ABC", "", null, "(01)123", "データ部の長さが不正です。")]
    [InlineData(B.GS1_128, 1, -1, -1, -1, "9190123451234567890123456789012345678901234", "", "5", "919012345123456789012345678901234567890123", "データの長さが不正です。")]
    [InlineData(B.GS1_128, 2, -1, -1, -1, "04912345600000001", "", "1", "0491234560000000", Len)]
    [InlineData(B.GS1_128, 3, -1, -1, -1, "(10)ABC123", "", null, "(01)123", "データ部の長さが不正です。")]
    [InlineData(B.GS1DATABAR, 0, -1, -1, -1, "0491234567890", "(17)250101", "4", "049123456789", "(01)の" + Len)]
    [InlineData(B.GS1DATABAR, 2, -1, -1, -1, "0491234567890", "", "4", "049123456789", "(01)の" + Len)]
    [InlineData(B.GS1DATABAR, 3, -1, -1, -1, "0491234567890", "", "4", "049123456789", "(01)の" + Len)]
    [InlineData(B.GS1DATABAR, 4, -1, -1, -1, "0491234567890", "", "4", "2491234567890", "(01)の先頭1桁(梱包インジケータ)は「0」または「1」で入力してください。")]
    [InlineData(B.GS1DATABAR, 5, -1, -1, -1, "(01)04912345678904(17)250101", "", null, "(01)123", "データ部の長さが不正です。")]
    [InlineData(B.YUBAR, 0, -1, -1, -1, "1000001", "1-2-3", null, "100000A", "郵便番号が不正です。")]
    public void BarcodeInputPanels(B bar, int option, int cd, int start, int stop, string data1, string data2, string label, string bad, string message)
    {
        using (var f = new Form())
        {
            var host = Show(f, new RBarcodeInput());
            // SetBarcode is called before the field setters, and the read-back below checks that
            // the values set after it are kept.
            host.SetBarcode(bar, option);
            host.CheckDigit = cd;
            host.StartCode = start;
            host.StopCode = stop;
            host.Data1 = data1;
            host.Data2 = data2;
            // The host's first child must hold a visible control once SetBarcode has run and the
            // form is shown.
            Assert.True(host.Controls[0].Controls[0].Visible);
            // All five values are compared as one array, so a failure shows every field at once.
            Assert.Equal(new object[] { cd, start, stop, data1, data2 }, new object[] { host.CheckDigit, host.StartCode, host.StopCode, host.Data1, host.Data2 });
            // Shows the check digit computed from the good data, e.g. JAN 490123456789 gives 4; a
            // Label's Text is never null, so a null expectation means no lblCheckDigit exists, as
            // for CODE128 and the post code.
            Assert.Equal(label, Find<Label>(host, "lblCheckDigit")?.Text);
            // The good data must pass; any exception here fails the row before the bad-data step.
            host.VerifyInputData();
            host.Data1 = bad;
            // Assert.Throws wants exactly System.Exception, not a subclass; StartsWith allows
            // extra text after the prefix.
            Assert.StartsWith(message, Assert.Throws<Exception>(() => host.VerifyInputData()).Message);
        }
    }

    /// <summary>
    /// Same pattern for the sequential-number panel, split into head string and start number; a
    /// startNum of -1 skips the numeric read-back, and a badStartNum of -1 keeps the good start
    /// number so only the head string is faulted.
    /// </summary>
    [Theory]
    [InlineData(B.JAN, 0, 0, -1, "490123456789", -1, "", "4", "49012345678", -1, Len)]
    [InlineData(B.JAN, 1, 0, -1, "490123456789 12345", -1, "", "4", "490123456789 1234", -1, "JANの" + Len)]
    [InlineData(B.JAN, 2, 0, -1, "4901234", -1, "", "7", "490123", -1, Len)]
    [InlineData(B.UPC, 0, 0, -1, "036000", 29145, "", null, "03600", -1, "開始番号の" + Len)]
    [InlineData(B.UPC, 1, 0, -1, "0123456", -1, "", "5", "012345", -1, Len)]
    [InlineData(B.ITF, 0, 1, -1, "12", 345, "", null, "12", 999999, Over)]
    [InlineData(B.ITF, 1, 1, -1, "14901234", 56789, "", null, "14901234", 99999, "終了番号の" + Len)]
    [InlineData(B.NW7, 0, 1, -1, "12", 345, "", null, "1X", -1, "先頭に付ける文字が不正です")]
    [InlineData(B.CODE39, 0, 1, -1, "AB-", 12, "", null, "ab", -1, Str)]
    [InlineData(B.CODE39, 0, 1, -1, "AB-", 12, "", null, "AB-", 999999, Over)]
    [InlineData(B.CODE128, 0, -1, 1, "Ab", 12, "", null, "Abあ", -1, Str)]
    [InlineData(B.GS1_128, 0, -1, -1, "(01)04912345678904(21)", 1, "", null, "(01)123(21)", -1, "データ部の長さが不正です。")]
    [InlineData(B.GS1_128, 1, -1, -1, "9190123451234567890123456789012345678901234", -1, "", "5", "", -1, "データの長さが不正です。")]
    [InlineData(B.GS1_128, 2, -1, -1, "049123456000", 1, "", null, "04912345600", -1, "開始番号の" + Len)]
    [InlineData(B.GS1_128, 3, -1, -1, "(10)ABC(21)", 1, "", null, "(01)123(21)", -1, "データ部の長さが不正です。")]
    [InlineData(B.GS1DATABAR, 0, -1, -1, "04912345", 67890, "(17)250101", null, "0491234", -1, "(01)の開始番号の" + Len)]
    [InlineData(B.GS1DATABAR, 4, -1, -1, "04912345", 67890, "", null, "24912345", -1, "(01)の先頭1桁(梱包インジケータ)は「0」または「1」で入力してください。")]
    [InlineData(B.GS1DATABAR, 5, -1, -1, "(01)04912345678904(21)", 1, "(17)250101", null, "(01)123(21)", -1, "データ部の長さが不正です。")]
    [InlineData(B.YUBAR, 0, -1, -1, "1000001", -1, "1-2-3", null, "100000A", -1, "郵便番号が不正です。")]
    public void AutoInputPanels(B bar, int option, int cd, int start, string head, int startNum, string data2, string label, string badHead, int badStartNum, string message)
    {
        using (var f = new Form())
        {
            var host = Show(f, new RAutoInputBarcode());
            host.SetBarcode(bar, option);
            host.CheckDigit = cd;
            host.StartCode = start;
            host.HeadStr = head;
            // Format 5, increment 2, add 3 and copies 4 are all distinct, so a getter returning
            // another property's value shows up in the asserts.
            host.Format = 5;
            host.StartNum = startNum;
            host.IncNum = 2;
            host.AddNum = 3;
            host.CopyNum = 4;
            host.Data2 = data2;
            Assert.True(host.Controls[0].Controls[0].Visible);
            Assert.Equal(new object[] { cd, start, head, 4, data2 }, new object[] { host.CheckDigit, host.StartCode, host.HeadStr, host.CopyNum, host.Data2 });
            // Only rows with a real start number check the four numeric fields.
            if (startNum >= 0)
                Assert.Equal(new[] { startNum, 5, 2, 3 }, new[] { host.StartNum, host.Format, host.IncNum, host.AddNum });
            Assert.Equal(label, Find<Label>(host, "lblCheckDigit")?.Text);
            // Called before the good-data check, so VerifyInputData runs on the state SetCalcNum
            // leaves.
            host.SetCalcNum();
            host.VerifyInputData();
            host.HeadStr = badHead;
            // Some rows fault only the number, e.g. ITF and CODE39 keep the good head and set
            // 999999, expecting Over.
            if (badStartNum >= 0) host.StartNum = badStartNum;
            Assert.StartsWith(message, Assert.Throws<Exception>(() => host.VerifyInputData()).Message);
        }
    }

    /// <summary>
    /// The grid pick is column index 2, which shows up as 3 in Column; One and QR yield just that,
    /// the other types add further values, e.g. YuBar 3,2 and GS1DataBar 3,-1.
    /// </summary>
    [Theory]
    [InlineData(RFileColumnInput.EnumInputType.One, "3")]
    [InlineData(RFileColumnInput.EnumInputType.Medical128, "3,2,3,4,5,6,7")]
    [InlineData(RFileColumnInput.EnumInputType.GS1DataBar, "3,-1")]
    [InlineData(RFileColumnInput.EnumInputType.QR, "3")]
    [InlineData(RFileColumnInput.EnumInputType.YuBar, "3,2")]
    public void FileColumnInputPicksColumnByDoubleClick(RFileColumnInput.EnumInputType type, string columns)
    {
        using (var f = new Form())
        {
            var host = Show(f, new RFileColumnInput());
            host.InputType = type;
            // Three comma-separated lines give a grid of 2 rows and 4 columns, so one of the three
            // lines is not counted as a row.
            host.SetDispData(new List<string> { "a,b,c,d", "1,2,3,4", "5,6,7,8" }, ",");
            var grid = Find<DataGridView>(host, "grdData");
            Assert.Equal(new[] { 2, 4 }, new[] { grid.RowCount, grid.ColumnCount });
            // OnCellDoubleClick is protected, so it is invoked through reflection to raise the
            // double-click on column 2, row 0 as a user would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
            // Column is joined so the whole array is compared as one string.
            Assert.Equal(columns, string.Join(",", host.Column));
        }
    }

    /// <summary>
    /// Selects "BC" in ABCD (start 1, length 2), then inserts FNC1 and GS from the dialog; the
    /// selection is replaced, giving A[FNC1][GS]D, and the caret ends after the insert: 1 + 6 + 4 =
    /// 11.
    /// </summary>
    [Fact]
    public void Code128ControlCodeAndAlignButtons()
    {
        using (var f = new Form())
        {
            var host = Show(f, new RBarcodeInput());
            host.SetBarcode(B.CODE128, 0);
            host.Data1 = "ABCD";
            var txt = Find<TextBox>(host, "txtData");
            txt.SelectionStart = 1;
            txt.SelectionLength = 2;
            Find<Button>(host, "btnCode").PerformClick();
            // Single fails on zero or several open dialogs, so exactly one must have been opened
            // by the button click.
            var dlg = Application.OpenForms.OfType<RBarcodeCode128CtrlCode>().Single();
            Find<Button>(dlg, "btnAFnc1").PerformClick();
            Find<Button>(dlg, "btnAGs").PerformClick();
            Assert.Equal("A[FNC1][GS]D", host.Data1);
            Assert.Equal(11, txt.SelectionStart);

            // The alignment buttons share the form; clicking centre-bottom must make
            // GetActiveAlign report BottomCenter.
            var align = Show(f, new RSelectAlignButtons());
            Find<Button>(align, "btnAlignCenterBottom").PerformClick();
            Assert.Equal(ContentAlignment.BottomCenter, align.GetActiveAlign());
        }
    }
}
