/*
 * Restores the form's saved state from a per-user registry key into the controls of three barcode
 * sections, handled one after another: QR, GS1 and Jan. Each section follows the same path: output
 * file type first, then options, sizes, colour depth, colours, resolution, input spreadsheet
 * settings and output folder. The file type has to come first, because the size fields and the
 * default colour depth read which file-type radio ended up checked. Missing entries fall back to
 * the literal defaults passed to GetValue, so an empty key still fills the controls. ChangeEpsDisp
 * and UpdateMinSize are called in between to refresh dependent display state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using CustomComponent;
using Microsoft.Win32;

namespace QRGenerator {
	public partial class frmMain : Form {
		#region Registory
		/// <summary>
		/// Overwrites the current control values with stored values or defaults; it reads from the
		/// registry and writes no values back.
		/// </summary>
		private void GetRegstry() {
			// CreateSubKey opens the key or creates it when it is missing, so on a first run every
			// GetValue returns its default. The using block closes the key after reading.
			using (RegistryKey rkApp = Registry.CurrentUser.CreateSubKey("Software\\Melvatec\\BarcodeDotImageV1.0\\")) {
				// With a null key the method returns at once and every control keeps its previous
				// value.
				if (rkApp == null) {
					return;
				}
				Int32 Val;

				// Each file-type radio is checked only when its Tag equals the stored number, so a
				// value that matches no Tag leaves all six unchecked. The default 5 applies when
				// the entry is absent.
				Val = (Int32)rkApp.GetValue("QRFileType", 5);
				rdoQRFileTypeBmp.Checked = Val == (int)rdoQRFileTypeBmp.Tag;
				rdoQRFileTypeJpeg.Checked = Val == (int)rdoQRFileTypeJpeg.Tag;
				rdoQRFileTypePng.Checked = Val == (int)rdoQRFileTypePng.Tag;
				rdoQRFileTypeTiff.Checked = Val == (int)rdoQRFileTypeTiff.Tag;
				rdoQRFileTypeGif.Checked = Val == (int)rdoQRFileTypeGif.Tag;
				rdoQRFileTypeEps.Checked = Val == (int)rdoQRFileTypeEps.Tag;
				// Called as soon as the file type is settled, before the code below reads the EPS
				// radio.
				ChangeEpsDisp();

				Val = (Int32)rkApp.GetValue("QRLevel", 0);
				rdoLVL.Checked = Val == (int)rdoLVL.Tag;
				rdoLVM.Checked = Val == (int)rdoLVM.Tag;
				rdoLVQ.Checked = Val == (int)rdoLVQ.Tag;
				rdoLVH.Checked = Val == (int)rdoLVH.Tag;

				// Index entries are cast straight to Int32, so they must be stored as DWORD
				// values, and an index beyond the list's items makes SelectedIndex throw.
				cmbVer.SelectedIndex = (Int32)rkApp.GetValue("QRVersion", 0);
				cmbMode.SelectedIndex = (Int32)rkApp.GetValue("QRMode", 0);

				Val = (Int32)rkApp.GetValue("QRQuietZone", 4);
				// Only the exact value 4 counts as on; a stored 0 or any other number selects Off.
				rdoQZOn.Checked = Val == 4;
				rdoQZOff.Checked = !(Val == 4);

				// Sizes are read through ToString and then parsed, which accepts both string and
				// numeric registry values. double.Parse follows the current culture's decimal
				// separator.
				int cs_pix = int.Parse(rkApp.GetValue("QRCellSizePix", "1").ToString());
				double cs_mm = double.Parse(rkApp.GetValue("QRCellSizeMm", "1").ToString());
				// Pixel and millimetre sizes are stored separately. The unit that matches the
				// current file type goes into DataValue and the other into Tag, so both are kept.
				// With EPS checked and default values, DataValue gets 1.0 mm and Tag gets 1 pixel.
				txtCellSize.DataValue = rdoQRFileTypeEps.Checked ? cs_mm : cs_pix;
				txtCellSize.Tag = rdoQRFileTypeEps.Checked ? cs_pix : cs_mm;

				// The default colour depth depends on the file type: GIF defaults to the 8-bit
				// radio's Tag, while JPEG and every other type default to the 24-bit one. A stored
				// QRColorBit overrides this default.
				Int32 colorbit;
				if (rdoQRFileTypeJpeg.Checked) {
					colorbit = (int)rdoQRColorBit24.Tag;
				} else if (rdoQRFileTypeGif.Checked) {
					colorbit = (int)rdoQRColorBit8.Tag;
				} else {
					colorbit = (int)rdoQRColorBit24.Tag;
				}
				Val = (Int32)rkApp.GetValue("QRColorBit", colorbit);
				rdoQRColorBit1.Checked = Val == (int)rdoQRColorBit1.Tag;
				rdoQRColorBit4.Checked = Val == (int)rdoQRColorBit4.Tag;
				rdoQRColorBit8.Checked = Val == (int)rdoQRColorBit8.Tag;
				rdoQRColorBit24.Checked = Val == (int)rdoQRColorBit24.Tag;
				rdoQRColorBit32.Checked = Val == (int)rdoQRColorBit32.Tag;

				// Colours are stored as Win32 COLORREF integers; missing entries give black cells
				// on a white background.
				picQRColorCell.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("QRCellColor", ColorTranslator.ToWin32(Color.Black)));
				picQRColorBG.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("QRBGColor", ColorTranslator.ToWin32(Color.White)));
				// The colour table is replaced only when the entry exists; otherwise
				// ColorTableByte keeps whatever it held before.
				if (rkApp.GetValue("MakeColors") != null) {
					ColorTableByte = (byte[])rkApp.GetValue("MakeColors");
				}
				txtQRDpi.DataValue = double.Parse(rkApp.GetValue("QRDpi", "96").ToString());
				// Called after the DPI is set, so the minimum size reflects the restored
				// resolution.
				UpdateMinSize();
				txtQRReadFilePath.Text = (String)rkApp.GetValue("QRInPath", "");
				txtQRSheet.Text = (String)rkApp.GetValue("QRSheet", "");
				// The sheet panel is enabled only when a sheet name was stored; an empty name
				// disables it.
				pnlQRSheet.Enabled = txtQRSheet.Text != "";

				txtQRColumn.DataValue = (Int32)rkApp.GetValue("QRColumn", 1);
				txtQRColumnFileName.DataValue = (Int32)rkApp.GetValue("QRColumnFileName", 2);
				// Flags are stored as the strings bool.ToString produces. Only an exact match with
				// "True" checks the box, and anything else leaves it clear.
				chkQRAutoFileName.Checked = (String)rkApp.GetValue("QRIsAutoFileName", false.ToString()) == true.ToString();
				txtQRStartRow.DataValue = (Int32)rkApp.GetValue("QRStartRow", 1);
				txtQROutFolderPath.Text = (String)rkApp.GetValue("QROutPath", "");


				// The GS1 section repeats the QR pattern with its own keys, and ChangeEpsDisp runs
				// again once its file type is set.
				Val = (Int32)rkApp.GetValue("GS1FileType", 5);
				rdoGS1FileTypeBmp.Checked = Val == (int)rdoGS1FileTypeBmp.Tag;
				rdoGS1FileTypeJpeg.Checked = Val == (int)rdoGS1FileTypeJpeg.Tag;
				rdoGS1FileTypePng.Checked = Val == (int)rdoGS1FileTypePng.Tag;
				rdoGS1FileTypeTiff.Checked = Val == (int)rdoGS1FileTypeTiff.Tag;
				rdoGS1FileTypeGif.Checked = Val == (int)rdoGS1FileTypeGif.Tag;
				rdoGS1FileTypeEps.Checked = Val == (int)rdoGS1FileTypeEps.Tag;
				ChangeEpsDisp();

				cmbGS1DataBar.SelectedIndex = (Int32)rkApp.GetValue("GS1Type", 0);
				cmbSegument.SelectedIndex = (Int32)rkApp.GetValue("GS1Segument", 0);

				// Each GS1 dimension below is a pixel/millimetre pair handled like the QR cell
				// size: the current unit goes to DataValue and the other to Tag.
				int qz_pix = int.Parse(rkApp.GetValue("GS1QuietZonePix", "0").ToString());
				double qz_mm = double.Parse(rkApp.GetValue("GS1QuietZoneMm", "0").ToString());
				txtGS1QuietZone.DataValue = rdoGS1FileTypeEps.Checked ? qz_mm : qz_pix;
				txtGS1QuietZone.Tag = rdoGS1FileTypeEps.Checked ? qz_pix : qz_mm;

				int wid_pix = int.Parse(rkApp.GetValue("GS1ModuleWidthPix", "1").ToString());
				double wid_mm = double.Parse(rkApp.GetValue("GS1ModuleWidthMm", "0.169").ToString());
				txtGS1Module.DataValue = rdoGS1FileTypeEps.Checked ? wid_mm : wid_pix;
				txtGS1Module.Tag = rdoGS1FileTypeEps.Checked ? wid_pix : wid_mm;

				int height_pix = int.Parse(rkApp.GetValue("GS1HeightPix", "10").ToString());
				double height_mm = double.Parse(rkApp.GetValue("GS1HeightMm", "10.0").ToString());
				txtGS1Height.DataValue = rdoGS1FileTypeEps.Checked ? height_mm : height_pix;
				txtGS1Height.Tag = rdoGS1FileTypeEps.Checked ? height_pix : height_mm;

				int height2_pix = int.Parse(rkApp.GetValue("GS1HeightSepPix", "1").ToString());
				double height2_mm = double.Parse(rkApp.GetValue("GS1HeightSepMm", "0.169").ToString());
				txtSepHeight.DataValue = rdoGS1FileTypeEps.Checked ? height2_mm : height2_pix;
				txtSepHeight.Tag = rdoGS1FileTypeEps.Checked ? height2_pix : height2_mm;

				int height3_pix = int.Parse(rkApp.GetValue("GS1Height2DPix", "2").ToString());
				double height3_mm = double.Parse(rkApp.GetValue("GS1Height2DMm", "0.338").ToString());
				txt2DHeight.DataValue = rdoGS1FileTypeEps.Checked ? height3_mm : height3_pix;
				txt2DHeight.Tag = rdoGS1FileTypeEps.Checked ? height3_pix : height3_mm;

				int StackSepHeight_pix = int.Parse(rkApp.GetValue("GS1StackSepPix", "1").ToString());
				double StackSepHeight_mm = double.Parse(rkApp.GetValue("GS1StackSepMm", "0.169").ToString());
				txtStackSepHeight.DataValue = rdoGS1FileTypeEps.Checked ? StackSepHeight_mm : StackSepHeight_pix;
				txtStackSepHeight.Tag = rdoGS1FileTypeEps.Checked ? StackSepHeight_pix : StackSepHeight_mm;

				int StackUnderHeight_pix = int.Parse(rkApp.GetValue("GS1StackUnderPix", "7").ToString());
				double StackUnderHeight_mm = double.Parse(rkApp.GetValue("GS1StackUnderMm", "1.183").ToString());
				txtStackUnderHeight.DataValue = rdoGS1FileTypeEps.Checked ? StackUnderHeight_mm : StackUnderHeight_pix;
				txtStackUnderHeight.Tag = rdoGS1FileTypeEps.Checked ? StackUnderHeight_pix : StackUnderHeight_mm;


				int colorbit_gs1;
				if (rdoGS1FileTypeJpeg.Checked) {
					colorbit_gs1 = (int)rdoGS1ColorBit24.Tag;
				} else if (rdoGS1FileTypeGif.Checked) {
					colorbit_gs1 = (int)rdoGS1ColorBit8.Tag;
				} else {
					colorbit_gs1 = (int)rdoGS1ColorBit24.Tag;
				}
				Val = (Int32)rkApp.GetValue("GS1ColorBit", colorbit_gs1);
				rdoGS1ColorBit1.Checked = Val == (int)rdoGS1ColorBit1.Tag;
				rdoGS1ColorBit4.Checked = Val == (int)rdoGS1ColorBit4.Tag;
				rdoGS1ColorBit8.Checked = Val == (int)rdoGS1ColorBit8.Tag;
				rdoGS1ColorBit24.Checked = Val == (int)rdoGS1ColorBit24.Tag;
				rdoGS1ColorBit32.Checked = Val == (int)rdoGS1ColorBit32.Tag;

				picGS1ColorBar.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("GS1BarColor", ColorTranslator.ToWin32(Color.Black)));
				picGS1ColorBG.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("GS1BGColor", ColorTranslator.ToWin32(Color.White)));
				txtGS1Dpi.DataValue = float.Parse(rkApp.GetValue("GS1Dpi", "96").ToString());
				// Runs again now that the GS1 resolution is known.
				UpdateMinSize();
				txtGS1ReadFilePath.Text = (String)rkApp.GetValue("GS1InPath", "");
				txtGS1Sheet.Text = (String)rkApp.GetValue("GS1Sheet", "");
				pnlGS1Sheet.Enabled = txtGS1Sheet.Text != "";

				txtGS1Column.DataValue = (Int32)rkApp.GetValue("GS1Column", 1);
				txtGS1Column2D.DataValue = (Int32)rkApp.GetValue("Column2D", 2);
				// Only a stored "True" checks the two-dimensional option; a missing entry leaves
				// it clear.
				chk2D.Checked = (String)rkApp.GetValue("Is2D", false.ToString()) == true.ToString();

				txtGS1ColumnFileName.DataValue = (Int32)rkApp.GetValue("GS1ColumnFileName", 2);
				chkGS1AutoFileName.Checked = (String)rkApp.GetValue("GS1IsAutoFileName", false.ToString()) == true.ToString();
				txtGS1StartRow.DataValue = (Int32)rkApp.GetValue("GS1StartRow", 1);
				txtGS1OutFolderPath.Text = (String)rkApp.GetValue("GS1OutPath", "");


				// Val keeps the Jan file-type number from here until the colour-depth read below,
				// and the size controls depend on it.
				Val = (Int32)rkApp.GetValue("JanFileType", 5);
				rdoJanFileTypeBmp.Checked = Val == (int)rdoJanFileTypeBmp.Tag;
				rdoJanFileTypeJpeg.Checked = Val == (int)rdoJanFileTypeJpeg.Tag;
				rdoJanFileTypePng.Checked = Val == (int)rdoJanFileTypePng.Tag;
				rdoJanFileTypeTiff.Checked = Val == (int)rdoJanFileTypeTiff.Tag;
				rdoJanFileTypeGif.Checked = Val == (int)rdoJanFileTypeGif.Tag;
				rdoJanFileTypeEps.Checked = Val == (int)rdoJanFileTypeEps.Tag;
				ChangeEpsDisp();

				cmbCheckDigit.SelectedIndex = (Int32)rkApp.GetValue("JanCheckDigit", 0);
				// These flags are stored as integers, not strings: 1 checks the box, any other
				// number clears it, and both default to checked.
				chkFlat.Checked = (Int32)rkApp.GetValue("JanFlat", 1) == 1;
				chkUnderString.Checked = (Int32)rkApp.GetValue("JanUnderString", 1) == 1;

				int jqz_pix = int.Parse(rkApp.GetValue("JanQuietZonePix", "0").ToString());
				double jqz_mm = double.Parse(rkApp.GetValue("JanQuietZoneMm", "0").ToString());
				txtJanQuietZone.DataValue = rdoJanFileTypeEps.Checked ? jqz_mm : jqz_pix;
				txtJanQuietZone.Tag = rdoJanFileTypeEps.Checked ? jqz_pix : jqz_mm;

				cmbSize.SelectedIndex = int.Parse(rkApp.GetValue("JanSize", "1").ToString());
				// Val still holds the Jan file-type number, so the size list is visible only when
				// that number is 5. The size panel is editable for any other type, or for type 5
				// with index 0 selected. The alternate size panel and its title show exactly when
				// the size panel is disabled. Example: type 5 with the default index 1 disables
				// pnlSize and shows pnlJanSSize.
				cmbSize.Visible = Val == 5;
				pnlSize.Enabled = Val == 5 ? cmbSize.SelectedIndex == 0 : true;
				pnlJanSSize.Visible = !pnlSize.Enabled;
				lblSizeTitle.Visible = !pnlSize.Enabled;

				int jwid_pix = int.Parse(rkApp.GetValue("JanModuleWidthPix", "2").ToString());
				double jwid_mm = double.Parse(rkApp.GetValue("JanModuleWidthMm", "0.330").ToString());
				txtJanModule.DataValue = rdoJanFileTypeEps.Checked ? jwid_mm : jwid_pix;
				txtJanModule.Tag = rdoJanFileTypeEps.Checked ? jwid_pix : jwid_mm;

				int jheight_pix = int.Parse(rkApp.GetValue("JanHeightPix", "138").ToString());
				double jheight_mm = double.Parse(rkApp.GetValue("JanHeightMm", "22.86").ToString());
				txtJanHeight.DataValue = rdoJanFileTypeEps.Checked ? jheight_mm : jheight_pix;
				txtJanHeight.Tag = rdoJanFileTypeEps.Checked ? jheight_pix : jheight_mm;

				// Uses the same default colour-depth rule as the QR and GS1 sections: GIF picks
				// the 8-bit radio, and every other type picks the 24-bit one.
				int colorbit_Jan;
				if (rdoJanFileTypeJpeg.Checked) {
					colorbit_Jan = (int)rdoJanColorBit24.Tag;
				} else if (rdoJanFileTypeGif.Checked) {
					colorbit_Jan = (int)rdoJanColorBit8.Tag;
				} else {
					colorbit_Jan = (int)rdoJanColorBit24.Tag;
				}
				Val = (Int32)rkApp.GetValue("JanColorBit", colorbit_Jan);
				rdoJanColorBit1.Checked = Val == (int)rdoJanColorBit1.Tag;
				rdoJanColorBit4.Checked = Val == (int)rdoJanColorBit4.Tag;
				rdoJanColorBit8.Checked = Val == (int)rdoJanColorBit8.Tag;
				rdoJanColorBit24.Checked = Val == (int)rdoJanColorBit24.Tag;
				rdoJanColorBit32.Checked = Val == (int)rdoJanColorBit32.Tag;

				picJanColorBar.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("JanBarColor", ColorTranslator.ToWin32(Color.Black)));
				picJanColorBG.BackColor = ColorTranslator.FromWin32((int)rkApp.GetValue("JanBGColor", ColorTranslator.ToWin32(Color.White)));
				txtJanDpi.DataValue = float.Parse(rkApp.GetValue("JanDpi", "96").ToString());
				txtJanReadFilePath.Text = (String)rkApp.GetValue("JanInPath", "");
				txtJanSheet.Text = (String)rkApp.GetValue("JanSheet", "");
				pnlJanSheet.Enabled = txtJanSheet.Text != "";

				// Data column, file-name column and start row default to 1, 2 and 1, matching the
				// other sections.
				txtJanColumn.DataValue = (Int32)rkApp.GetValue("JanColumn", 1);
				txtJanColumnFileName.DataValue = (Int32)rkApp.GetValue("JanColumnFileName", 2);
				chkJanAutoFileName.Checked = (String)rkApp.GetValue("JanIsAutoFileName", false.ToString()) == true.ToString();
				txtJanStartRow.DataValue = (Int32)rkApp.GetValue("JanStartRow", 1);
				txtJanOutFolderPath.Text = (String)rkApp.GetValue("JanOutPath", "");
			}
		}
		#endregion
	}
}
