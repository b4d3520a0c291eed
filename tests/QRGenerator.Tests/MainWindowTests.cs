/*
 * Tests the main form's startup defaults, the settings it stores in the current user's registry on
 * close and restores on the next start, and the rules that tie output type to units, colour depth,
 * dpi and GS1 minimum heights. A separate test starts the real executable with another process's
 * id. Private controls are read by field name through reflection with Ctl. The constructor and
 * Dispose both delete the settings key, so each test starts with no stored settings and leaves
 * none behind.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using QRGenerator;
using Xunit;

/// <summary>The program's window: start (P1) and settings kept across starts (P2).</summary>
[Collection("WinForms")]
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// Key under HKEY_CURRENT_USER where the form keeps its settings; with it deleted the form
    /// falls back to its defaults.
    /// </summary>
    const string Key = @"Software\Melvatec\BarcodeDotImageV1.0\";

    /// <summary>
    /// The false argument lets the delete succeed when the key is absent, as on a first run.
    /// </summary>
    public MainWindowTests() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); }
    public void Dispose() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); }

    /// <summary>
    /// Reads a private instance field by name; a wrong name makes GetField return null and the call
    /// throws NullReferenceException.
    /// </summary>
    internal static T Ctl<T>(frmMain f, string name) =>
        (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

    [Fact]
    public void Start_OpensOnQRTabWithThreeTabsAndDefaults()
    {
        // The form is never shown here, so the values checked are those set during construction.
        using (var f = new frmMain())
        {
            var tab = Ctl<TabControl>(f, "tab");
            Assert.Equal(3, tab.TabPages.Count);
            Assert.Same(Ctl<TabPage>(f, "tabQR"), tab.SelectedTab);
            Assert.EndsWith(" デモ版", f.Text);
            // Registry defaults: EPS, level M, automatic version, quiet zone on, 96 dpi.
            Assert.True(Ctl<RadioButton>(f, "rdoQRFileTypeEps").Checked);
            Assert.True(Ctl<RadioButton>(f, "rdoLVM").Checked);
            Assert.Equal(0, Ctl<ComboBox>(f, "cmbVer").SelectedIndex);
            Assert.True(Ctl<RadioButton>(f, "rdoQZOn").Checked);
            Assert.Equal(96, Ctl<CustomComponent.RNumTextBox>(f, "txtQRDpi").DataValue);
            Assert.True(Ctl<RadioButton>(f, "rdoJanFileTypeEps").Checked);
            Assert.Equal(0, Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex);
        }
    }

    [Fact]
    public void Close_SavesSettingsThatTheNextStartRestores()
    {
        using (var f = new frmMain())
        {
            // Shown first so that Close below goes through the form's closing path, which writes
            // the settings the second form reads back.
            f.Show();
            Ctl<RadioButton>(f, "rdoQRFileTypePng").Checked = true;
            Ctl<CustomComponent.RNumTextBox>(f, "txtQRDpi").DataValue = 300;
            Ctl<CustomComponent.RTextBox>(f, "txtQROutFolderPath").Text = "/tmp/qr-out";
            Ctl<RadioButton>(f, "rdoGS1FileTypeBmp").Checked = true;
            Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex = 5;
            Ctl<RadioButton>(f, "rdoJanFileTypeGif").Checked = true;
            Ctl<ComboBox>(f, "cmbCheckDigit").SelectedIndex = 2;
            f.Close();
        }
        // A new instance with the key still present must restore each value set above.
        using (var f = new frmMain())
        {
            Assert.True(Ctl<RadioButton>(f, "rdoQRFileTypePng").Checked);
            Assert.Equal(300, Ctl<CustomComponent.RNumTextBox>(f, "txtQRDpi").DataValue);
            Assert.Equal("/tmp/qr-out", Ctl<CustomComponent.RTextBox>(f, "txtQROutFolderPath").Text);
            Assert.True(Ctl<RadioButton>(f, "rdoGS1FileTypeBmp").Checked);
            Assert.Equal(5, Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex);
            Assert.True(Ctl<RadioButton>(f, "rdoJanFileTypeGif").Checked);
            Assert.Equal(2, Ctl<ComboBox>(f, "cmbCheckDigit").SelectedIndex);
        }
    }
    [Fact]
    public void FormRules_UnitsSwapDepthsFollowTheTypeAndGS1MinimumsFollowTypeAndModule()
    {
        using (var f = new frmMain())
        {
            f.Show();
            var cell = Ctl<CustomComponent.RNumTextBox>(f, "txtCellSize");
            // Cell size keeps one value per unit: 2.5 under EPS, PNG then shows the dot value 1; 6
            // set under PNG is kept for GIF, and EPS returns to 2.5.
            cell.DataValue = 2.5;                                  // mm, EPS
            Ctl<RadioButton>(f, "rdoQRFileTypePng").Checked = true;
            Assert.Equal(1, cell.DataValue);                       // the dots kept for raster
            cell.DataValue = 6;
            Ctl<RadioButton>(f, "rdoQRFileTypeEps").Checked = true;
            Assert.Equal(2.5, cell.DataValue);
            Assert.False(Ctl<Panel>(f, "pnlQRDpi").Visible);

            // GIF forces 8-bit colour and disables 24-bit; JPEG forces 24-bit, disables 8-bit and
            // shows the dpi panel, which EPS and GIF hide.
            Ctl<RadioButton>(f, "rdoQRFileTypeGif").Checked = true;
            Assert.Equal(6, cell.DataValue);
            Assert.True(Ctl<RadioButton>(f, "rdoQRColorBit8").Checked);
            Assert.False(Ctl<RadioButton>(f, "rdoQRColorBit24").Enabled);
            Assert.False(Ctl<Panel>(f, "pnlQRDpi").Visible);
            Ctl<RadioButton>(f, "rdoQRFileTypeJpeg").Checked = true;
            Assert.True(Ctl<RadioButton>(f, "rdoQRColorBit24").Checked);
            Assert.False(Ctl<RadioButton>(f, "rdoQRColorBit8").Enabled);
            Assert.True(Ctl<Panel>(f, "pnlQRDpi").Visible);

            Ctl<RadioButton>(f, "rdoGS1FileTypePng").Checked = true;
            Ctl<CustomComponent.RNumTextBox>(f, "txtGS1Module").DataValue = 2;
            // Minimum heights are module counts times the module size 2: Stacked gives 5 × 2 = 10
            // and 7 × 2 = 14, Omnidirectional 33 × 2 = 66.
            Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex = 2;   // Stacked: 5 and 7 modules
            Assert.Equal("10", Ctl<Label>(f, "lblMinHeight").Text);
            Assert.Equal("14", Ctl<Label>(f, "lblMinStackUnderHeight").Text);
            Ctl<ComboBox>(f, "cmbGS1DataBar").SelectedIndex = 0;   // Omnidirectional: 33 modules
            Assert.Equal("66", Ctl<Label>(f, "lblMinHeight").Text);
            // The click handler is private, so it is invoked through reflection with a null
            // sender; afterwards the GS1 height holds the minimum 66 and the 2D height holds 4.
            typeof(frmMain).GetMethod("btnMinHeight_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            Assert.Equal(66, Ctl<CustomComponent.RNumTextBox>(f, "txtGS1Height").DataValue);
            Assert.Equal(4, Ctl<CustomComponent.RNumTextBox>(f, "txt2DHeight").DataValue);
        }
    }
    [Fact]
    public void Start_WithAProcessIdEndsThatProcessFirst()
    {
        // A process started to sleep 60 seconds must exit within 30, which happens only if the
        // program ends it when given its id as the argument.
        var other = System.Diagnostics.Process.Start("sleep", "60");
        var program = System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QRGenerator.exe"), other.Id.ToString());
        try { Assert.True(other.WaitForExit(30000)); }
        finally { program.Kill(); }
    }
}
