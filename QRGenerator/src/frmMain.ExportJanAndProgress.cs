/*
 * Generates JAN barcode images in batch. It reads rows from a data file and turns each row into an
 * argument string. Each string goes with a WorkerParam onto the thread pool, run by a Worker built
 * on the path of JanGen.exe. The UI thread then polls each param's completion flag, updates the
 * progress bar and label, and offers cancellation. ThreadFinished reports only the first nonzero
 * exit code of a run, guarded by isError under a lock, and sets worker.IsStop so queueing and
 * waiting end early. GetOutFilePath and the exit-code helpers pick their controls and tables by
 * the selected tab or activeTab, so they also serve the QR and GS1 tabs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace QRGenerator
{
	/// <summary>
	/// メインフォーム
	/// </summary>
	public partial class frmMain : Form
	{
		#region Jan
		/// <summary>
		/// JANコード画像出力
		/// </summary>
		private void ExportJan()
		{
			// Set before any work is queued, because ThreadFinished reads activeTab to choose the
			// error enum and message table.
			activeTab = EnumTab.Jan;

			List<String> fileList = new List<String>();

			lblStatus.Text = "ファイルを読み込んでいます";
			progress.Minimum = 0;
			progress.Maximum = 100;// データ数にする
			progress.Value = 0;
			status.Visible = true;
			// Cleared per run so ThreadFinished can report the first failure of this run;
			// otherwise it would stay silent after an earlier failed run.
			isError = false;

			try
			{
				CustomClass.RFileRead fileRead = new CustomClass.RFileRead();
				List<String> dataList = fileRead.FileRead(
					txtJanReadFilePath.Text, txtJanSheet.Text, 0, false, (int)txtJanStartRow.DataValue, 0, 0,
					false, CustomClass.RFileRead.CheckExtension(txtJanReadFilePath.Text));
				if (dataList.Count <= 0)//OPENしていない時も0のため確認不要
				{
					txtJanReadFilePath.Focus();
					ShowErrorMessage("ファイルが開けない状態またはデータがありません。");
					return;
				}
				// 進捗データ数をセット
				progress.Maximum = dataList.Count;

				//ファイル名を連番にしない場合、ファイル名リストとして保持しエラー確認する
				List<String> fileNameList = new List<String>();
				if (chkJanAutoFileName.Checked == false)
				{
					// File-name validation counts as a second pass, so the maximum doubles. With
					// 50 rows it becomes 100, and the wait loop moves the bar from 50 to 100
					// during output.
					progress.Maximum += dataList.Count;
					if (ValidateFileName(fileRead, dataList, out fileNameList) == false)
					{
						return;
					}
					if (isCancel)
					{
						return;
					}
				}

				lblStatus.Text = "Jan画像を出力しています(0/" + dataList.Count + ")";
				status.Update();
				// Repaints the label and lets pending UI messages run before the cancellation
				// check below.
				Application.DoEvents();

				if (ShowCancelDialog())
				{
					return;
				}

				// EPS is the fallback when none of the other format buttons is checked; the /T
				// letter below follows the same order.
				String defaultExt = rdoJanFileTypeBmp.Checked == true ? ".bmp" :
					rdoJanFileTypeJpeg.Checked == true ? ".jpg" :
					rdoJanFileTypePng.Checked == true ? ".png" :
					rdoJanFileTypeTiff.Checked == true ? ".tif" : 
					rdoJanFileTypeGif.Checked == true ? ".gif" : ".eps";

				// Raises the pool's minimum worker and I/O threads to five so several items can
				// start without the pool's gradual thread injection.
				ThreadPool.SetMinThreads(5, 5);
				worker = new Worker(
					Path.Combine(Application.StartupPath, "JanGen.exe"));
				worker.ThreadFinished += ThreadFinished;
				WaitCallback waitCallback = new WaitCallback(worker.WorkerProcess);
				//各件の処理
				List<WorkerParam> workResult = new List<WorkerParam>();

				// 各件をスレッドに処理させる
				for (int i = 0; i < dataList.Count; i++)
				{
					//出力ファイル名
					string exportPath = this.GetOutFilePath(fileNameList, i, defaultExt);
					// An empty path means GetOutFilePath has already shown the error; the finally
					// block still hides the status strip.
					if (exportPath == "")
					{
						return;
					}

					// The column box is 1-based while GetData takes a 0-based column; i is the row
					// index within dataList.
					String data = fileRead.GetData((int)txtJanColumn.DataValue - 1, i, false);
					
					// ToWin32 yields 0x00BBGGRR. Padding the hex with zeros and keeping the last
					// six digits gives a fixed width: pure red is 0xFF, so "000000ff" becomes
					// "0000ff".
					String bgColor = "000000" + Convert.ToString(ColorTranslator.ToWin32(picJanColorBG.BackColor), 16);
					bgColor = bgColor.Substring(bgColor.Length - 6);
					
					String foreColor = "000000" + Convert.ToString(ColorTranslator.ToWin32(picJanColorBar.BackColor), 16);
					foreColor = foreColor.Substring(foreColor.Length - 6);

					// The quoted output path comes first, and quotes in the data are escaped with
					// a backslash. The check-digit combo index 0, 1 or 2 maps to /G2, /G11 or
					// /G10. /LS needs both flat and under-string checked, while /L needs flat
					// alone. For EPS with cmbSize above 0, data shorter than 12 characters uses
					// txtJanHeightS. Color depth defaults to 32.
					string buffer = "\"" + exportPath + "\"" +
						" /D\"" + (data ?? "").Replace("\"", "\\\"") + "\"" +
						" /G" + (new int[] { 2, 11, 10 })[cmbCheckDigit.SelectedIndex] +
						" /Z" + txtJanQuietZone.DataValue.ToString() +
						((this.chkFlat.Checked && this.chkUnderString.Checked)? " /LS" : ((this.chkFlat.Checked)? " /L" : "")) +
						" /T" +
						(rdoJanFileTypeBmp.Checked == true ? "B" :
						rdoJanFileTypeJpeg.Checked == true ? "J" :
						rdoJanFileTypePng.Checked == true ? "P" :
						rdoJanFileTypeTiff.Checked == true ? "T" :
						rdoJanFileTypeGif.Checked == true ? "G" : "E") +
						" /M" + txtJanModule.DataValue.ToString() +
						" /H" + (rdoJanFileTypeEps.Checked == true ? ((cmbSize.SelectedIndex > 0)? ((data.Length >= 12)? txtJanHeight.DataValue.ToString() : txtJanHeightS.DataValue.ToString()) : txtJanHeight.DataValue.ToString()) : txtJanHeight.DataValue.ToString()) +
						" /B" + bgColor +
						" /O" + foreColor +
						" /C" + (rdoJanColorBit1.Checked == true ? "1" :
						rdoJanColorBit4.Checked == true ? "4" :
						rdoJanColorBit8.Checked == true ? "8" :
						rdoJanColorBit24.Checked == true ? "24" : "32") +
						" /R" + ((int)txtJanDpi.DataValue).ToString();

					WorkerParam param = 
						new WorkerParam(i + (int)txtJanStartRow.DataValue,exportPath, buffer, false);
					workResult.Add(param);

					// The param is already in workResult, so the wait loop sees it even if it
					// finishes at once.
					ThreadPool.QueueUserWorkItem(waitCallback, param);

					// ThreadFinished sets IsStop on the first error, which stops further queueing;
					// items already queued are still waited for.
					if (worker.IsStop)
					{
						break;
					}
				}

				// 各件の終了待ち
				while (workResult.FindIndex(i => i.CompleatedFlag == false) >= 0)
				{
					//各件の終了件数取得
					int current = workResult.Count(i => i.CompleatedFlag == true);
					// When names were validated, the first half of the bar is already used, so
					// finished items count on top of dataList.Count, clamped to Maximum.
					if (chkJanAutoFileName.Checked == false)
					{
						// 進捗データ数の文書にファイル名作成を足して設定
						progress.Value = (dataList.Count + current) > progress.Maximum ?
							progress.Maximum : (dataList.Count + current);
					}
					else
					{
						progress.Value = (current) > progress.Maximum ? progress.Maximum : (current);
					}

					lblStatus.Text = "Jan画像を出力しています(" + current + "/" + dataList.Count + ")";
					status.Update();
					Application.DoEvents();

					// Answering Yes only sets IsStop; the loop keeps polling every 300 ms until
					// every queued param reports completion.
					if (ShowCancelDialog())
					{
						worker.IsStop = true;
					}

					Thread.Sleep(300);
				}

				// A run stopped by an error or by cancelling returns without the completion
				// message.
				if (worker.IsStop)
				{
					return;
				}
			}
			finally
			{
				status.Visible = false;
			}
			MessageBox.Show("終了しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// JANエラーメッセージ取得
		/// </summary>
		/// <param name="code"></param>
		private String GetJanErrorMessage(int code)
		{
			// Codes with no case return this empty string, so the error dialog then shows only the
			// code, row and path.
			String buffer = "";
			switch ((EnumErrorJan)code)//直前のエラーコード
			{
				case EnumErrorJan.ERR_MFC://致命的なエラー
					buffer = "致命的なエラー";
					break;
				case EnumErrorJan.ERR_PARAM://パラメータエラー
					buffer = "パラメータエラー";
					break;
				case EnumErrorJan.ERR_GDI_INIT: //GSI+の初期設定に失敗しました
					buffer = "GSI+の初期設定に失敗しました";
					break;
				case EnumErrorJan.ERR_GET_CLSID: //エンコーダークラスIDの取得に失敗しました
					buffer = "エンコーダークラスIDの取得に失敗しました";
					break;
				case EnumErrorJan.ERR_MEMORY: //メモリ確保に失敗しました
					buffer = "メモリ確保に失敗しました";
					break;
				case EnumErrorJan.ERR_BITMAP: //ビットマップの生成に失敗しました
					buffer = "ビットマップの生成に失敗しました";
					break;
				case EnumErrorJan.ERR_EPS: //EPSの生成に失敗しました
					buffer = "EPSの生成に失敗しました";
					break;
				case EnumErrorJan.ERR_EXPORT_FILE: //ファイルの出力に失敗しました
					buffer = "ファイルの出力に失敗しました";
					break;
				case EnumErrorJan.ERR_FILE_TYPE: //画像形式の指定が不正です
					buffer = "画像形式の指定が不正です";
					break;
				case EnumErrorJan.ERR_FILE_PATH: //ファイルパスの指定が不正です
					buffer = "ファイルパスの指定が不正です";
					break;
				case EnumErrorJan.ERR_READ_FILE: //読込データファイルの指定が不正です
					buffer = "読込データファイルの指定が不正です";
					break;
				case EnumErrorJan.ERR_DELIM: //読込ファイルの区切り文字の指定が不正です
					buffer = "読込ファイルの区切り文字の指定が不正です";
					break;
				case EnumErrorJan.ERR_READ: //データファイルの読込に失敗しました
					buffer = "データファイルの読込に失敗しました";
					break;
				case EnumErrorJan.ERR_BG_COLOR: //背景色の指定が不正です
					buffer = "背景色の指定が不正です";
					break;
				case EnumErrorJan.ERR_FORE_COLOR: //描画色の指定が不正です
					buffer = "描画色の指定が不正です";
					break;
				case EnumErrorJan.ERR_COLOR_BIT: //色深度の指定が不正です
					buffer = "色深度の指定が不正です";
					break;
				case EnumErrorJan.ERR_RESOLUTION: //解像度の指定が不正です
					buffer = "解像度の指定が不正です";
					break;
				case EnumErrorJan.ERR_CD: //チェックデジットの指定が不正です
					buffer = "チェックデジットの指定が不正です";
					break;
				case EnumErrorJan.ERR_JAN_QZ: //クワイエットゾーンの指定が不正です
					buffer = "クワイエットゾーンの指定が不正です";
					break;
				case EnumErrorJan.ERR_JAN_LENGTH: //データの長さが不正です
					buffer = "データの長さが不正です";
					break;
				case EnumErrorJan.ERR_JAN_DATA: //データの指定が不正です
					buffer = "データの指定が不正です";
					break;
				case EnumErrorJan.ERR_MODULE_WIDTH: //モジュール幅の指定が不正です
					buffer = "モジュール幅の指定が不正です";
					break;
				case EnumErrorJan.ERR_HEIGHT: //高さの指定が不正です
					buffer = "高さの指定が不正です";
					break;
				case EnumErrorJan.ERR_DATA_INDEX: //データ列の指定が不正です
					buffer = "データ列の指定が不正です";
					break;
				case EnumErrorJan.ERR_FILE_NAME_INDEX: //ファイル名列の指定が不正です
					buffer = "ファイル名列の指定が不正です";
					break;
				case EnumErrorJan.ERR_NO_DATA: //データの指定がありません
					buffer = "データの指定がありません";
					break;
				case EnumErrorJan.ERR_OTHER: //想定外のエラーが発生しました
					buffer = "想定外のエラーが発生しました";
					break;

			}

			return buffer;
		}
		#endregion

		#region QR
		/// <summary>
		/// GS1バックスラッシュ変換
		/// </summary>
		/// <param name="data"></param>
		private String ChangeCharQrData(String data)
		{
		    // Escaped backslashes are first parked as "\|" so their trailing character is not read
		    // as an escape. Then \n becomes CRLF, \t becomes a tab, and the placeholder becomes
		    // one backslash: a\\nb gives a\nb as literal text. A literal "\|" in the input also
		    // ends up as a single backslash.
		    return data.Replace(@"\\", @"\|").Replace(@"\n", "\r\n").Replace(@"\t", "\t").Replace(@"\|", @"\");
		}

		#endregion

		#region 個別
		/// <summary>
		/// 出力スレッド終了イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントデータを格納したオブジェクト</param>
		private void ThreadFinished(object sender, WorkerEventHandler e)
		{
			if (e.ExitCode != 0)//エラーが発生なら
			{
				// Only the first failing thread gets past this lock to show a message; later
				// failures return silently.
				lock (objForLock)
				{
					if (isError == true)
					{//後から終了したスレッドが処理を抜けない様にする
						return;
					}
					isError = true;
				}
				worker.IsStop = true;

				// The exit code is restored to its full value before the message lookup, since the
				// tables hold full enum values.
				int exitCode = activeTab == EnumTab.QR ? FullExitCode<EnumErrorQR>(e.ExitCode) :
					activeTab == EnumTab.GS1DataBar ? FullExitCode<EnumErrorGS1>(e.ExitCode) :
					activeTab == EnumTab.Jan ? FullExitCode<EnumErrorJan>(e.ExitCode) : e.ExitCode;
				ShowErrorMessage("ファイル出力に失敗しました(" + exitCode.ToString() + ")\n" +
					(activeTab == EnumTab.QR ? this.GetQRErrorMessage(exitCode) + "\n" :
					activeTab == EnumTab.GS1DataBar ? this.GetGS1ErrorMessage(exitCode) + "\n" :
					activeTab == EnumTab.Jan ? this.GetJanErrorMessage(exitCode) + "\n" : "") +
					e.Index.ToString() + "行目データ\n" + e.ExportPath);
			}
		}


		/// <summary>
		/// 終了コード復元（Linuxでは終了コードの下位8ビットのみ渡される：2060は12になる）
		/// 下位8ビットが一致するエラー値のうち最大のもの（データのエラー：2050と2では2050）を返します。
		/// </summary>
		/// <param name="code">プロセスの終了コード</param>
		/// <returns>エラー値</returns>
		private static int FullExitCode<T>(int code)
		{
			// Off Unix the exit code arrives whole and is returned unchanged.
			if (Environment.OSVersion.Platform != PlatformID.Unix) return code;
			int full = code;
			foreach (int value in Enum.GetValues(typeof(T)))
			{
				// The last match wins, and Enum.GetValues lists values in ascending order, so code
				// 2 with values 2 and 2050 gives 2050. With no match the code is returned as is.
				if ((value & 0xFF) == code) full = value;
			}
			return full;
		}

		/// <summary>
		/// 出力ファイル設定
		/// </summary>
		/// <param name="fileList">ファイルパスリスト</param>
		/// <param name="index">インデックス</param>
		/// <param name="defaultExt">デフォルト拡張子</param>
		/// <returns>出力ファイル名、エラー時は""</returns>
		private string GetOutFilePath(List<String> fileList, int index, string defaultExt)
		{
			string fileName = "";

			//自動連番
			bool isAutofile = this.tab.SelectedTab.Equals(this.tabQR) ?
				chkQRAutoFileName.Checked : (this.tab.SelectedTab.Equals(this.tabGS1)) ?
				chkGS1AutoFileName.Checked: chkJanAutoFileName.Checked;
			if (isAutofile)
			{
				// The 0-based index becomes a five-digit 1-based name, so index 0 with ".png"
				// gives "00001.png".
				fileName = (index + 1).ToString("00000") + defaultExt;
			}
			else
			{
				CustomComponent.RTextBox txtFile = this.tab.SelectedTab.Equals(this.tabQR) ?
					txtQRReadFilePath : (this.tab.SelectedTab.Equals(this.tabGS1)) ?
					txtGS1ReadFilePath: txtJanReadFilePath;

				// fileList is indexed in step with the data rows, so it must hold at least as many
				// names as there are rows.
				fileName = fileList[index];
				if (fileName.Length <= 0)
				{
					txtFile.Focus();
					ShowErrorMessage("ファイル出力に失敗しました(-1)\n" + (index + 1).ToString() + "行目\n出力ファイルの指定がありません");
					return "";
				}
				// ValidateExt takes the name by ref, so the name it leaves is the one combined
				// with the folder below.
				if (ValidateExt(ref fileName) == false)
				{
					txtFile.Focus();
					ShowErrorMessage("ファイル出力に失敗しました(-2)\n" + (index + 1).ToString() + "行目\n" + fileName);
					return "";
				}
			}

			CustomComponent.RTextBox txtObj = this.tab.SelectedTab.Equals(this.tabQR) ?
					txtQROutFolderPath : (this.tab.SelectedTab.Equals(this.tabGS1)) ?
					txtGS1OutFolderPath : txtJanOutFolderPath;

			// Path.Combine returns fileName alone if it is already rooted, ignoring the output
			// folder.
			return Path.Combine(txtObj.Text, fileName);
		}

		/// <summary>
		/// 中止問い合わせ
		/// </summary>
		/// <returns>True:中止する　Flase:中止しない</returns>
		private Boolean ShowCancelDialog()
		{
			// The dialog is asked only when a cancel request is pending; answering No clears
			// isCancel so a later request asks again.
			if (isCancel)
			{
				isCancel = (MessageBox.Show(
					"中断しますか？", 
					"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
					DialogResult.Yes);
			}
			return isCancel;
		}
		#endregion

		/// <summary>
		/// 破棄処理
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container before the base form cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
