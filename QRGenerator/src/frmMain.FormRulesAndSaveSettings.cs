/*
 * Keeps the main form's size, colour and DPI controls in line with the chosen output file type on
 * the QR, GS1 and JAN tabs, and writes every tab's settings to a key under HKEY_CURRENT_USER. Each
 * size text box holds two values at once: DataValue in the unit now shown, and in its Tag the
 * value for the other unit. The two are swapped whenever an EPS radio button changes state.
 * Changing a file type runs ChangeEpsDisp, which calls ChangeUnit to reset labels, formats and
 * ranges, then swaps the values, and for GS1 then calls UpdateMinSize, whose defaults replace
 * those set by ChangeUnit. SetRegstry relies on the same DataValue/Tag pairing to save both the mm
 * and the dot value of every size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QRGenerator
{
    public partial class frmMain : Form
    {
        #region QRコード

        /// <summary>
        /// ファイル形式を変更した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoFileType_CheckedChanged(object sender, EventArgs e)
        {
            // Only radio buttons that carry a Tag are handled, because the Tag is read further
            // down as the file type of the button.
            if (((RadioButton)sender).Tag == null)
            {
                return;
            }

            //出力単位をmmとドットで切り替える
            Double[] values = new Double[] { 
                txtCellSize.DataValue,
                txtGS1QuietZone.DataValue, txtGS1Module.DataValue, txtGS1Height.DataValue, 
                txtSepHeight.DataValue, txt2DHeight.DataValue,
                txtStackSepHeight.DataValue, txtStackUnderHeight.DataValue, 
                txtJanQuietZone.DataValue, txtJanModule.DataValue, txtJanHeight.DataValue 
            };

            // Every size box value was read into values before this call, so each is taken as it
            // stood before ChangeUnit reassigns formats and ranges. The positions in values are
            // fixed: 0 for QR, 1 to 7 for GS1, 8 to 10 for JAN. They must match the order used in
            // the swaps below.
            this.ChangeEpsDisp();

            #region 単位変更対象を変換

            int index;

            // CheckedChanged fires for the button being unchecked as well as for the one being
            // checked, so an EPS button reaches this code whenever EPS is entered or left, and a
            // swap happens in both directions. Moving between two bitmap formats swaps nothing.
            // Example: the cell size shows 3 dots and its Tag holds 0.5. Checking EPS shows 0.5
            // and stores 3 in the Tag, and unchecking EPS brings 3 back.
            if (rdoQRFileTypeEps.Equals( sender ) )
            {
                // QR has a single size box, taken from position 0, and no minimum sizes to
                // recalculate.
                ChangeSizeValue(values[0], this.txtCellSize);
            } 
            else if ( rdoGS1FileTypeEps.Equals( sender ) )
            {
                // GS1 values start at position 1, and the post-increment walks positions 1 to 7 in
                // the order the array was filled.
                index = 1;
                ChangeSizeValue(values[index++], this.txtGS1QuietZone);
                ChangeSizeValue(values[index++], this.txtGS1Module);
                ChangeSizeValue(values[index++], this.txtGS1Height);
                ChangeSizeValue(values[index++], this.txtSepHeight);
                ChangeSizeValue(values[index++], this.txt2DHeight);
                ChangeSizeValue(values[index++], this.txtStackSepHeight);
                ChangeSizeValue(values[index++], this.txtStackUnderHeight);

                // Runs after the swaps, so the module width it reads is already in the new unit.
                // It also runs after ChangeUnit, so the defaults it calculates replace the fixed
                // ones set there.
                UpdateMinSize();
            } 
            else if ( rdoJanFileTypeEps.Equals( sender ) )
            {
                // JAN values take positions 8 to 10.
                index = 8;
                ChangeSizeValue(values[index++], this.txtJanQuietZone);
                // The size combo box is shown only for EPS output. While it is shown, the manual
                // size panel is editable only for the first entry. Any other entry disables the
                // panel and shows pnlJanSSize and its title instead. Outside EPS the panel is
                // always enabled and those two controls are hidden.
                this.cmbSize.Visible = this.rdoJanFileTypeEps.Checked;
                this.pnlSize.Enabled = this.cmbSize.Visible ? cmbSize.SelectedIndex == 0 : true;
                this.pnlJanSSize.Visible = !this.pnlSize.Enabled;
                this.lblSizeTitle.Visible = !this.pnlSize.Enabled;
                ChangeSizeValue(values[index++], this.txtJanModule);
                ChangeSizeValue(values[index++], this.txtJanHeight);
            }

            #endregion

            #region 色設定

            // The button that was unchecked stops here, so the colour rules run once per change,
            // for the file type that became checked.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            // The Tag gives the file type, and the name prefix chooses which tab's colour-bit
            // buttons are updated. Any name that starts with neither rdoQR nor rdoGS1 is treated
            // as JAN.
            EnumFileType enumValue = (EnumFileType)((RadioButton)sender).Tag;
            if (((RadioButton)sender).Name.Substring(0, 5) == "rdoQR")
            {
                // GIF leaves only 8-bit enabled and JPEG only 24-bit; every other file type
                // enables all five depths. The forced check below moves the selection to the one
                // enabled depth, since a checked radio button that becomes disabled would
                // otherwise stay checked.
                this.rdoQRColorBit1.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoQRColorBit4.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoQRColorBit8.Enabled = enumValue != EnumFileType.Jpeg;
                this.rdoQRColorBit24.Enabled = enumValue != EnumFileType.Gif;
                this.rdoQRColorBit32.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;

                if (enumValue == EnumFileType.Gif)
                {
                    this.rdoQRColorBit8.Checked = true;
                }
                else if (enumValue == EnumFileType.Jpeg)
                {
                    this.rdoQRColorBit24.Checked = true;
                }
            }
            else if (((RadioButton)sender).Name.Substring(0, 6) == "rdoGS1")
            {
                // The same rules as in the QR branch, applied to the GS1 colour-bit buttons.
                this.rdoGS1ColorBit1.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoGS1ColorBit4.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoGS1ColorBit8.Enabled = enumValue != EnumFileType.Jpeg;
                this.rdoGS1ColorBit24.Enabled = enumValue != EnumFileType.Gif;
                this.rdoGS1ColorBit32.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;

                if (enumValue == EnumFileType.Gif)
                {
                    this.rdoGS1ColorBit8.Checked = true;
                }
                else if (enumValue == EnumFileType.Jpeg)
                {
                    this.rdoGS1ColorBit24.Checked = true;
                }
            }
            else
            {
                // The same rules again for the JAN colour-bit buttons.
                this.rdoJanColorBit1.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoJanColorBit4.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;
                this.rdoJanColorBit8.Enabled = enumValue != EnumFileType.Jpeg;
                this.rdoJanColorBit24.Enabled = enumValue != EnumFileType.Gif;
                this.rdoJanColorBit32.Enabled = enumValue != EnumFileType.Gif && enumValue != EnumFileType.Jpeg;

                if (enumValue == EnumFileType.Gif)
                {
                    this.rdoJanColorBit8.Checked = true;
                }
                else if (enumValue == EnumFileType.Jpeg)
                {
                    this.rdoJanColorBit24.Checked = true;
                }
            }

            #endregion

            return;
        }

        #region 設定値

        /// <summary>
        /// 設定値、サイズの変更を行います。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sender"></param>
        private void ChangeSizeValue( Double value, CustomComponent.RNumTextBox sender )
        {
            // A box whose Tag is null has no stored value for the other unit, so nothing is
            // swapped and the shown value stays.
            if (sender.Tag == null)
            {
                return;
            }

            // The value kept for the other unit is shown, and the value captured before the unit
            // change goes into the Tag for the next switch. The Tag must be read before it is
            // overwritten, so these two steps cannot change places.
            sender.DataValue = (Double)sender.Tag;
            sender.Tag = value;
        }

        #endregion

        #region 単位特異設定

        /// <summary>
        /// 出力単位をmmとドットで切り替える
        /// </summary>
        private void ChangeUnit()
        {
            String unit;

            #region QRコード

            // For each tab, the state of that tab's EPS button sets the unit label text, the
            // number format (three decimals in mm, whole numbers in dots) and the range and
            // default of every size box. All three tabs are updated on each call, whichever button
            // changed.
            this.lblQRSizeUnit.Text = this.rdoQRFileTypeEps.Checked ? "mm" : "ドット";
            this.txtCellSize.NumberFormat = this.rdoQRFileTypeEps.Checked ? "0.000" : "##0";
            // QR cell size: 0.01 to 9.999 in mm, or 1 to 10 in dots. The default is 1 in both
            // units.
            this.txtCellSize.MinValue = this.rdoQRFileTypeEps.Checked ? 0.01 : 1;
            this.txtCellSize.MaxValue = this.rdoQRFileTypeEps.Checked ? 9.999 : 10;
            this.txtCellSize.DefaultValue = this.rdoQRFileTypeEps.Checked ? 1 : 1;

            #endregion

            #region GS1コード

            // One unit string is shared by every GS1 unit label set here.
            unit = this.rdoGS1FileTypeEps.Checked ? "mm" : "ドット";
            this.lblGS1Unit1.Text = unit;
            this.lblGS1Unit3.Text = unit;
            this.lblGS1Unit4.Text = unit;
            this.lblGS1Unit5.Text = unit;
            this.lblGS1Unit6.Text = unit;
            this.lblGS1Unit7.Text = unit;
            this.lblGS1Unit8.Text = unit;
            this.lblGS1Unit9.Text = unit;
            this.lblGS1Unit10.Text = unit;
            this.lblGS1Unit11.Text = unit;
            this.lblGS1Unit12.Text = unit;
            this.lblGS1Unit13.Text = unit;
            this.lblGS1Unit14.Text = unit;
            // The format is worked out once and reused for each GS1 box. Its three-decimal form
            // matches the "0.000" text that SetRegstry writes for mm values.
            String format = this.rdoGS1FileTypeEps.Checked ? "0.000" : "##0";
            this.txtGS1QuietZone.NumberFormat = format;
            // The quiet zone may be 0 in either unit, up to 999.999 mm or 999 dots.
            this.txtGS1QuietZone.MinValue = 0;
            this.txtGS1QuietZone.MaxValue = this.rdoGS1FileTypeEps.Checked ? 999.999 : 999;
            this.txtGS1QuietZone.DefaultValue = 0;

            this.txtGS1Module.NumberFormat = format;
            // Module width, separator height, 2D height and stacked separator height share one
            // range, 0.01 to 9.999 mm or 1 to 99 dots, with a default of 0.169 mm or 1 dot.
            // UpdateMinSize later replaces the separator and 2D defaults with values taken from
            // the module width.
            this.txtGS1Module.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.01 : 1;
            this.txtGS1Module.MaxValue = this.rdoGS1FileTypeEps.Checked ? 9.999 : 99;
            this.txtGS1Module.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 0.169 : 1;

            this.txtGS1Height.NumberFormat = format;
            // The bar height and stacked under height allow 0.1 to 999.999 mm or 1 to 999 dots.
            // Their default is 10 in both units until UpdateMinSize recalculates it.
            this.txtGS1Height.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.1 : 1;
            this.txtGS1Height.MaxValue = this.rdoGS1FileTypeEps.Checked ? 999.999 : 999;
            this.txtGS1Height.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 10 : 10;

            this.txtSepHeight.NumberFormat = format;
            this.txtSepHeight.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.01 : 1;
            this.txtSepHeight.MaxValue = this.rdoGS1FileTypeEps.Checked ? 9.999 : 99;
            this.txtSepHeight.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 0.169 : 1;

            this.txt2DHeight.NumberFormat = format;
            this.txt2DHeight.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.01 : 1;
            this.txt2DHeight.MaxValue = this.rdoGS1FileTypeEps.Checked ? 9.999 : 99;
            this.txt2DHeight.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 0.169 : 1;

            this.txtStackSepHeight.NumberFormat = format;
            this.txtStackSepHeight.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.01 : 1;
            this.txtStackSepHeight.MaxValue = this.rdoGS1FileTypeEps.Checked ? 9.999 : 99;
            this.txtStackSepHeight.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 0.169 : 1;

            this.txtStackUnderHeight.NumberFormat = format;
            this.txtStackUnderHeight.MinValue = this.rdoGS1FileTypeEps.Checked ? 0.1 : 1;
            this.txtStackUnderHeight.MaxValue = this.rdoGS1FileTypeEps.Checked ? 999.999 : 999;
            this.txtStackUnderHeight.DefaultValue = this.rdoGS1FileTypeEps.Checked ? 10 : 10;

            #endregion

            #region JANコード

            // JAN follows the same pattern with its three unit labels and three size boxes.
            unit = this.rdoJanFileTypeEps.Checked ? "mm" : "ドット";
            this.lblJanUnit1.Text = unit;
            this.lblJanUnit2.Text = unit;
            this.lblJanUnit3.Text = unit;

            format = this.rdoJanFileTypeEps.Checked ? "0.000" : "##0";
            this.txtJanQuietZone.NumberFormat = format;
            this.txtJanQuietZone.MinValue = 0;
            this.txtJanQuietZone.MaxValue = this.rdoJanFileTypeEps.Checked ? 999.999 : 999;
            this.txtJanQuietZone.DefaultValue = 0;

            this.txtJanModule.NumberFormat = format;
            this.txtJanModule.MinValue = this.rdoJanFileTypeEps.Checked ? 0.01 : 1;
            this.txtJanModule.MaxValue = this.rdoJanFileTypeEps.Checked ? 9.999 : 99;
            this.txtJanModule.DefaultValue = this.rdoJanFileTypeEps.Checked ? 0.169 : 1;

            this.txtJanHeight.NumberFormat = format;
            // The JAN height minimum is 1 in both units, unlike the GS1 heights.
            this.txtJanHeight.MinValue = this.rdoJanFileTypeEps.Checked ? 1 : 1;
            this.txtJanHeight.MaxValue = this.rdoJanFileTypeEps.Checked ? 999.999 : 999;
            this.txtJanHeight.DefaultValue = this.rdoJanFileTypeEps.Checked ? 10 : 10;

            #endregion

            return;
        }

        /// <summary>
        /// EPSボタンをチェックしたときの表示の切り替え
        /// </summary>
        private void ChangeEpsDisp()
        {
            // Units are reset first, so labels and ranges match the file type before the
            // visibility changes below and before the caller swaps values.
            this.ChangeUnit();

            #region カラー

            // EPS output hides the colour-bit choice of that tab.
            this.lblQRColorBit.Visible = !this.rdoQRFileTypeEps.Checked;
            this.pnlQRColorBit.Visible = !this.rdoQRFileTypeEps.Checked;

            this.lblGS1ColorBit.Visible = !this.rdoGS1FileTypeEps.Checked;
            this.pnlGS1ColorBit.Visible = !this.rdoGS1FileTypeEps.Checked;

            this.lblJanColorBit.Visible = !this.rdoJanFileTypeEps.Checked;
            this.pnlJanColorBit.Visible = !this.rdoJanFileTypeEps.Checked;

            #endregion

            #region DPI

            // The DPI panel shows only for bitmap formats other than GIF; EPS and GIF both hide
            // it.
            this.pnlQRDpi.Visible = !this.rdoQRFileTypeEps.Checked && !this.rdoQRFileTypeGif.Checked;

            this.pnlGS1Dpi.Visible = !this.rdoGS1FileTypeEps.Checked && !this.rdoGS1FileTypeGif.Checked;

            this.pnlJanDpi.Visible = !this.rdoJanFileTypeEps.Checked && !this.rdoJanFileTypeGif.Checked;

            #endregion

            return;
        }

        /// <summary>
        /// GS1コードの推奨最小サイズを設定
        /// </summary>
        private void UpdateMinSize()
        {
            // Works out recommended minimum sizes from the current module width and the GS1 type
            // chosen in cmbGS1DataBar. Each result is written both as the box's DefaultValue and
            // as the text of its minimum label. Example in mm: module 0.169 with index 0 gives a
            // height of 0.169 × 33 = 5.577.
            Double module = this.txtGS1Module.DataValue;
            Double ratio = 1;
            // Only indices 2 and 3 set a stacked under multiplier. Any index not listed, including
            // -1 when nothing is selected, keeps a ratio of 1 and a stacked under value of 0.
            Double stackUnderRatio = 0;
            if (this.cmbGS1DataBar.SelectedIndex == 0)
            {
                ratio = 33;
            }
            else if (this.cmbGS1DataBar.SelectedIndex == 1)
            {
                ratio = 13;
            }
            else if (this.cmbGS1DataBar.SelectedIndex == 4)
            {
                ratio = 10;
            }
            else if (this.cmbGS1DataBar.SelectedIndex == 3)
            {
                ratio = 33;
                stackUnderRatio = 33;
            }
            else if (this.cmbGS1DataBar.SelectedIndex == 2)
            {
                ratio = 5;
                stackUnderRatio = 7;
            }
            else if (this.cmbGS1DataBar.SelectedIndex == 5 || this.cmbGS1DataBar.SelectedIndex == 6)
            {
                ratio = 34;
            }

            Boolean isEps = this.rdoGS1FileTypeEps.Checked;
            // The minimum module label is fixed text for each unit and is not derived from the
            // module width.
            this.lblMinModule.Text = isEps ? "0.169" : "1";

            this.txtGS1Height.DefaultValue = module * ratio;
            // Shown with three decimals in mm and rounded to a whole number in dots. Example in
            // dots: module 2 with index 2 gives a height of 10 and a stacked under height of 14.
            this.lblMinHeight.Text = this.txtGS1Height.DefaultValue.ToString( isEps ? "0.000" : "0" );//GS1Height

            // Types without a stacked under multiplier get a default of 0 here.
            this.txtStackUnderHeight.DefaultValue = module * stackUnderRatio;
            this.lblMinStackUnderHeight.Text = this.txtStackUnderHeight.DefaultValue.ToString(isEps ? "0.000" : "0");
            
            // Both separator heights default to one module width, and the 2D height to two module
            // widths.
            this.txtStackSepHeight.DefaultValue = module;
            this.lblMinStackSepHeight.Text = this.txtStackSepHeight.DefaultValue.ToString(isEps ? "0.000" : "0");

            this.txtSepHeight.DefaultValue = module;
            this.lblMinSepHeight.Text = this.txtSepHeight.DefaultValue.ToString(isEps ? "0.000" : "0");

            this.txt2DHeight.DefaultValue = module * 2;
            this.lblMin2DHeight.Text = this.txt2DHeight.DefaultValue.ToString(isEps ? "0.000" : "0");
        }

        #endregion

        #endregion

        #region その他ユーティリティ

        /// <summary>
        /// レジストリに保存を行います
        /// </summary>
        private void SetRegstry()
        {
            #region 処理

            // CreateSubKey opens the key if it exists or creates it, and the using block closes it
            // once every value is written. Each save overwrites all values in the key.
            using (RegistryKey subKey = Registry.CurrentUser.CreateSubKey("Software\\Melvatec\\BarcodeDotImageV1.0\\"))
            {
                #region QRコード

                // Each chained conditional writes the Tag of the first checked button. When none
                // of the earlier buttons is checked, the last button's Tag is written, here EPS,
                // so having no checked button saves as that last option. Tags are unboxed as int.
                subKey.SetValue("QRFileType", this.rdoQRFileTypeBmp.Checked ? (int)this.rdoQRFileTypeBmp.Tag :
                                                    this.rdoQRFileTypeJpeg.Checked ? (int)this.rdoQRFileTypeJpeg.Tag :
                                                    this.rdoQRFileTypePng.Checked ? (int)this.rdoQRFileTypePng.Tag :
                                                    this.rdoQRFileTypeTiff.Checked ? (int)this.rdoQRFileTypeTiff.Tag :
                                                    this.rdoQRFileTypeGif.Checked ? (int)this.rdoQRFileTypeGif.Tag :
                                                    (int)this.rdoQRFileTypeEps.Tag, RegistryValueKind.DWord);       //QRファイル形式
                subKey.SetValue("QRLevel", this.rdoLVL.Checked ? (int)this.rdoLVL.Tag :
                                                    this.rdoLVM.Checked ? (int)this.rdoLVM.Tag :
                                                    this.rdoLVQ.Checked ? (int)this.rdoLVQ.Tag :
                                                    (int)this.rdoLVH.Tag, RegistryValueKind.DWord);                 //QRレベル
                // Combo boxes are saved by SelectedIndex, which is -1 when nothing is selected.
                subKey.SetValue("QRVersion", this.cmbVer.SelectedIndex, RegistryValueKind.DWord);       //QRバージョン
                subKey.SetValue("QRMode", this.cmbMode.SelectedIndex, RegistryValueKind.DWord);         //QRモード
                // The quiet zone choice is saved as 4 when on and 0 when off.
                subKey.SetValue("QRQuietZone", this.rdoQZOn.Checked ? 4 : 0, RegistryValueKind.DWord);  //QR静寂領域
                // Each size is saved twice, as a dot string and as an mm string. With EPS checked
                // the box shows mm and its Tag holds dots; otherwise the box shows dots and the
                // Tag holds mm. Example without EPS: DataValue 3 and Tag 0.5 give "3" and "0.500".
                // A dot value taken from DataValue is truncated by the Int32 cast, and the mm
                // branch requires the Tag to be a boxed Double.
                subKey.SetValue("QRCellSizePix", (this.rdoQRFileTypeEps.Checked ? this.txtCellSize.Tag : (Int32)this.txtCellSize.DataValue).ToString(), RegistryValueKind.String);                              //QRセルサイズ（ドット）
                subKey.SetValue("QRCellSizeMm", (this.rdoQRFileTypeEps.Checked ? this.txtCellSize.DataValue : (Double)this.txtCellSize.Tag).ToString("0.000"), RegistryValueKind.String);   //QRセルサイズ（mm）
                subKey.SetValue("QRColorBit", this.rdoQRColorBit1.Checked ? (int)this.rdoQRColorBit1.Tag :
                                                    this.rdoQRColorBit4.Checked ? (int)this.rdoQRColorBit4.Tag :
                                                    this.rdoQRColorBit8.Checked ? (int)this.rdoQRColorBit8.Tag :
                                                    this.rdoQRColorBit24.Checked ? (int)this.rdoQRColorBit24.Tag :
                                                    (int)this.rdoQRColorBit32.Tag, RegistryValueKind.DWord);                 //QRカラービット数
                // ColorTranslator.ToWin32 turns the colour into a Win32 COLORREF integer, which
                // keeps red, green and blue and drops alpha.
                subKey.SetValue("QRCellColor", ColorTranslator.ToWin32(this.picQRColorCell.BackColor), RegistryValueKind.DWord);        //QRセルカラー
                subKey.SetValue("QRBGColor", ColorTranslator.ToWin32(this.picQRColorBG.BackColor), RegistryValueKind.DWord);            //QR背景色
                // ColorTableByte is stored as raw binary bytes.
                subKey.SetValue("MakeColors", ColorTableByte, RegistryValueKind.Binary);                         //ビットマップ色
                // DPI is saved as text with three decimals.
                subKey.SetValue("QRDpi", this.txtQRDpi.DataValue.ToString("0.000"), RegistryValueKind.String);                                 //QRDPI
                // Paths and sheet names are saved as plain strings: Mono's registry cannot read an
                // empty ExpandString back.
                subKey.SetValue("QRInPath", this.txtQRReadFilePath.Text, RegistryValueKind.String);       //QR読込ファイル
                subKey.SetValue("QRSheet", this.txtQRSheet.Text, RegistryValueKind.String);               //QRシート名
                // Column numbers and start rows are truncated to integers and saved as DWORDs.
                subKey.SetValue("QRColumn", (Int32)this.txtQRColumn.DataValue, RegistryValueKind.DWord);        //QR列名
                subKey.SetValue("QRColumnFileName", (Int32)this.txtQRColumnFileName.DataValue, RegistryValueKind.DWord);        //QRファイル名に使用する列名
                // These check boxes are saved as the Boolean text True or False, while the JAN
                // flat and under-text options further down are saved as 1 or 0.
                subKey.SetValue("QRIsAutoFileName", this.chkQRAutoFileName.Checked.ToString(), RegistryValueKind.String);        //QRファイル名自動生成
                subKey.SetValue("QRStartRow", (Int32)this.txtQRStartRow.DataValue, RegistryValueKind.DWord);    //QR取込開始行
                subKey.SetValue("QROutPath", this.txtQROutFolderPath.Text, RegistryValueKind.String);     //QR出力フォルダ

                #endregion

                #region GS1コード

                subKey.SetValue("GS1FileType", this.rdoGS1FileTypeBmp.Checked ? (int)this.rdoGS1FileTypeBmp.Tag :
                                                    this.rdoGS1FileTypeJpeg.Checked ? (int)this.rdoGS1FileTypeJpeg.Tag :
                                                    this.rdoGS1FileTypePng.Checked ? (int)this.rdoGS1FileTypePng.Tag :
                                                    this.rdoGS1FileTypeTiff.Checked ? (int)this.rdoGS1FileTypeTiff.Tag :
                                                    this.rdoGS1FileTypeGif.Checked ? (int)this.rdoGS1FileTypeGif.Tag :
                                                    (int)this.rdoGS1FileTypeEps.Tag, RegistryValueKind.DWord);               //GS1ファイル形式
                // The index is passed as text with DWord kind, and SetValue converts it to a
                // number when it stores it.
                subKey.SetValue("GS1Type", this.cmbGS1DataBar.SelectedIndex.ToString(), RegistryValueKind.DWord);        //GS1データタイプ

                subKey.SetValue("GS1Segument", this.cmbSegument.SelectedIndex.ToString(), RegistryValueKind.DWord);        //GS1Segument
                // GS1 sizes use the same Pix/Mm pairing as the QR cell size, keyed on the GS1 EPS
                // button.
                subKey.SetValue("GS1QuietZonePix", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1QuietZone.Tag : (Int32)this.txtGS1QuietZone.DataValue).ToString(), RegistryValueKind.String);    //GS1静寂領域（ドット）
                subKey.SetValue("GS1QuietZoneMm", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1QuietZone.DataValue : (Double)this.txtGS1QuietZone.Tag).ToString("0.000"), RegistryValueKind.String); //GS1静寂領域（mm）
                subKey.SetValue("GS1ModuleWidthPix", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1Module.Tag : (Int32)this.txtGS1Module.DataValue).ToString(), RegistryValueKind.String);        //GS1横幅（ドット）
                subKey.SetValue("GS1ModuleWidthMm", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1Module.DataValue : (Double)this.txtGS1Module.Tag).ToString("0.000"), RegistryValueKind.String);   //GS1横幅（mm）
                subKey.SetValue("GS1HeightPix", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1Height.Tag : (Int32)this.txtGS1Height.DataValue).ToString(), RegistryValueKind.String);                //GS1縦幅（ドット）
                subKey.SetValue("GS1HeightMm", (this.rdoGS1FileTypeEps.Checked ? this.txtGS1Height.DataValue : (Double)this.txtGS1Height.Tag).ToString("0.000"), RegistryValueKind.String);       //GS1縦幅（mm）

                subKey.SetValue("GS1HeightSepPix", (this.rdoGS1FileTypeEps.Checked ? this.txtSepHeight.Tag : (Int32)this.txtSepHeight.DataValue).ToString(), RegistryValueKind.String);                //GS1読み取り補助分離幅（ドット）
                subKey.SetValue("GS1HeightSepMm", (this.rdoGS1FileTypeEps.Checked ? this.txtSepHeight.DataValue : (Double)this.txtSepHeight.Tag).ToString("0.000"), RegistryValueKind.String);       //GS1読み取り補助分離幅（mm）
                subKey.SetValue("GS1Height2DPix", (this.rdoGS1FileTypeEps.Checked ? this.txt2DHeight.Tag : (Int32)this.txt2DHeight.DataValue).ToString(), RegistryValueKind.String);                //GS12D識別子幅（ドット）
                subKey.SetValue("GS1Height2DMm", (this.rdoGS1FileTypeEps.Checked ? this.txt2DHeight.DataValue : (Double)this.txt2DHeight.Tag).ToString("0.000"), RegistryValueKind.String);       //GS12D識別子幅（mm）
                subKey.SetValue("GS1StackSepPix", (this.rdoGS1FileTypeEps.Checked ? this.txtStackSepHeight.Tag : (Int32)this.txtStackSepHeight.DataValue).ToString(), RegistryValueKind.String);          //GS1積み重ね分離幅（ドット）
                subKey.SetValue("GS1StackSepMm", (this.rdoGS1FileTypeEps.Checked ? this.txtStackSepHeight.DataValue : (Double)this.txtStackSepHeight.Tag).ToString("0.000"), RegistryValueKind.String);     //GS1積み重ね分離幅（mm）
                subKey.SetValue("GS1StackUnderPix", (this.rdoGS1FileTypeEps.Checked ? this.txtStackUnderHeight.Tag : (Int32)this.txtStackUnderHeight.DataValue).ToString(), RegistryValueKind.String);        //GS1積み重ね下の帯の幅（ドット）
                subKey.SetValue("GS1StackUnderMm", (this.rdoGS1FileTypeEps.Checked ? this.txtStackUnderHeight.DataValue : (Double)this.txtStackUnderHeight.Tag).ToString("0.000"), RegistryValueKind.String);   //GS1積み重ね下の帯の幅（mm）

                subKey.SetValue("GS1ColorBit", this.rdoGS1ColorBit1.Checked ? (int)this.rdoGS1ColorBit1.Tag :
                                                    this.rdoGS1ColorBit4.Checked ? (int)this.rdoGS1ColorBit4.Tag :
                                                    this.rdoGS1ColorBit8.Checked ? (int)this.rdoGS1ColorBit8.Tag :
                                                    this.rdoGS1ColorBit24.Checked ? (int)this.rdoGS1ColorBit24.Tag :
                                                    (int)this.rdoGS1ColorBit32.Tag, RegistryValueKind.DWord);                //GS1カラービット数
                subKey.SetValue("GS1BarColor", ColorTranslator.ToWin32(this.picGS1ColorBar.BackColor), RegistryValueKind.DWord);            //GS1コード色
                subKey.SetValue("GS1BGColor", ColorTranslator.ToWin32(this.picGS1ColorBG.BackColor), RegistryValueKind.DWord);              //GS1背景色
                subKey.SetValue("GS1Dpi", this.txtGS1Dpi.DataValue.ToString("0.000"), RegistryValueKind.String);                                     //GS1DPI
                subKey.SetValue("GS1InPath", this.txtGS1ReadFilePath.Text, RegistryValueKind.String);       //GS1読込ファイル
                subKey.SetValue("GS1Sheet", this.txtGS1Sheet.Text, RegistryValueKind.String);               //GS1シート名
                subKey.SetValue("GS1Column", (Int32)this.txtGS1Column.DataValue, RegistryValueKind.DWord);        //GS1列名

                // Saved as True or False text, like the auto file name options.
                subKey.SetValue("Is2D", this.chk2D.Checked.ToString(), RegistryValueKind.String);                //2D使用
                subKey.SetValue("Column2D", (Int32)this.txtGS1Column2D.DataValue, RegistryValueKind.DWord);        //2D列名

                subKey.SetValue("GS1ColumnFileName", (Int32)this.txtGS1ColumnFileName.DataValue, RegistryValueKind.DWord);        //GS1ファイル名に使用する列名
                subKey.SetValue("GS1IsAutoFileName", this.chkGS1AutoFileName.Checked.ToString(), RegistryValueKind.String);        //GS1ファイル名自動生成
                subKey.SetValue("GS1StartRow", (Int32)this.txtGS1StartRow.DataValue, RegistryValueKind.DWord);    //GS1取込開始行
                subKey.SetValue("GS1OutPath", this.txtGS1OutFolderPath.Text, RegistryValueKind.String);     //GS1出力フォルダ

                #endregion

                #region JANコード

                // JAN settings follow the same patterns as QR and GS1, keyed on the JAN buttons.
                subKey.SetValue("JanFileType", this.rdoJanFileTypeBmp.Checked ? (int)this.rdoJanFileTypeBmp.Tag :
                                                    this.rdoJanFileTypeJpeg.Checked ? (int)this.rdoJanFileTypeJpeg.Tag :
                                                    this.rdoJanFileTypePng.Checked ? (int)this.rdoJanFileTypePng.Tag :
                                                    this.rdoJanFileTypeTiff.Checked ? (int)this.rdoJanFileTypeTiff.Tag :
                                                    this.rdoJanFileTypeGif.Checked ? (int)this.rdoJanFileTypeGif.Tag :
                                                    (int)this.rdoJanFileTypeEps.Tag, RegistryValueKind.DWord);              //JANファイル形式
                // Like GS1Type, passed as text and stored as a DWORD.
                subKey.SetValue("JanCheckDigit", this.cmbCheckDigit.SelectedIndex.ToString(), RegistryValueKind.DWord);        //JANチェックデジット

                // Flat and under-text are saved as 1 or 0 DWORDs.
                subKey.SetValue("JanFlat", this.chkFlat.Checked ? 1: 0, RegistryValueKind.DWord);        //JANフラット
                subKey.SetValue("JanUnderString", this.chkUnderString.Checked ? 1: 0, RegistryValueKind.DWord);        //JAN下部文字
                subKey.SetValue("JanQuietZonePix", (this.rdoJanFileTypeEps.Checked ? this.txtJanQuietZone.Tag : (Int32)this.txtJanQuietZone.DataValue).ToString(), RegistryValueKind.String);    //JAN静寂領域（ドット）
                subKey.SetValue("JanQuietZoneMm", (this.rdoJanFileTypeEps.Checked ? this.txtJanQuietZone.DataValue : (Double)this.txtJanQuietZone.Tag).ToString("0.000"), RegistryValueKind.String); //JAN静寂領域（mm）
                // The size combo index is saved even while the combo is hidden outside EPS.
                subKey.SetValue("JanSize", this.cmbSize.SelectedIndex, RegistryValueKind.DWord);          //JANサイズ
                subKey.SetValue("JanModuleWidthPix", (this.rdoJanFileTypeEps.Checked ? this.txtJanModule.Tag : (Int32)this.txtJanModule.DataValue).ToString(), RegistryValueKind.String);        //JAN横幅（ドット）
                subKey.SetValue("JanModuleWidthMm", (this.rdoJanFileTypeEps.Checked ? this.txtJanModule.DataValue : (Double)this.txtJanModule.Tag).ToString("0.000"), RegistryValueKind.String);   //JAN横幅（mm）
                subKey.SetValue("JanHeightPix", (this.rdoJanFileTypeEps.Checked ? this.txtJanHeight.Tag : (Int32)this.txtJanHeight.DataValue).ToString(), RegistryValueKind.String);                //JAN縦幅（ドット）
                subKey.SetValue("JanHeightMm", (this.rdoJanFileTypeEps.Checked ? this.txtJanHeight.DataValue : (Double)this.txtJanHeight.Tag).ToString("0.000"), RegistryValueKind.String);       //JAN縦幅（mm）
                subKey.SetValue("JanColorBit", this.rdoJanColorBit1.Checked ? (int)this.rdoJanColorBit1.Tag :
                                                this.rdoJanColorBit4.Checked ? (int)this.rdoJanColorBit4.Tag :
                                                this.rdoJanColorBit8.Checked ? (int)this.rdoJanColorBit8.Tag :
                                                this.rdoJanColorBit24.Checked ? (int)this.rdoJanColorBit24.Tag :
                                                (int)this.rdoJanColorBit32.Tag, RegistryValueKind.DWord);               //JANカラービット数
                subKey.SetValue("JanBarColor", ColorTranslator.ToWin32(this.picJanColorBar.BackColor), RegistryValueKind.DWord);            //JANコード色
                subKey.SetValue("JanBGColor", ColorTranslator.ToWin32(this.picJanColorBG.BackColor), RegistryValueKind.DWord);              //JAN背景色
                subKey.SetValue("JanDpi", this.txtJanDpi.DataValue.ToString("0.000"), RegistryValueKind.String);     //JANDpi
                subKey.SetValue("JanInPath", this.txtJanReadFilePath.Text, RegistryValueKind.String);       //JAN読込ファイル
                subKey.SetValue("JanSheet", this.txtJanSheet.Text, RegistryValueKind.String);               //JANシート名
                subKey.SetValue("JanColumn", (Int32)this.txtJanColumn.DataValue, RegistryValueKind.DWord);        //JAN列名
                subKey.SetValue("JanColumnFileName", (Int32)this.txtJanColumnFileName.DataValue, RegistryValueKind.DWord);        //JANファイル名に使用する列名
                subKey.SetValue("JanIsAutoFileName", this.chkJanAutoFileName.Checked.ToString(), RegistryValueKind.String);        //JANファイル名自動生成
                subKey.SetValue("JanStartRow", (Int32)this.txtJanStartRow.DataValue, RegistryValueKind.DWord);    //JAN取込開始行
                subKey.SetValue("JanOutPath", this.txtJanOutFolderPath.Text, RegistryValueKind.String);     //JAN出力フォルダ

                #endregion
            }

            #endregion

            return;
        }


        #endregion

        private void cmbGS1DataBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The segment panel shows only for index 6 and the stacked group for indices 2, 3 and
            // 6. The stacked height panel shows for 2 and 3 only, so index 6 shows the group
            // without its height inputs.
            this.pnlSegument.Visible = this.cmbGS1DataBar.SelectedIndex == 6;
            this.grpStacked.Visible = this.cmbGS1DataBar.SelectedIndex == 2 || this.cmbGS1DataBar.SelectedIndex == 3 || this.cmbGS1DataBar.SelectedIndex == 6;
            this.pnlStackedHeight.Visible = this.cmbGS1DataBar.SelectedIndex == 2 || this.cmbGS1DataBar.SelectedIndex == 3;
            // The multipliers in UpdateMinSize depend on the selected index, so the recommended
            // minimums are recalculated for the new type.
            this.UpdateMinSize();
        }

        private void chkFlat_CheckedChanged(object sender, EventArgs e)
        {
            // Each change of flat clears under-text, and under-text is shown only while flat is
            // checked. So under-text can be on only together with flat, and it must be chosen
            // again after every flat change.
            this.chkUnderString.Checked = false;
            this.chkUnderString.Visible = this.chkFlat.Checked;
        }


    }
}
