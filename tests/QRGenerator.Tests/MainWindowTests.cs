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
    const string Key = @"Software\Melvatec\BarcodeDotImageV1.0\";

    public MainWindowTests() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); }
    public void Dispose() { Registry.CurrentUser.DeleteSubKeyTree(Key, false); }

    internal static T Ctl<T>(frmMain f, string name) =>
        (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

    [Fact]
    public void Start_OpensOnQRTabWithThreeTabsAndDefaults()
    {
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
}
