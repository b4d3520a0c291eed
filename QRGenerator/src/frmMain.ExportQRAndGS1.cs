/*
 * Reads rows from a chosen data file and turns each row into a command line for an external
 * generator, QRGen.exe for QR codes or GS1Gen.exe for GS1 DataBar, each located in the
 * application's startup folder. Each row's arguments go into a WorkerParam that is queued on the
 * thread pool through the shared worker field, and the UI thread then polls those params until
 * every one reports completion. The two export methods share the form's status strip, progress
 * bar, isError, isCancel and worker fields, so only one export runs at a time. When output names
 * come from the data, ValidateFileName runs first and fills the list that GetOutFilePath reads by
 * row index. The two message methods map integer codes, cast to EnumErrorQR or EnumErrorGS1, to
 * Japanese text, and EscapeArgument prepares GS1 data for a double-quoted argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CustomClass;
using CustomComponent;
using DalraNor;


namespace QRGenerator {
    /// <summary>
    /// メイン
    /// </summary>
    public partial class frmMain : Form {
        #region メソッド
        /// <summary>
        /// QRコード出力
        /// </summary>
        private void ExportQR() {

            // Set before any early return, so the shared field names the QR tab even when reading
            // fails.
            this.activeTab = EnumTab.QR;

            // The 0 to 100 range is only a placeholder until the row count is known.
            this.lblStatus.Text = "ファイルを読み込んでいます";
            this.progress.Minimum = 0;
            this.progress.Maximum = 100;
            this.progress.Value = 0;
            this.status.Visible = true;
            // isError is shared form state and is reset so a failure from an earlier run does not
            // carry over.
            this.isError = false;

            // The finally hides the status strip on every exit, including each early return and
            // any exception; the completion message after the finally is reached only when the try
            // falls through without returning.
            try {

                #region 読込
                // 読込
                RFileRead readFile = new RFileRead();
                // Reads from the given file and sheet starting at the chosen start row, with the
                // file kind taken from CheckExtension on the same path; the result holds one entry
                // per data row.
                List<string> dtLines = readFile.FileRead(this.txtQRReadFilePath.Text, this.txtQRSheet.Text, 0, false, (int)this.txtQRStartRow.DataValue, 0, 0, false, CustomClass.RFileRead.CheckExtension(this.txtQRReadFilePath.Text));
                // An empty result means the file could not be opened or had no rows; focus returns
                // to the path box so it can be corrected.
                if (dtLines.Count <= 0) {
                    this.txtQRReadFilePath.Focus();
                    this.ShowErrorMessage("ファイルが開けない状態またはデータがありません。");
                    return;
                }
                // One progress step per generated image.
                this.progress.Maximum = dtLines.Count;
                List<string> saveFileList = new List<string>();
                #endregion

                #region パスのチェック
                // When names come from the data, the bar is doubled so the lower half belongs to
                // name validation and the upper half to generation; for 50 rows the maximum
                // becomes 100 and generation starts counting from 50.
                if (!this.chkQRAutoFileName.Checked) {
                    this.progress.Maximum += dtLines.Count;
                    // パスのチェック
                    if (!this.ValidateFileName(readFile, dtLines, out saveFileList)) {
                        // A failed validation ends the export; a cancel recorded in isCancel
                        // during a successful validation also ends it before anything is queued.
                        return;
                    } else {
                        if (this.isCancel) {
                            return;
                        }
                    }
                }
                #endregion

                #region 実行
                // Update and DoEvents repaint the strip and process pending messages so the 0/N
                // text is visible before the cancel check; cancelling here returns before any
                // process is started.
                lblStatus.Text = "QR画像を出力しています(0/" + dtLines.Count + ")";
                this.status.Update();
                Application.DoEvents();
                if (this.ShowCancelDialog()) {
                    return;
                }

                // 拡張子
                string extension = this.rdoQRFileTypeBmp.Checked ? ".bmp" : this.rdoQRFileTypeJpeg.Checked ? ".jpg" : this.rdoQRFileTypePng.Checked ? ".png" : this.rdoQRFileTypeTiff.Checked ? ".tif" : this.rdoQRFileTypeGif.Checked ? ".gif" : ".eps";

                // ThreadPoolの最小スレッド数を設定
                ThreadPool.SetMinThreads(5, 5);
                // 巨大な処理をスレッドで処理
                this.worker = new Worker(System.IO.Path.Combine(Application.StartupPath, "QRGen.exe"));
                // スレッド終了ハンドラを登録
                this.worker.ThreadFinished += new Worker.ThreadFinishedEventHandler(ThreadFinished);
                // Each queued item calls WorkerProcess on the same Worker instance, which was
                // created with the QRGen.exe path and has ThreadFinished attached.
                WaitCallback worker = new WaitCallback(this.worker.WorkerProcess);
                // Holds every queued param so the monitor loop can count completion flags on the
                // same objects the worker receives.
                List<WorkerParam> paraList = new List<WorkerParam>();

                // Row i of the read data, output name i and the queued param stay aligned by this
                // single index.
                for (int i = 0; i < dtLines.Count; i++) {
                    // 出力ファイル名
                    string saveFileName = this.GetOutFilePath(saveFileList, i, extension);
                    // An empty name ends the export at once; rows already queued are not waited
                    // for because the monitor loop is not reached.
                    if (saveFileName == "") {
                        return;
                    }

                    // QRデータ
                    string formatValue = readFile.GetData(((int)this.txtQRColumn.DataValue) - 1, i, false);

                    // データの変換
                    formatValue = this.ChangeCharQrData(formatValue);

                    // 背景色
                    string bgColor = "000000" + Convert.ToString(ColorTranslator.ToWin32(this.picQRColorBG.BackColor), 16);
                    bgColor = bgColor.Substring(bgColor.Length - 6);
                    // セル色
                    string colorCell = "000000" + Convert.ToString(ColorTranslator.ToWin32(this.picQRColorCell.BackColor), 16);
                    colorCell = colorCell.Substring(colorCell.Length - 6);

                    // QRInfo生成

                    string rawQRInfo = "\""
                        + saveFileName + "\" "
                        + "/D\"" + formatValue + "\" "                                              // QRデータ
                        + "/L" + (this.rdoLVL.Checked ? this.rdoLVL.Tag : this.rdoLVM.Checked ? this.rdoLVM.Tag : this.rdoLVQ.Checked ? this.rdoLVQ.Tag : this.rdoLVH.Tag)   // 誤り訂正レベル
                        + (this.cmbVer.SelectedIndex == 0 ? "" : " /V" + (this.cmbVer.SelectedIndex + 1))                                  // バージョン
                        + " /M" + (this.cmbMode.SelectedIndex == 1 ? "1" : this.cmbMode.SelectedIndex == 2 ? "2" : this.cmbMode.SelectedIndex == 3 ? "4" : this.cmbMode.SelectedIndex == 4 ? "8" : "0")  // モード
                        + " /Z" + (this.rdoQZOn.Checked ? "0" : "1")                                                                       // クワイエットゾーン
                        + " /T" + (this.rdoQRFileTypeBmp.Checked ? "B" : this.rdoQRFileTypeJpeg.Checked ? "J" : this.rdoQRFileTypePng.Checked ? "P" : this.rdoQRFileTypeTiff.Checked ? "T" : this.rdoQRFileTypeGif.Checked ? "G" : "E")   // 出力形式
                        + " /S" + this.txtCellSize.DataValue                                                                               // セルサイズ
                        + " /B" + bgColor                                                                                                   // 背景色
                        + " /O" + colorCell                                                                                                 // QRセル色
                        + " /C" + (this.rdoQRColorBit1.Checked ? "1" : this.rdoQRColorBit4.Checked ? "4" : this.rdoQRColorBit8.Checked ? "8" : this.rdoQRColorBit24.Checked ? "24" : "32")                                                                                             // 色深度
                        + " /R" + ((int)this.txtQRDpi.DataValue).ToString()                                                                 // 解像度
                        ;

                    // The first argument is the row number in the source file, not the loop index;
                    // with start row 2, the first row is reported as 2.
                    WorkerParam para = new WorkerParam(i + (int)this.txtQRStartRow.DataValue, saveFileName, rawQRInfo, false);
                    paraList.Add(para);

                    // The worker receives this same object, so its completion flag is what the
                    // loop below reads.
                    ThreadPool.QueueUserWorkItem(worker, para);

                    // If the worker's stop flag is already set, no further rows are queued.
                    if (this.worker.IsStop) {
                        break;
                    }
                }
                #region 完了監視
                // Polls every 300 ms until no queued param is still incomplete; with no incomplete
                // params the loop body never runs.
                while (paraList.FindIndex(i => !i.CompleatedFlag) >= 0) {

                    // 完了数取得
                    int compCount = paraList.Count(i => i.CompleatedFlag);

                    // In the validated-name case the count is offset by the row count to fill the
                    // upper half, so 20 of 50 done shows 70 of 100; the value is clamped so it
                    // never exceeds the maximum.
                    if (!this.chkQRAutoFileName.Checked) {
                        this.progress.Value = (dtLines.Count + compCount) > this.progress.Maximum ? this.progress.Maximum : dtLines.Count + compCount;
                    } else {
                        this.progress.Value = (compCount) > this.progress.Maximum ? this.progress.Maximum : compCount;
                    }
                    lblStatus.Text = "QR画像を出力しています(" + compCount + "/" + dtLines.Count + ")";
                    this.status.Update();
                    // DoEvents keeps the window responsive and lets the cancel dialog appear while
                    // pool threads run.
                    Application.DoEvents();
                    // Cancelling only sets the stop flag and keeps waiting, so the loop still
                    // exits only after every queued param reports completion.
                    if (this.ShowCancelDialog()) {
                        this.worker.IsStop = true;
                    }
                    Thread.Sleep(300);
                }
                #endregion

                // A stopped run ends here without the completion message.
                if (this.worker.IsStop) {
                    return;
                }
                #endregion
            } finally {
                this.status.Visible = false;
            }
            MessageBox.Show("終了しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// QR出力エラーメッセージ
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetQRErrorMessage(int code) {
            // Codes outside the listed cases, including values with no enum member, match nothing
            // and return an empty string; the int-to-enum cast itself never fails.
            string errMsg = "";
            switch ((QRGenerator.frmMain.EnumErrorQR)code) {
                #region 共通
                case EnumErrorQR.ERR_MFC:
                    errMsg = "致命的なエラー";
                    break;
                case EnumErrorQR.ERR_PARAM:
                    errMsg = "パラメータエラー";
                    break;
                case EnumErrorQR.ERR_GDI_INIT:
                    errMsg = "GSI+の初期設定に失敗しました";
                    break;
                case EnumErrorQR.ERR_GET_CLSID:
                    errMsg = "エンコーダークラスIDの取得に失敗しました";
                    break;
                case EnumErrorQR.ERR_MEMORY:
                    errMsg = "メモリ確保に失敗しました";
                    break;
                case EnumErrorQR.ERR_BITMAP:
                    errMsg = "ビットマップの生成に失敗しました";
                    break;
                case EnumErrorQR.ERR_EPS:
                    errMsg = "EPSの生成に失敗しました";
                    break;
                case EnumErrorQR.ERR_EXPORT_FILE:
                    errMsg = "ファイルの出力に失敗しました";
                    break;
                case EnumErrorQR.ERR_FILE_TYPE:
                    errMsg = "画像形式の指定が不正です";
                    break;
                case EnumErrorQR.ERR_FILE_PATH:
                    errMsg = "ファイルパスの指定が不正です";
                    break;
                case EnumErrorQR.ERR_DELIM:
                    errMsg = "読込ファイルの区切り文字の指定が不正です";
                    break;
                case EnumErrorQR.ERR_DATA_INDEX:
                    errMsg = "QRデータ列の指定が不正です";
                    break;
                case EnumErrorQR.ERR_FILE_NAME_INDEX:
                    errMsg = "ファイル名列の指定が不正です";
                    break;
                case EnumErrorQR.ERR_NO_DATA:
                    errMsg = "データの指定がありません";
                    break;
                case EnumErrorQR.ERR_READ_FILE:
                    errMsg = "読込データファイルの指定が不正です";
                    break;
                case EnumErrorQR.ERR_READ:
                    errMsg = "データファイルの読込に失敗しました";
                    break;
                case EnumErrorQR.ERR_SIZE:
                    errMsg = "サイズの指定が不正です";
                    break;
                case EnumErrorQR.ERR_BG_COLOR:
                    errMsg = "背景色の指定が不正です";
                    break;
                case EnumErrorQR.ERR_FORE_COLOR:
                    errMsg = "描画色の指定が不正です";
                    break;
                case EnumErrorQR.ERR_COLOR_BIT:
                    errMsg = "色深度の指定が不正です";
                    break;
                case EnumErrorQR.ERR_RESOLUTION:
                    errMsg = "解像度の指定が不正です";
                    break;
                case EnumErrorQR.ERR_QR_QUALITY:
                    errMsg = "誤り訂正レベルの指定が不正です";
                    break;
                case EnumErrorQR.ERR_QR_VERSION:
                    errMsg = "バージョン固定の指定が不正です";
                    break;
                case EnumErrorQR.ERR_QR_MODE:
                    errMsg = "モードの指定が不正です";
                    break;
                case EnumErrorQR.ERR_QR_QZ:
                    errMsg = "クワイエットゾーンの指定が不正です";
                    break;
                case EnumErrorQR.ERR_QR_OVERFLLOW:
                    errMsg = "データ数が指定バージョンを超えています";
                    break;

                // Maps ERR_QR_LENGTH to the generic data-length message.
                case EnumErrorQR.ERR_QR_LENGTH:
                    errMsg = "データの長さが不正です";
                    break;

                case EnumErrorQR.ERR_QR_OUTDATA:
                    errMsg = "モード対象外のデータが含まれています";
                    break;

                case EnumErrorQR.ERR_OTHER:
                    errMsg = "想定外のエラーが発生しました";
                    break;
                #endregion
            }
            return errMsg;
        }
        /// <summary>
        /// GS1DataBar出力
        /// </summary>
        private void ExportGS1DataBar() {

            // Set before any early return, so the shared field names the GS1 DataBar tab even when
            // reading fails.
            this.activeTab = EnumTab.GS1DataBar;

            this.lblStatus.Text = "ファイルを読み込んでいます";
            this.progress.Minimum = 0;
            this.progress.Maximum = 100;
            this.progress.Value = 0;
            this.status.Visible = true;
            this.isError = false;

            // Mirrors ExportQR step for step; only the input controls, the executable, and how the
            // data and arguments are built differ.
            try {

                #region 読込
                // 読込
                RFileRead readFile = new RFileRead();
                List<string> dtLines = readFile.FileRead(this.txtGS1ReadFilePath.Text, this.txtGS1Sheet.Text, 0, false, (int)this.txtGS1StartRow.DataValue, 0, 0, false, CustomClass.RFileRead.CheckExtension(this.txtGS1ReadFilePath.Text));
                if (dtLines.Count <= 0) {
                    this.txtGS1ReadFilePath.Focus();
                    this.ShowErrorMessage("ファイルが開けない状態またはデータがありません。");
                    return;
                }
                // One progress step per generated image, doubled below when names are validated.
                this.progress.Maximum = dtLines.Count;
                List<string> saveFileList = new List<string>();
                #endregion

                #region パスのチェック
                // Same halving of the bar as in ExportQR: validation fills the lower half and
                // generation the upper half.
                if (!this.chkGS1AutoFileName.Checked) {
                    this.progress.Maximum += dtLines.Count;
                    // パスのチェック
                    if (!this.ValidateFileName(readFile, dtLines, out saveFileList)) {
                        return;
                    } else {
                        if (this.isCancel) {
                            return;
                        }
                    }
                }
                #endregion

                #region 実行
                lblStatus.Text = "GS1 DataBar画像を出力しています(0/" + dtLines.Count + ")";
                this.status.Update();
                Application.DoEvents();
                // Cancelling here returns before GS1Gen.exe is ever started.
                if (this.ShowCancelDialog()) {
                    return;
                }

                // 拡張子
                string extension = this.rdoGS1FileTypeBmp.Checked ? ".bmp" : this.rdoGS1FileTypeJpeg.Checked ? ".jpg" : this.rdoGS1FileTypePng.Checked ? ".png" : this.rdoGS1FileTypeTiff.Checked ? ".tif" : this.rdoGS1FileTypeGif.Checked ? ".gif" : ".eps";

                // ThreadPoolの最小スレッド数を設定
                ThreadPool.SetMinThreads(5, 5);
                // 巨大な処理をスレッドで処理
                this.worker = new Worker(System.IO.Path.Combine(Application.StartupPath, "GS1Gen.exe"));
                // スレッド終了ハンドラを登録
                this.worker.ThreadFinished += new Worker.ThreadFinishedEventHandler(ThreadFinished);
                WaitCallback worker = new WaitCallback(this.worker.WorkerProcess);
                List<WorkerParam> paraList = new List<WorkerParam>();

                for (int i = 0; i < dtLines.Count; i++) {

                    // 出力ファイル名
                    string saveFileName = this.GetOutFilePath(saveFileList, i, extension);
                    // An empty name ends the export without waiting for rows already queued.
                    if (saveFileName == "") {
                        return;
                    }

                    // データ
                    string formatValue = readFile.GetData(((int)this.txtGS1Column.DataValue) - 1, i, false);
                    // 2Dデータ
                    string formatValue2D;
                    // The second column is appended after a "|" only when the first value is
                    // non-empty, the 2D box is checked and the second value is also non-empty; "A"
                    // and "B" become "A|B", while an empty second value leaves "A" alone.
                    if (formatValue.Length > 0 && this.chk2D.Checked) {
                        formatValue2D = readFile.GetData(((int)this.txtGS1Column2D.DataValue) - 1, i, false);
                        if (formatValue2D.Length > 0) {
                            formatValue = formatValue + "|" + formatValue2D;
                        }
                    }


                    // 背景色
                    string bgColor = "000000" + Convert.ToString(ColorTranslator.ToWin32(this.picGS1ColorBG.BackColor), 16);
                    bgColor = bgColor.Substring(bgColor.Length - 6);
                    // セル色
                    string colorCell = "000000" + Convert.ToString(ColorTranslator.ToWin32(this.picGS1ColorBar.BackColor), 16);
                    colorCell = colorCell.Substring(colorCell.Length - 6);

                    // GS1Info生成

                    #region GS1 DataBar

                    string rawGS1Info = "\""
                        + saveFileName + "\" "
                        + "/D\"" + this.EscapeArgument(formatValue) + "\" "
                        + "/G" + this.cmbGS1DataBar.SelectedIndex       // Gs1
                        + " /Z" + this.txtGS1QuietZone.DataValue        // QZ
                        + " /T" + (this.rdoGS1FileTypeBmp.Checked ? "B" : this.rdoGS1FileTypeJpeg.Checked ? "J" : this.rdoGS1FileTypePng.Checked ? "P" : this.rdoGS1FileTypeTiff.Checked ? "T" : this.rdoGS1FileTypeGif.Checked ? "G" : "E")   // 出力形式
                        + " /SM" + this.txtGS1Module.DataValue          // モジュール
                        + " /SO" + this.txtGS1Height.DataValue          // 一次元の高さ
                        + " /SS" + this.txtSepHeight.DataValue          // セパレータの高さ
                        + " /ST" + this.txt2DHeight.DataValue           // 二次元の高さ
                        + " /SP" + this.txtStackSepHeight.DataValue     // スタックセパレータの高さ
                        + " /SD" + this.txtStackUnderHeight.DataValue   // スタック下段の高さ
                        + " /SG" + this.cmbSegument.Text                // セグメント数
                        + " /B" + bgColor                               // 背景色
                        + " /O" + colorCell                             // セル色
                        + " /C" + (this.rdoGS1ColorBit1.Checked ? "1" : this.rdoGS1ColorBit4.Checked ? "4" : this.rdoGS1ColorBit8.Checked ? "8" : this.rdoGS1ColorBit24.Checked ? "24" : "32")    // 色深度
                        + " /R" + ((int)this.txtGS1Dpi.DataValue).ToString()        // 解像度
                        ;
                    #endregion

                    // Records the source-file row number, the output name and the argument string
                    // for the worker.
                    WorkerParam para = new WorkerParam(i + (int)this.txtGS1StartRow.DataValue, saveFileName, rawGS1Info, false);
                    paraList.Add(para);

                    ThreadPool.QueueUserWorkItem(worker, para);

                    if (this.worker.IsStop) {
                        break;
                    }
                }
                #region 完了監視
                // Same polling loop as ExportQR: completion count, clamped progress, cancel by
                // stop flag and a 300 ms sleep.
                while (paraList.FindIndex(i => !i.CompleatedFlag) >= 0) {

                    // 完了数取得
                    int compCount = paraList.Count(i => i.CompleatedFlag);

                    // With validated names, 20 of 50 done shows 70 of 100 on the doubled bar.
                    if (!this.chkGS1AutoFileName.Checked) {
                        this.progress.Value = (dtLines.Count + compCount) > this.progress.Maximum ? this.progress.Maximum : dtLines.Count + compCount;
                    } else {
                        this.progress.Value = (compCount) > this.progress.Maximum ? this.progress.Maximum : compCount;
                    }
                    lblStatus.Text = "GS1 DataBar画像を出力しています(" + compCount + "/" + dtLines.Count + ")";
                    this.status.Update();
                    Application.DoEvents();
                    // Cancelling sets the stop flag but still waits for every queued item to
                    // report completion.
                    if (this.ShowCancelDialog()) {
                        this.worker.IsStop = true;
                    }
                    Thread.Sleep(300);
                }
                #endregion

                // A stopped run returns without the completion message.
                if (this.worker.IsStop) {
                    return;
                }
                #endregion

            } finally {
                this.status.Visible = false;
            }
            // Reached only when the try finished without an early return.
            MessageBox.Show("終了しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// GS1DataBarエラーメッセージ
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetGS1ErrorMessage(int code) {
            // Unmatched codes return an empty string.
            string errMsg = "";
            // The GS1 code set has no size or QR-specific codes and adds bar type, module width,
            // height and segment codes.
            switch ((QRGenerator.frmMain.EnumErrorGS1)code) {
                #region 共通
                case EnumErrorGS1.ERR_MFC:
                    errMsg = "致命的なエラー";
                    break;
                case EnumErrorGS1.ERR_PARAM:
                    errMsg = "パラメータエラー";
                    break;
                case EnumErrorGS1.ERR_GDI_INIT:
                    errMsg = "GSI+の初期設定に失敗しました";
                    break;
                case EnumErrorGS1.ERR_GET_CLSID:
                    errMsg = "エンコーダークラスIDの取得に失敗しました";
                    break;
                case EnumErrorGS1.ERR_MEMORY:
                    errMsg = "メモリ確保に失敗しました";
                    break;
                case EnumErrorGS1.ERR_BITMAP:
                    errMsg = "ビットマップの生成に失敗しました";
                    break;
                case EnumErrorGS1.ERR_EPS:
                    errMsg = "EPSの生成に失敗しました";
                    break;
                case EnumErrorGS1.ERR_EXPORT_FILE:
                    errMsg = "ファイルの出力に失敗しました";
                    break;
                case EnumErrorGS1.ERR_FILE_TYPE:
                    errMsg = "画像形式の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_FILE_PATH:
                    errMsg = "ファイルパスの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_DELIM:
                    errMsg = "読込ファイルの区切り文字の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_DATA_INDEX:
                    errMsg = "データ列の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_FILE_NAME_INDEX:
                    errMsg = "ファイル名列の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_NO_DATA:
                    errMsg = "データの指定がありません";
                    break;
                case EnumErrorGS1.ERR_READ_FILE:
                    errMsg = "読込データファイルの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_READ:
                    errMsg = "データファイルの読込に失敗しました";
                    break;
                case EnumErrorGS1.ERR_BG_COLOR:
                    errMsg = "背景色の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_FORE_COLOR:
                    errMsg = "描画色の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_COLOR_BIT:
                    errMsg = "色深度の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_RESOLUTION:
                    errMsg = "解像度の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_BAR_TYPE:
                    errMsg = "GS1 DataBarタイプの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_GS1_QZ:
                    errMsg = "クワイエットゾーンの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_GS1_LENGTH:
                    errMsg = "データの長さが不正です";
                    break;
                case EnumErrorGS1.ERR_GS1_DATA:
                    errMsg = "データの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_MODULE_WIDTH:
                    errMsg = "モジュール幅の指定が不正です";
                    break;
                case EnumErrorGS1.ERR_HEIGHT:
                    errMsg = "一次元の高さの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_SEP_HEIGHT:
                    errMsg = "セパレータの高さの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_2D_HEIGHT:
                    errMsg = "二次元の高さの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_BOTTOM_HEIGHT:
                    errMsg = "スタック下段の高さの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_STACK_SEP_HEIGHT:
                    errMsg = "スタックセパレータの高さの指定が不正です";
                    break;
                case EnumErrorGS1.ERR_SEGMENT:
                    errMsg = "セグメントの指定が不正です";
                    break;


                case EnumErrorGS1.ERR_OTHER:
                    errMsg = "想定外のエラーが発生しました";
                    break;
                #endregion
            }
            return errMsg;
        }
        /// <summary>
        /// 引用符で囲むコマンドライン引数のエスケープ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string EscapeArgument(string value) {
            // Follows the Windows command-line parsing rules: each run of backslashes directly
            // before a quote is doubled and the quote gets its own backslash, so a"b becomes a\"b
            // and a\"b becomes a\\\"b.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled because the caller appends a closing quote; c\
            // becomes c\\, so the final quote is not read as escaped.
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }
        #endregion
    }
}
