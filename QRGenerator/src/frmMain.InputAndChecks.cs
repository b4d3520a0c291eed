/*
 * Handles the input side of the main form, which has three tabs (QR, GS1, Jan) that each own a
 * parallel set of controls, and every helper picks its controls by testing tab.SelectedTab in
 * turn. Choosing a read file or sheet loads a preview into that tab's grid through RFileRead, and
 * the column-number text boxes and the grid stay in sync: entering or typing a column moves the
 * grid's current cell, and double-clicking a grid column writes its number back into the active
 * box. The OK button runs ValidationInputData before dispatching to the tab's export routine, with
 * the shared isCancel flag reset first and read afterwards. ValidateExt and ValidateFileName check
 * output file names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CustomComponent;

namespace QRGenerator
{
    public partial class frmMain : Form
    {
        #region イベント
        #region コントロールイベント
        /// <summary>
        /// Index 0 means manual size entry, so only then is the size panel editable; every other
        /// choice hides the S-height panel and its title. Indexes 1 to 5 overwrite the module and
        /// the two height boxes with fixed presets, while index 0 leaves whatever values are
        /// already there.
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlSize.Enabled = (cmbSize.SelectedIndex == 0);
            pnlJanSSize.Visible = !pnlSize.Enabled;
            lblSizeTitle.Visible = !pnlSize.Enabled;
            if (cmbSize.SelectedIndex == 1)//サイズ入力 [標準]選択時
            {
                this.txtJanModule.DataValue = 0.33;
                this.txtJanHeight.DataValue = 22.86;
                this.txtJanHeightS.DataValue = 18.23;
            }
            else if (cmbSize.SelectedIndex == 2)//サイズ入力 [ｺﾝﾊﾟｸﾄ10]選択時
            {
                this.txtJanModule.DataValue = 0.264;
                this.txtJanHeight.DataValue = 18.292;
                this.txtJanHeightS.DataValue = 14.588;
            }
            else if (cmbSize.SelectedIndex == 3)//サイズ入力 [SCM33]選択時
            {
                this.txtJanModule.DataValue = 0.495;
                this.txtJanHeight.DataValue = 34.241;
                this.txtJanHeightS.DataValue = 27.341;
            }
            else if (cmbSize.SelectedIndex == 4)//サイズ入力 [SCM35]選択時
            {
                this.txtJanModule.DataValue = 0.66;
                this.txtJanHeight.DataValue = 45.72;
                this.txtJanHeightS.DataValue = 36.46;
            }
            else if (cmbSize.SelectedIndex == 5)//サイズ入力 [ｽﾄｰｱ1010]選択時
            {
                this.txtJanModule.DataValue = 0.330;
                this.txtJanHeight.DataValue = 11;
                this.txtJanHeightS.DataValue = 11;
            }
        }

        /// <summary>
        /// Any edit to the GS1 module width recomputes the minimum-size labels, which
        /// btnMinHeight_Click later copies into the height boxes.
        /// </summary>
        private void txtGS1Module_TextChanged(object sender, EventArgs e)
        {
            UpdateMinSize();
        }

        /// <summary>
        /// Shared by the color picture boxes: the dialog opens on the box's current color and
        /// writes the new one back only on OK.
        /// </summary>
        private void picColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = ((PictureBox)sender).BackColor;
                cd.CustomColors = ColorTable;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    ((PictureBox)sender).BackColor = cd.Color;
                }
                // Saved even when the dialog is cancelled, so custom colors added in any dialog
                // carry over to the next one.
                ColorTable = cd.CustomColors;
            }
        }

        /// <summary>
        /// Copies each displayed minimum height into its matching input box as text, so the boxes
        /// hold exactly what the labels show.
        /// </summary>
        private void btnMinHeight_Click(object sender, EventArgs e)
        {
            this.txtGS1Height.Text = lblMinHeight.Text;
            this.txtStackSepHeight.Text = lblMinStackSepHeight.Text;
            this.txtStackUnderHeight.Text = lblMinStackUnderHeight.Text;
            this.txtSepHeight.Text = lblMinSepHeight.Text;
            this.txt2DHeight.Text = lblMin2DHeight.Text;
        }

        /// <summary>
        /// The first filter entry shows Excel and text files together, and FilterIndex is 1-based,
        /// so that combined filter is the default.
        /// </summary>
        private void btnReadFilePath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "すべてのファイル(*.xls;*.xlsx;*.xlsm;*.txt;*.csv)|*.xls;*.xlsx;*.xlsm;*.txt;*.csv|" +
                            "エクセルファイル(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm|" +
                            "タブ区切りテキストファイル(*.txt)|*.txt|" +
                            "カンマ区切りテキストファイル(*.csv)|*.csv";
                ofd.FilterIndex = 1;
                ofd.Title = "読込ファイルを選択してください";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen path goes to whichever tab is active; the sheet panel is usable
                    // only when RFileRead classifies the file as Excel.
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        txtQRReadFilePath.Text = ofd.FileName;
                        pnlQRSheet.Enabled = (CustomClass.RFileRead.CheckExtension(ofd.FileName) == CustomClass.RFileRead.EnumFileTypes.Excel);
                        if (!pnlQRSheet.Enabled)
                        {
                            // Clearing the sheet for non-Excel files makes ReadPreviewFile use its
                            // no-sheet overload, which reports the sheet it read back through its
                            // out parameter.
                            txtQRSheet.Text = "";
                        }
                    }
                    else if (tab.SelectedTab.Equals(tabGS1))
                    {
                        txtGS1ReadFilePath.Text = ofd.FileName;
                        pnlGS1Sheet.Enabled = (CustomClass.RFileRead.CheckExtension(ofd.FileName) == CustomClass.RFileRead.EnumFileTypes.Excel);
                        if (!pnlGS1Sheet.Enabled)
                        {
                            txtGS1Sheet.Text = "";
                        }
                    }
                    else
                    {
                        txtJanReadFilePath.Text = ofd.FileName;
                        pnlJanSheet.Enabled = (CustomClass.RFileRead.CheckExtension(ofd.FileName) == CustomClass.RFileRead.EnumFileTypes.Excel);
                        if (!pnlJanSheet.Enabled)
                        {
                            txtJanSheet.Text = "";
                        }
                    }
                    // Reloads the preview right away, so the grid always reflects the file just
                    // picked.
                    ReadPreviewFile();
                }
            }
        }

        /// <summary>
        /// Lists the sheets of the active tab's current file, lets the user pick one, then stores
        /// the choice and reloads the preview with it. Nothing changes if the picker is not closed
        /// with OK.
        /// </summary>
        private void btnSheet_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            using (CustomClass.RFileRead fr = new CustomClass.RFileRead())
            {
                string filePath;
                if (tab.SelectedTab.Equals(tabQR))
                {
                    filePath = this.txtQRReadFilePath.Text;
                } else if (tab.SelectedTab.Equals(tabGS1))
                {
                    filePath = this.txtGS1ReadFilePath.Text;
                }
                else
                {
                    filePath = this.txtJanReadFilePath.Text;
                }
                list = fr.GetExcelSheetsName(filePath);
            }
            using (frmLabelXlsSheets frm = new frmLabelXlsSheets())
            {
                frm.SetList(list);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        txtQRSheet.Text = frm.SelectName;
                    } else if (tab.SelectedTab.Equals(tabGS1))
                    {
                        txtGS1Sheet.Text = frm.SelectName;
                    }
                    else
                    {
                        txtJanSheet.Text = frm.SelectName;
                    }
                    ReadPreviewFile();
                }
            }
        }

        /// <summary>
        /// When the 2D column box is disabled it may still be the highlighted, active box, so the
        /// highlight and grid focus move back to the main GS1 column box. DataValue is 1-based and
        /// the grid is 0-based, so column 3 focuses grid index 2.
        /// </summary>
        private void chk2D_CheckedChanged(object sender, EventArgs e)
        {
            this.txtGS1Column2D.Enabled = this.chk2D.Checked;
            if (!this.txtGS1Column2D.Enabled)
            {
                SetTxtColumnColor(txtGS1Column);
                SetFocusedCell((int)txtGS1Column.DataValue - 1);
            }
        }

        /// <summary>
        /// Entering any column box makes it the active box for its tab, highlights it, and moves
        /// the grid to the column it names.
        /// </summary>
        private void txtColumn_Enter(object sender, EventArgs e)
        {
            SetTxtColumnColor(sender);
            SetFocusedCell((int)((CustomComponent.RNumTextBox)sender).DataValue - 1);
        }

        private void txtColumn_TextChanged(object sender, EventArgs e)
        {
            // An empty box is skipped so the grid keeps its current cell while the user is still
            // typing.
            if (((CustomComponent.RNumTextBox)sender).Text.Length > 0)
            {
                SetFocusedCell((int)((CustomComponent.RNumTextBox)sender).DataValue - 1);
            }
        }

        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative column index means the row header was double-clicked, which names no data
            // column.
            if (e.ColumnIndex < 0) return;
            if (tab.SelectedTab.Equals(tabQR))
            {
                // Writes the clicked 1-based column number into the tab's active column box, the
                // one SetTxtColumnColor last recorded; grid column 0 becomes 1.
                actTxtQR.DataValue = e.ColumnIndex + 1;
            } else if (tab.SelectedTab.Equals(tabGS1))
            {
                actTxtGS1.DataValue = e.ColumnIndex + 1;
            }
            else
            {
                actTxtJan.DataValue = e.ColumnIndex + 1;
            }
        }
        
        /// <summary>
        /// The file-name panel is usable only while automatic naming is off; any sender other than
        /// the QR and GS1 boxes is treated as the Jan check box.
        /// </summary>
        private void chkAutoFileName_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.Equals(chkQRAutoFileName))
            {
                pnlQRFileName.Enabled = (!((CheckBox)sender).Checked);
            } else if (sender.Equals(chkGS1AutoFileName))
            {
                pnlGS1FileName.Enabled = (!((CheckBox)sender).Checked);
            }
            else
            {
                pnlJanFileName.Enabled = (!((CheckBox)sender).Checked);
            }
        }

        /// <summary>
        /// Rereads the current file and sheet, picking up changes made to the file on disk.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            ReadPreviewFile();
        }
        #endregion

        #region ユーザー定義メソッド
        /// <summary>
        /// TextBoxの背景色を変更する
        /// </summary>
        /// <param name="sender">送信元状態が変更されたRNumTextBox</param>
        private void SetTxtColumnColor(object sender)
        {
            // Resets every column box of the active tab to the normal background first, so at most
            // one box in a tab is highlighted afterwards.
            if (tab.SelectedTab.Equals(tabQR))
            {
                txtQRColumn.BackColor = SystemColors.Window;
                txtQRColumnFileName.BackColor = SystemColors.Window;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                txtGS1Column.BackColor = SystemColors.Window;
                txtGS1Column2D.BackColor = SystemColors.Window;
                txtGS1ColumnFileName.BackColor = SystemColors.Window;
            }
            else
            {
                txtJanColumn.BackColor = SystemColors.Window;
                txtJanColumnFileName.BackColor = SystemColors.Window;
            }
            // Records the box as the tab's active column box, which grdData_CellDoubleClick writes
            // into; the sender must be an RNumTextBox or the cast throws.
            if (tab.SelectedTab.Equals(tabQR))
            {
                actTxtQR = (RNumTextBox)sender;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                actTxtGS1 = (RNumTextBox)sender;
            }
            else
            {
                actTxtJan = (RNumTextBox)sender;
            }
            ((TextBox)sender).BackColor = Color.LemonChiffon;
        }

        /// <summary>
        /// 読み込みファイルを読み込んでプレビューを表示する
        /// </summary>
        private void ReadPreviewFile()
        {
            //読込ファイルが存在しない場合は終了
            string fPath;
            string sheet;
            if (tab.SelectedTab.Equals(tabQR))
            {
                fPath = this.txtQRReadFilePath.Text;
                sheet = this.txtQRSheet.Text;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                fPath = this.txtGS1ReadFilePath.Text;
                sheet = this.txtGS1Sheet.Text;
            }
            else
            {
                fPath = this.txtJanReadFilePath.Text;
                sheet = this.txtJanSheet.Text;
            }
            int startRow;
            if (tab.SelectedTab.Equals(tabQR))
            {
                startRow = (int)this.txtQRStartRow.DataValue;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                startRow = (int)this.txtGS1StartRow.DataValue;
            }
            else
            {
                startRow = (int)this.txtJanStartRow.DataValue;
            }
            // An empty path returns quietly without touching the grid, but a path that names no
            // file is reported.
            if (fPath.Length <= 0)
            {
                return;
            }
            if (!System.IO.File.Exists(fPath))
            {
                ShowErrorMessage("読込ファイルが存在しません。");
                return;
            }
            // The wait cursor is restored in finally, so a read or grid error cannot leave it
            // showing.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (CustomClass.RFileRead fr = new CustomClass.RFileRead())
                {
                    List<string> list;
                    // Without a sheet name the overload that takes a number is used and returns
                    // the name of the sheet it read through sheet; with a name, that sheet is read
                    // directly.
                    if (sheet == "")//シート情報なし
                    {
                        list = new List<string>(fr.FileRead(fPath, 1, 0, true, 1, 99, 10, false, CustomClass.RFileRead.CheckExtension(fPath), out sheet));
                    }
                    else//シート名あり
                    {
                        list = new List<string>(fr.FileRead(fPath, sheet, 0, true, 1, 99, 10, false, CustomClass.RFileRead.CheckExtension(fPath)));
                    }
                    // Taken from the reader after the read, so the grid splits lines with whatever
                    // separator the reader used for this file type.
                    string separator = fr.Separator;
                    
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        // Writing the sheet back means later reloads and exports use the same
                        // sheet the preview showed, even when none was chosen.
                        txtQRSheet.Text = sheet;
                    }
                    else if (tab.SelectedTab.Equals(tabGS1))
                    {
                        txtGS1Sheet.Text = sheet;
                    }
                    else
                    {
                        txtJanSheet.Text = sheet;
                    }
                    RDataGridView grdData;
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        grdData = this.grdQRData;
                    }
                    else if(tab.SelectedTab.Equals(tabGS1))
                    {
                        grdData = this.grdGS1Data;
                    }
                    else
                    {
                        grdData = this.grdJanData;
                    }
                    grdData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    grdData.SetGridFromList(list, separator, DataGridViewColumnSortMode.NotSortable);
                    // The corner header gets its caption only when there is data to label.
                    if (grdData.ColumnCount > 0 && grdData.RowCount > 0)
                    {
                        grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";
                    }
                    // Row headers number the rows from 1 to match the row numbers used in error
                    // messages.
                    for (int i = 0; i < grdData.RowCount; i++)
                    {
                        grdData.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    }
                    // After loading, focus goes to the column named in the tab's main column box,
                    // converted from 1-based to 0-based.
                    SetFocusedCell((int)(tab.SelectedTab.Equals(tabQR) ? txtQRColumn.DataValue - 1 :
                        (tab.SelectedTab.Equals(tabGS1) ? txtGS1Column.DataValue - 1 : txtJanColumn.DataValue - 1)));
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォーカスがあたるセルを設定する
        /// </summary>
        /// <param name="column">カラム位置</param>
        private void SetFocusedCell(int column)
        {
            // Clamps the requested column into the grid's range and keeps the current row, so -1
            // selects column 0 and any value at or past ColumnCount selects the last column.
            RDataGridView grdData;
            if (tab.SelectedTab.Equals(tabQR))
            {
                grdData = this.grdQRData;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                grdData = this.grdGS1Data;
            }
            else
            {
                grdData = this.grdJanData;
            }
            // Any exception is ignored, such as when the grid has no rows and CurrentRow is null,
            // so focusing an empty grid silently does nothing.
            try
            {
                if (column < 0)
                {
                    grdData.CurrentCell = grdData[0, grdData.CurrentRow.Index];
                }
                else if (grdData.ColumnCount <= column)
                {
                    grdData.CurrentCell = grdData[grdData.ColumnCount - 1, grdData.CurrentRow.Index];
                }
                else
                {
                    grdData.CurrentCell = grdData[column, grdData.CurrentRow.Index];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The dialog opens on the user's documents folder, and the chosen folder goes to the
        /// active tab's output box.
        /// </summary>
        private void btnOutFolderPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fd = new FolderBrowserDialog())
            {
                fd.Description = "出力フォルダを指定してください。";
                fd.RootFolder = Environment.SpecialFolder.Desktop;
                fd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                fd.ShowNewFolderButton = true;
                if (fd.ShowDialog(this) == DialogResult.OK)
                {
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        txtQROutFolderPath.Text = fd.SelectedPath;
                    }
                    else if (tab.SelectedTab.Equals(tabGS1))
                    {
                        txtGS1OutFolderPath.Text = fd.SelectedPath;
                    }
                    else
                    {
                        txtJanOutFolderPath.Text = fd.SelectedPath;
                    }
                }
            }
        }

        /// <summary>
        /// Validation runs first; on failure nothing is disabled and no export starts.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //入力チェック
            if (!ValidationInputData()) return;//入力がNGの場合は処理しない
            // The main panel stays disabled for the whole export and is re-enabled in finally,
            // even if an export throws.
            pnlMain.Enabled = false;
            try
            {
                // Reset before each run so a cancel left over from an earlier export cannot stop
                // this one.
                isCancel = false;
                if (tab.SelectedTab.Equals(tabQR))
                {
                    ExportQR();
                }
                else if (tab.SelectedTab.Equals(tabGS1))
                {
                    ExportGS1DataBar();
                }
                else
                {
                    ExportJan();
                }
            }
            finally
            {
                // The notice appears only when btnCancel_Click set the flag during the export.
                if (isCancel)
                {
                    MessageBox.Show("中断しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                pnlMain.Enabled = true;
            }
        }

        /// <summary>
        /// Only sets the flag; the running export reads it, and clicks reach this handler
        /// mid-export because loops such as ValidateFileName call Application.DoEvents.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            isCancel = true;
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 入力内容は正しいか
        /// </summary>
        /// <returns>入力チェックの結果</returns>
        private bool ValidationInputData()
        {
            //読み込みファイルチェック
            RTextBox txtReadFilePath;
            // Checks run in order read file, file type, output folder, then write access; the
            // first failure focuses the offending box, shows a warning, and returns false.
            if (tab.SelectedTab.Equals(tabQR))
            {
                txtReadFilePath = txtQRReadFilePath;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                txtReadFilePath = txtGS1ReadFilePath;
            }
            else
            {
                txtReadFilePath = txtJanReadFilePath;
            }
            if (!System.IO.File.Exists(txtReadFilePath.Text))
            {
                txtReadFilePath.Focus();
                ShowErrorMessage("読込ファイルが存在しません。");
                return false;
            }
            // Only text, CSV or Excel types, as judged from the extension by RFileRead, are
            // accepted.
            CustomClass.RFileRead.EnumFileTypes selType = CustomClass.RFileRead.CheckExtension(txtReadFilePath.Text);
            if (selType != CustomClass.RFileRead.EnumFileTypes.Text &&
                    selType != CustomClass.RFileRead.EnumFileTypes.Csv &&
                    selType != CustomClass.RFileRead.EnumFileTypes.Excel)
            {
                txtReadFilePath.Focus();
                ShowErrorMessage("読み込みできない種類のファイルです。");
                return false;
            }
            //出力フォルダチェック
            RTextBox txtOutFolderPath;
            if (tab.SelectedTab.Equals(tabQR))
            {
                txtOutFolderPath = txtQROutFolderPath;
            }
            else if (tab.SelectedTab.Equals(tabGS1))
            {
                txtOutFolderPath = txtGS1OutFolderPath;
            }
            else
            {
                txtOutFolderPath = txtJanOutFolderPath;
            }
            // A trailing backslash is added so file names can be appended directly; an empty box
            // stays empty and then fails the existence check.
            string outFolderPath = txtOutFolderPath.Text;
            if (outFolderPath.Length > 0)
            {
                if (outFolderPath.Substring(outFolderPath.Length - 1, 1) != "\\")
                {
                    outFolderPath += "\\";
                }
            }
            if (!System.IO.Directory.Exists(outFolderPath))
            {
                txtOutFolderPath.Focus();
                ShowErrorMessage("出力先フォルダが存在しません。");
                return false;
            }
            //書き込みできるかチェック
            bool isOk = false;
            try
            {
                string fp;
                // Probes for the first unused name 0.tmp, 1.tmp and so on, writes a short
                // Shift_JIS text to it and deletes it. If 0.tmp and 1.tmp already exist, 2.tmp is
                // used.
                for (int i = 0; i < 99999; i++)
                {
                    fp = outFolderPath + i.ToString() + ".tmp";
                    if (!System.IO.File.Exists(fp))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fp
                            , false
                            , System.Text.Encoding.GetEncoding("shift_jis")))
                        {
                            sw.Write("file writing test at 'qr dot bmp'");
                        }
                        isOk = true;
                        System.IO.File.Delete(fp);
                        break;
                    }
                }
            }
            catch { }
            // Reached with isOk false when the write or delete threw, the exception being
            // swallowed above, or when no unused name was found.
            if (!isOk)
            {
                txtOutFolderPath.Focus();
                ShowErrorMessage("指定されたデータフォルダは書き込み不可です。");
                return false;
            }
            // Writes the normalized path, with its trailing backslash, back into the box, so the
            // export code sees the same form that was checked here.
            txtOutFolderPath.Text = outFolderPath;
            return true;
        }

        /// <summary>
        /// 拡張子が正しいかチェックして、不正な場合は正しい拡張子を付与する
        /// </summary>
        /// <param name="fname">生成するファイル名</param>
        /// <returns>生成するファイル名が不正な場合は、
        /// falseを返す
        ///</returns>
        private bool ValidateExt(ref string fname)
        {
            // Compares an upper-cased copy so that .Bmp or .BMP count as present, and appends the
            // lowercase extension only when it is missing. The test needs more characters than the
            // extension, so "a.bmp" is kept but ".bmp" alone becomes ".bmp.bmp".
            string upstr = fname.ToUpper();
            if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypeBmp.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypeBmp.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypeBmp.Checked))
            {//BMPの場合
                if (upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".BMP") != 0)
                {
                    fname += ".bmp";
                }
            } else if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypeJpeg.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypeJpeg.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypeJpeg.Checked))
            {//JPEGの場合
                // JPEG and TIFF accept either the three- or four-letter form; only when both
                // checks fail is the short form appended, so "x.jpeg" is kept and "x.jp" becomes
                // "x.jp.jpg".
                if ((upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".JPG") != 0) &&
                    (upstr.Length <= 5 || upstr.Substring(upstr.Length - 5, 5).CompareTo(".JPEG") != 0))
                {
                    fname += ".jpg";
                }
            } else if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypePng.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypePng.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypePng.Checked))
            {//PNGの場合
                if (upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".PNG") != 0)
                {
                    fname += ".png";
                }
            } else if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypeTiff.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypeTiff.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypeTiff.Checked))
            {//TIFFの場合
                if ((upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".TIF") != 0) &&
                    (upstr.Length <= 5 || upstr.Substring(upstr.Length - 5, 5).CompareTo(".TIFF") != 0))
                {
                    fname += ".tif";
                }
            } else if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypeGif.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypeGif.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypeGif.Checked))
            {//GIF
                if (upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".GIF") != 0)
                {
                    fname += ".gif";
                }
            } else if ((tab.SelectedTab.Equals(tabQR) && rdoQRFileTypeEps.Checked) ||
                (tab.SelectedTab.Equals(tabGS1) && rdoGS1FileTypeEps.Checked) ||
                (tab.SelectedTab.Equals(tabJan) && rdoJanFileTypeEps.Checked))
            {//EPS
                if (upstr.Length <= 4 || upstr.Substring(upstr.Length - 4, 4).CompareTo(".EPS") != 0)
                {
                    fname += ".eps";
                }
            }
            // Takes the character just before the extension; if it is a path separator the name
            // had no stem, so "out\" becomes "out\.bmp", the character is '\', and false is
            // returned.
            char chrCheck = fname[fname.Length - System.IO.Path.GetExtension(fname).Length - 1];
            if (chrCheck == '\\' || chrCheck == '/')
            {//拡張子がない場合'\'で対象となるため
                return false;
            }
            return true;
        }

        /// <summary>
        /// 作成するファイル名は正しいか
        /// </summary>
        /// <param name="fr">読込データ</param>
        /// <param name="list">全データ</param>
        /// <param name="fileList">生成するファイル名</param>
        /// <returns>不正な値がある場合はfalseを返し、
        /// プログレスバーを最大値の位置までにする</returns>
        private bool ValidateFileName(CustomClass.RFileRead fr, List<string> list, out List<string> fileList)
        {
            // For every data row, reads the file-name cell from the tab's file-name column,
            // collecting empty names and case-insensitive duplicates, and shows any problems in
            // one frmError dialog. fileList receives the raw cell text in row order, empty names
            // included.
            fileList = new List<string>();
            List<string> chkList = new List<string>();
            List<string> dataCheck = new List<string>();
            List<string> dupErrorRow = new List<string>();
            List<string> dupErrorFile = new List<string>();
            List<string> errorMsg = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                string cellVal = "";
                string upstr = "";
                try
                {
                    int column;
                    if (tab.SelectedTab.Equals(tabQR))
                    {
                        column = (int)txtQRColumnFileName.DataValue - 1;
                    } else if (tab.SelectedTab.Equals(tabGS1))
                    {
                        column = (int)txtGS1ColumnFileName.DataValue - 1;
                    }
                    else
                    {
                        column = (int)txtJanColumnFileName.DataValue - 1;
                    }
                    // A failed read is swallowed and leaves cellVal empty, so that row is reported
                    // as having no file name.
                    cellVal = fr.GetData(column, i, false);
                    upstr = cellVal.ToUpper();
                }
                catch { }
                if (cellVal.Length <= 0)
                {
                    dataCheck.Add("  ：" + (i + 1) + "行目");
                }
                else
                {
                    // chkList holds one entry per row, empty ones included, so an index found
                    // there is also a row index.
                    int chkIndex = chkList.IndexOf(upstr);
                    if (chkIndex >= 0)
                    {
                        // The first time a name repeats, its earliest row is recorded once; every
                        // later repeat adds only its own row. "A" on rows 1 and 3 and "a" on row 5
                        // gives entries for rows 1, 3 and 5.
                        if (dupErrorFile.IndexOf(upstr) < 0)
                        {
                            // Row numbers are zero-padded to five digits so that sorting the
                            // entries keeps each name's rows in numeric order.
                            dupErrorRow.Add(cellVal + "\t" + (chkIndex + 1).ToString("00000"));
                            dupErrorFile.Add(upstr);
                        }
                        dupErrorRow.Add(cellVal + "\t" + (i + 1).ToString("00000"));
                    }
                }
                chkList.Add(upstr);
                fileList.Add(cellVal);
                // Advances the progress bar by one step per row and repaints the status strip so
                // the count is visible during the loop.
                this.progress.Value += 1;
                this.lblStatus.Text = "ファイル名をチェックしています(" + (i + 1) + "/" + list.Count.ToString() + ")";
                status.Update();
                Application.DoEvents();
                if (ShowCancelDialog())
                {
                    // Cancelling returns true so the caller proceeds to its own cancel handling
                    // with the progress bar advanced; isCancel, not this result, signals the stop.
                    return true;//プログレスバーの位置を最大にする為
                }
            }
            //エラーメッセージ
            if (dataCheck.Count > 0)
            {
                errorMsg.Add("ファイル名が未入力です。");
                errorMsg.AddRange(dataCheck);
            }
            if (dupErrorRow.Count > 0)
            {
                if (dataCheck.Count > 0)
                {
                    // A blank line separates the missing-name section from the duplicate section
                    // when both appear.
                    errorMsg.Add("");
                }
                errorMsg.Add("ファイル名が重複しています。");

                // After sorting, each entry is split back into name and row; a name is printed
                // only when it differs case-insensitively from the previous one, followed by its
                // rows.
                dupErrorRow.Sort();
                string errorName = "";
                for (int i = 0; i < dupErrorRow.Count; i++)
                {
                    int row = int.Parse(dupErrorRow[i].Split('\t')[1]);
                    string oName = dupErrorRow[i].Split('\t')[0];
                    if (errorName.CompareTo(oName.ToUpper()) != 0)
                    {
                        errorName = oName.ToUpper();
                        errorMsg.Add(oName);
                    }
                    errorMsg.Add("  ：" + row.ToString() + "行目");
                }
            }
            if (errorMsg.Count > 0)
            {
                using (frmError cf = new frmError())
                {
                    cf.Data = errorMsg;
                    cf.ShowDialog();
                }
            }
            // True only when neither check found a problem.
            return errorMsg.Count == 0;
        }

        /// <summary>
        /// エラーメッセージを表示します
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        private void ShowErrorMessage(string msg)
        {
            // Shows the message in a warning box with an OK button, used by all input checks on
            // this form.
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
        #endregion
    }
}
