/*
 * Reads tab-separated, comma-separated, plain text, Excel and Access files into a list of strings,
 * one string per row with its fields joined by a separator, and offers helpers that split those
 * rows back into fields. The public FileRead overloads all forward to one private FileRead, which
 * picks ReadText, ReadExcel or ReadAccess by file type; the type comes from the caller or from
 * CheckExtension. Every instance shares one static separator: CheckExtension sets it from the
 * extension, CSV reads set a comma, and the Excel and Access readers switch it to DEL, so the
 * splitting helpers use whatever the last read left. ReadText and ReadExcel clear the instance
 * list, fill it, may prepend a header line, and pass the list to an optional callback after each
 * added row; a true return stops the read at once. Exceptions inside the three readers are caught
 * and leave an empty list.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CustomClass.Excel;

namespace CustomClass
{
    /// <summary>
    /// For text and Excel reads the list handed back to the caller is this instance's own
    /// readDataList, so the next FileRead on the same instance clears a list the caller may still
    /// hold.
    /// </summary>
    public class RFileRead : IDisposable
    {
        /// <summary>
        /// Error is -1, so the real types number from 0; CheckExtension maps extensions to these
        /// values and the private FileRead returns an empty list for Error.
        /// </summary>
        public enum EnumFileTypes
        {
            /// <summary>エラー</summary>
            Error = -1,
            /// <summary>タブ区切りテキスト（.tab, .tsv）</summary>
            Tab,
            /// <summary>CSV（.csv）</summary>
            Csv,
            /// <summary>通常テキスト</summary>
            Text,
            /// <summary>Excel（.xls, xlsx, xlsb, xlsm）</summary>
            Excel,
            /// <summary>Access（.mdb, accdb）</summary>
            Access
        }

        /// <summary>デフォルトのセパレータをタブで初期化</summary>
        public static string separator = "\t";

        /// <summary>
        /// Guards Dispose(bool) so its body runs once; both the explicit and the finalizer path set
        /// it.
        /// </summary>
        private bool isDisposed;
        private const string version = "2.00";
        /// <summary>このプログラムのバージョン</summary>
        public string Version
        {
            get { return version; }
        }

        /// <summary>フィールド区切りの文字列取得／設定</summary>
        public virtual string Separator
        {
            // The property reads and writes the static field, so setting it on one instance
            // changes the separator for every instance and for the static GetRowData and
            // GetSeparator.
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>読み込んだデータを格納したList格納を取得・設定します</summary>
        public virtual List<string> ReadData
        {
            // The getter hands out the live list rather than a copy, and the setter replaces the
            // list that GetRowData, GetData, GetRowCount and GetColumnCount work on.
            get { return readDataList; }
            set { readDataList = value;}
        }

        /// <summary>行ごとにテキストを格納するList型</summary>
        private List<string> readDataList = new List<string>();

        /// <summary>
        /// Receives the rows collected so far and the separator in force; returning true makes
        /// ReadText and ReadExcel return the list immediately, skipping the remaining rows, any
        /// header insertion and the final callback.
        /// </summary>
        public delegate bool FileReadCallBackDelegate(List<string> list, string sep);

        #region コンストラクタ

        /// <summary>ファイル読み込みクラスです</summary>
        public RFileRead()
        {
        }

        /// <summary>デストラクタ</summary>
        ~RFileRead()
        {
            // Passing false keeps the finalizer away from the managed list; only the disposed flag
            // is set.
            Dispose(false);
        }

        #endregion

        #region プロシージャ

        /// <summary>
        /// 独自に定義したメソッドがDisposeメソッドから呼ばれる場合はこのメソッドをオーバーライドします
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するための処理はこのパラメータがtrueの場合にのみ動きます</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                // Only the explicit Dispose path clears the rows, because during finalization the
                // list may already have been collected.
                if (disposing) readDataList.Clear();
                isDisposed = true;
            }
        }

        /// <summary>
        /// 使い終わったClassを破棄（ガベージコレクタが回収するのは任意になる）
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run the finalizer for an object that has already been
            // cleaned up.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// フィールド列名を自動で作成
        /// </summary>
        /// <param name="fieldMax">フィールド数</param>
        /// <returns></returns>
        private string AutoFieldName(int fieldMax)
        {
            // Builds generated column names joined by the current separator, for example fieldMax
            // 3 with a tab gives 列1, tab, 列2, tab, 列3; fieldMax 0 or 1 gives just 列1 because the
            // loop does not run.
            string headerString = "列1";
            for (int c = 1; c < fieldMax; c++)
            {
                // The separator is read when this runs, so an Excel read, which has already set
                // DEL, gets DEL-joined names that match its data rows.
                headerString = headerString + separator + "列" + Convert.ToString(c + 1);
            }
            return headerString;
        }

        /// <summary>
        /// テキストファイルを読みこむ
        /// </summary>
        /// <param name="filePath">テキストファイルのパス</param>
        /// <param name="headerRow">フィールド名を取得する行番号</param>
        /// <param name="header">
        /// 自動フィールド名列を挿入するか（true:挿入, false:挿入しない）headerRowが0以外のときは指定してもfalse指定
        /// </param>
        /// <param name="startRow">読み込み行位置(1～)</param>
        /// <param name="fieldMax">フィールド数</param>
        /// <param name="readMax">読み込み行数（0だとすべて）</param>
        /// <returns></returns>
        private List<string> ReadText(string filePath, int headerRow, bool header, 
            int startRow, int fieldMax, int readMax, FileReadCallBackDelegate callBackProc)
        {
            //Shift-JISなら、↓これでOKです。
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");

            // row counts physical lines from 1, so headerRow and startRow are 1-based line
            // numbers, and columnCount keeps the widest split line seen for the generated header.
            int row = 0;
            int columnCount = 0;
            int wColumnCount;
            string textLine;
            string headerTemp = "";

            // Cleared before the file is opened so a failed open still leaves an empty list.
            readDataList.Clear();
            // Any exception while opening or reading clears the list in the catch, and the final
            // callback then gets the empty list.
            try
            {

                //読み込むファイルをStreamReaderオブジェクトで開く
                using (StreamReader sr = new StreamReader(filePath, sjisEnc)) //ShiftJIS
                {
                    //ファイルの最後に達するまで繰り返し
                    while (sr.Peek() > -1)
                    {
                        //ファイルを１行ずつ読み込む
                        textLine = sr.ReadLine();

                        // Incremented before the comparisons, so the first line is row 1 and
                        // headerRow 0 never matches here.
                        row++;
                        // The header line is not excluded from the data: with headerRow 1 and
                        // startRow 1 the first line becomes both the inserted header and the first
                        // data row.
                        if (headerRow == row)
                        {
                            // Header names are split with the current separator and not trimmed;
                            // surrounding double quotes are still removed by the splitter.
                            List<string> list = GetStringDelimitsData(textLine, separator, false);

                            headerTemp = "";
                            if (list.Count > 0)
                            {
                                // Pads or cuts the header to fieldMax fields. Example: fields a
                                // and b with fieldMax 4 give a, b and two empty names; with
                                // fieldMax 1 only the first name is kept, and 0 keeps every name.
                                headerTemp = list[0];
                                // フィールド数までにある空フィールド名を作って挿入する
                                for (int c = 1; c < (fieldMax > 0 ? fieldMax : list.Count); c++)
                                {
                                    if (c >= list.Count)
                                    {
                                        headerTemp += separator;
                                    }
                                    else
                                    {
                                        headerTemp = headerTemp + separator + list[c];    
                                    }
                                }
                            }
                        }
                        if (row >= startRow)
                        {
                            // Lines are stored raw; fields are only split later through
                            // GetRowData.
                            readDataList.Add(textLine);
                            if (callBackProc != null)
                            {
                                // Runs after every stored line with the list so far; a true result
                                // returns without adding the header and without the final
                                // callback.
                                if (callBackProc(readDataList, separator))
                                {
                                    return readDataList;
                                }
                            }
                            
                            // Count - 1 is the index of the line just added, so this splits that
                            // line and raises columnCount when it has more fields than any earlier
                            // line.
                            wColumnCount = GetColumnCount(readDataList.Count - 1);
                            if (wColumnCount > columnCount)
                            {
                                columnCount = wColumnCount;
                            }
                            // readMax counts stored data lines only, because the header is
                            // inserted after the loop; readMax 10 stops after the tenth stored
                            // line.
                            if (readMax > 0)
                            {
                                if (readDataList.Count >= readMax)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // The header goes in at index 0 only after the loop, so data rows then start
                    // at index 1; an empty headerTemp, from a missing header line or headerRow 0,
                    // inserts nothing.
                    if (headerTemp != "")
                    {
                        readDataList.Insert(0, headerTemp);
                        if (callBackProc != null)
                        {
                            if (callBackProc(readDataList, separator))
                            {
                                return readDataList;
                            }
                        }

                    }
                }
                // Generated names are used only when no header line was asked for, and only when
                // header is true; with a headerRow set the header flag has no effect in this
                // reader.
                if (headerRow == 0)
                {
                    if (header)
                    {
                        if (fieldMax > 0)
                        {
                            // A positive fieldMax overrides the measured width, so a widest line
                            // of 5 fields with fieldMax 3 gives 列1 to 列3.
                            columnCount = fieldMax;
                        }
                        // Inserted after the reader is closed, at index 0 ahead of all data lines.
                        readDataList.Insert(0, AutoFieldName(columnCount));
                        if (callBackProc != null)
                        {
                            if (callBackProc(readDataList, separator))
                            {
                                return readDataList;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Rows already collected before the failure are discarded as well.
                readDataList.Clear();
            }

            // The final callback runs on both success and failure unless an earlier callback
            // already returned true; its result is ignored here.
            if (callBackProc != null)
            {
                callBackProc(readDataList, separator);
            }
            return readDataList;
        }

        /// <summary>
        /// Excelファイルを読みこむ
        /// </summary>
        /// <param name="filePath">Excelファイルのパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0は自動）</param>
        /// <param name="header">タイトル行取得（true:する、false:しない）</param>
        /// <param name="startRow">読み込み開始行位置（1～）</param>
        /// <param name="fieldMax">シートの最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="outSheetName">シート名</param>
        /// <returns></returns>
        private List<string> ReadExcel(string filePath, string sheetName, int sheetIndex,
            int headerRow, bool header, int startRow, int fieldMax, int readMax, 
            bool isReadHiddenData, out string outSheetName,
            FileReadCallBackDelegate callBackProc)
        {
            // Assigned first because it is an out parameter and the method can leave through the
            // catch before a sheet is found.
            outSheetName = "";

            string headerString;
            int c, columnMax;
            int fieldCount = 0;
            int rowLast;
            // Stays 0 unless the column scan raises rowLast while readMax is 0; the read loop then
            // uses it as the row at which to stop.
            int rowLastTemp = 0;
            RWorkBook fileData;
            RWorkSheet sheet;
            
            // Cells are joined with DEL (0x7F) instead of tab or comma, so cell text holding those
            // characters stays in one field. This overwrites the shared separator, which stays DEL
            // for later reads until CheckExtension, a CSV read or the setter changes it.
            separator = Convert.ToChar(127).ToString();     //区切り文字をDEL（0x7F）にする

            // Cleared before Excel is touched so a failure to open leaves an empty list.
            readDataList.Clear();
            try
            {
                // The using block disposes the wrapper on every exit, including the early callback
                // return and exceptions.
                using (RExcel ExcelApp = new RExcel())
                {
                    // Excelファイルを開く
                    ExcelApp.DisplayAlerts = false;
                    fileData = ExcelApp.WorkBooks.Open(filePath);

                    // シートを取得
                    if (sheetName.Length > 0)
                    {
                        // A non-empty name wins over the index; the name overloads pass index -1
                        // and the index overloads pass an empty name.
                        sheet = fileData.WorkSheets.Items(sheetName);
                    }
                    else
                    {
                        sheet = fileData.WorkSheets.Items(sheetIndex);
                    }
                        
                    //outSheetNameにシート名を格納
                    outSheetName = sheet.Name;

                    // 最大フィールドを取得
                    if (fieldMax > 0)
                    {
                        // A positive fieldMax is taken as the number of columns without looking at
                        // the sheet.
                        columnMax = fieldMax;
                    }
                    else
                    {
                        // Otherwise the column number of the used range's last cell becomes the
                        // upper bound for the column scan below.
                        RRange targetArea = sheet.UsedRange();
                        columnMax = targetArea.Cells(targetArea.Rows.Count, targetArea.Columns.Count).Column;
                    }

                    // readMaxにstartRowを足した分を最大行とする
                    rowLast = startRow + readMax - 1;

                    //保存
                    fieldCount = fieldMax;

                    // エリアが狭すぎで読み込まないことも考慮し、
                    // 追加情報があるかチェックを行う
                    if (readMax <= 0 || fieldMax <= 0)
                    {
                        // 列ごとに列の読み込み開始行から最終行まで確認する
                        for (c = 1; c <= columnMax; c++)
                        {
                            // 読み込み開始行からカーソルを付ける
                            using (RRange cursor = sheet.Cells(startRow, c))
                            {
                                //ExcelApp列で調べる場合はこの方法の方がいいかも
                                RRange lastCell = sheet.Cells(sheet.Rows.Count, c)
                                    .End(RExcelBase.EnumDirection.xlUp);

                                // Only with readMax 0: each column is searched upward from the
                                // sheet's bottom row, and rowLast becomes the deepest last filled
                                // row found, for example 55 when column 1 ends at row 40 and
                                // column 2 at row 55.
                                if (rowLast < lastCell.Row && readMax == 0)
                                {
                                    // 最大行数を超えていたら、確認した最終行から最大行として変数に格納します
                                    rowLast = lastCell.Row;
                                    // Recorded only when the scan raised rowLast, so it marks the
                                    // deepest filled row the loop may reach.
                                    rowLastTemp = rowLast;
                                }
                                // The rightmost column whose last filled row is at or below
                                // startRow sets the width; if columns 1 and 3 qualify, fieldCount
                                // is 3 and column 2 is still read.
                                if (lastCell.Row >= startRow && fieldMax == 0)
                                {
                                    fieldCount = c;
                                }
                            }
                        }

                    }

                    // 最終行までデータがある場合は配列にデータを格納します
                    if (rowLast > 0 && fieldCount > 0)
                    {
                        // Excelから最終行数分の配列を作り、そこに格納します
                        for (int r = startRow; ; r++)
                        {
                            // The hidden state is taken from the row of the column 1 cell. Skipped
                            // rows are not counted; a skipped last filled row still ends the read.
                            if (isReadHiddenData || !sheet.Cells(r, 1).EntireRow.Hidden)
                            {
                                // The for loop has no end condition, so one of the breaks below
                                // must stop it; each row joins the displayed text of columns 1 to
                                // fieldCount with the separator.
                                headerString = sheet.Cells(r, 1).Text;
                                for (c = 2; c <= fieldCount; c++)
                                {
                                    headerString = headerString + separator + sheet.Cells(r, c).Text;
                                }
                                // Only rows that pass the hidden check are stored, so readMax and
                                // the count test below see visible rows only unless hidden rows
                                // are requested.
                                readDataList.Add(headerString);

                                if (callBackProc != null)
                                {
                                    // As in the text reader, a true result returns before the
                                    // header is inserted and without the final callback.
                                    if (callBackProc(readDataList, separator))
                                    {
                                        return readDataList;
                                    }
                                }

                                // With a positive readMax the loop stops after that many stored
                                // rows, however many sheet rows were passed.
                                if (readMax > 0)
                                {
                                    if (readDataList.Count >= readMax)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    // Otherwise the stored row count is compared with rowLast, a
                                    // sheet row number; with startRow 5 and rowLast 55 the count
                                    // reaches only 51 at row 55, so the rowLastTemp test below
                                    // ends the loop there.
                                    if (readDataList.Count >= rowLast)
                                    {
                                        break;
                                    }
                                }

                                if (rowLastTemp > 0)
                                {
                                    // Stops once the current sheet row reaches the deepest filled
                                    // row found by the scan.
                                    if (r >= rowLastTemp)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (rowLastTemp > 0 && r >= rowLastTemp)
                            {
                                break;
                            }
                        }
                    }

                    // カラム名
                    if (header)
                    {
                        // Unlike the text reader, a header line is added only when header is true;
                        // headerRow 0 then gives generated names 列1 to 列fieldCount.
                        if (headerRow == 0)
                        {
                            readDataList.Insert(0, AutoFieldName(fieldCount));
                        }
                        else
                        {
                            // Otherwise the header is read from headerRow using the same width and
                            // separator as the data rows, whether or not that row is hidden.
                            headerString = sheet.Cells(headerRow, 1).Text;
                            for (c = 2; c <= fieldCount; c++)
                            {
                                headerString = headerString + separator + sheet.Cells(headerRow, c).Text;
                            }
                            // Inserted at index 0 after the data, so readMax counting never
                            // includes the header.
                            readDataList.Insert(0, headerString);
                        }
                    }

                    if (callBackProc != null)
                    {
                        // A true result returns here; otherwise the final callback below still
                        // runs with the same list.
                        if (callBackProc(readDataList, separator))
                        {
                            return readDataList;
                        }
                    }
                }
            }
            catch
            {
                // Rows already read and the header are discarded together.
                readDataList.Clear();
            }
            if (callBackProc != null)
            {
                // Runs once more with the finished or emptied list; its result is ignored.
                callBackProc(readDataList, separator);
            }
            return readDataList;
        }

        /// <summary>
        /// 列インデックスから列名を返します
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <returns>列名</returns>
        private string GetColumnName(int index)
        {
            // Turns a zero-based column index into letters: 0 gives A, 25 gives Z, and 26 gives AA
            // because 26 % 26 is 0 for A, then 26 / 26 - 1 is 0, which adds another A.
            string result = "";
            do
            {
                // 65 is the character code of A, so the remainder 0 to 25 picks A to Z and each
                // letter is prepended.
                result = Convert.ToChar((index % 26) + 65) + result;
                // The -1 makes the next place zero-based, so 27 gives B first, then index 0 gives
                // A, for AB, and the next step reaches -1 and ends the loop.
                index = index / 26 - 1;
            } while (index != -1);

            return result;
        }

        /// <summary>
        /// AccessファイルからDataを読み込む
        /// </summary>
        /// <param name="filePath">Accessファイルのパス</param>
        /// <param name="tableName">テーブル名（クエリ名でもOK）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="headerRow">フィールド名の行位置（0は自動）</param>
        /// <param name="header">タイトル行取得（true:する、false:しない）</param>
        /// <param name="fieldMax">テーブルの最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <returns></returns>
        private List<string> ReadAccess(string filePath, string tableName, int headerRow, bool header,
            int startRow, int fieldMax, int readMax, bool isReadHiddenData,
            FileReadCallBackDelegate callBackProc)
        {

            // Access rows are also joined with DEL, which replaces the shared separator for every
            // instance.
            separator = Convert.ToChar(127).ToString();     //区切り文字をDEL（0x7F）にする

            // Cleared before connecting so a failed connection returns an empty list.
            readDataList.Clear();
            try
            {
                using (DBAccess access = new DBAccess())
                {

                    //接続
                    if (access.ConnectOpen(filePath) == false)
                    {
                        // This return leaves from inside the try, so the final callback below is
                        // not called when the connection fails.
                        return readDataList;
                    }

                    //テーブル取得
                    readDataList = access.Select(tableName, startRow, readMax, fieldMax, separator, header, callBackProc);
                }
            }
            catch
            {
                // On an exception the list is emptied; the callback below then receives the empty
                // list.
                readDataList.Clear();
            }
            if (callBackProc != null)
            {
                // Receives whatever list Select produced, after Select itself was given the same
                // callback.
                callBackProc(readDataList, separator);
            }
            return readDataList;
        }


        /// <summary>
        /// ファイルの拡張子からどのファイルか判断する
        /// </summary>
        /// <param name="filePath">フルパス</param>
        /// <returns>判断結果</returns>
        public static RFileRead.EnumFileTypes CheckExtension(string filePath)
        {
            // Emptied first, so Excel, Access and unknown extensions leave an empty separator; the
            // private FileRead turns that into a tab before the Excel and Access readers set DEL.
            separator = "";
            // GetExtension includes the dot and the result is lower-cased, so BOOK.XLSX counts as
            // Excel; a path without an extension gives an empty string and falls to Error.
            switch (System.IO.Path.GetExtension(filePath).ToLower())
            {
                case ".xls":
                case ".xlsx":
                case ".xlsb":
                case ".xlsm":
                    return RFileRead.EnumFileTypes.Excel;

                case ".mdb":
                case ".accdb":
                    return RFileRead.EnumFileTypes.Access;

                case ".csv":
                    separator = ",";
                    return RFileRead.EnumFileTypes.Csv;

                case ".tab":
                case ".tsv":
                    separator = "\t";
                    return RFileRead.EnumFileTypes.Tab;

                // Plain text files are also split at tabs.
                case ".txt":
                    separator = "\t";
                    return RFileRead.EnumFileTypes.Text;

                default:
                    return RFileRead.EnumFileTypes.Error;
            }
        }

        /// <summary>
        /// ファイルの拡張子からどのファイルか判断してセパレータを返す
        /// </summary>
        /// <param name="filePath">フルパス</param>
        public static string GetSeparator(string filePath)
        {
            // Called for its side effect on the shared field, so GetSeparator also changes the
            // separator for every instance and returns an empty string for Excel, Access and
            // unknown types.
            CheckExtension(filePath);
            return separator;
        }

        #endregion

        #region 外部に公開して利用する読み込み系の関数群

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, string sheetName,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, EnumFileTypes fileType)
        {
            // Uses the given type without CheckExtension, reads no hidden Excel rows, selects the
            // sheet by name, and discards the opened sheet name.
            string sheetNameTemp = "";
            return FileRead(
                filePath, 
                sheetName, -1, 
                headerRow, header, 
                startRow, fieldMax, readMax, 
                false, 
                fileType,
                out sheetNameTemp,
                null);
        }

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, string sheetName,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData)
        {
            // The type comes from CheckExtension, which is evaluated before the call and so sets
            // the shared separator from the extension first.
            string sheetNameTemp = "";
            return FileRead(
                filePath,
                sheetName, -1,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                CheckExtension(filePath),
                out sheetNameTemp,
                null);
        }

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="callBackProc">呼び出されるインスタンス（独自処理をしたいとき指定）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, string sheetName,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, FileReadCallBackDelegate callBackProc)
        {
            // Same as the previous overload, with a callback that can watch or stop the read.
            string sheetNameTemp = "";
            return FileRead(
                filePath,
                sheetName, -1,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                CheckExtension(filePath),
                out sheetNameTemp,
                callBackProc);
        }

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, string sheetName,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, EnumFileTypes fileType)
        {
            // With an explicit type the separator is kept as it is unless the type is CSV or the
            // separator is empty.
            string sheetNameTemp = "";
            return FileRead(
                filePath,
                sheetName, -1,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                fileType,
                out sheetNameTemp,
                null);
        }

        /// <summary>
        /// ファイル読み込みを行います（シートをインデックスで指定）
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetIndex">シートのインデックス</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, int sheetIndex, 
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, EnumFileTypes fileType)
        {
            // Passing an empty name makes ReadExcel choose the sheet by index.
            string sheetNameTemp = "";
            return FileRead(
                filePath,
                "", sheetIndex,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                fileType,
                out sheetNameTemp,
                null);
        }

        /// <summary>
        /// ファイル読み込みを行います（シートをインデックスで指定）
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetIndex">シートのインデックス</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <param name="sheetName">シート名（後でどのシートを分析し読み込んだか知りたいとき）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, int sheetIndex,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, EnumFileTypes fileType,
            out string sheetName)
        {

            // Passes the caller's out parameter through, so the name of the sheet actually opened
            // comes back; it stays empty for non-Excel types or when opening fails.
            return FileRead(
                filePath,
                "", sheetIndex,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                fileType,
                out sheetName,
                null);
        }

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <param name="callBackProc">呼び出されるインスタンス（独自処理をしたいとき指定）</param>
        /// <returns></returns>
        public List<string> FileRead(string filePath, string sheetName,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, EnumFileTypes fileType,
            FileReadCallBackDelegate callBackProc)
        {
            // Selects the sheet by name with an explicit type and a callback; the sheet name is
            // also used as the Access table name.
            string sheetNameTemp = "";
            return FileRead(
                filePath,
                sheetName, -1,
                headerRow, header,
                startRow, fieldMax, readMax,
                isReadHiddenData,
                fileType,
                out sheetNameTemp,
                callBackProc);
        }

        /// <summary>
        /// ファイル読み込みを行います
        /// 失敗時、本体のListは0になります。
        /// </summary>
        /// <param name="filePath">読み込みファイルのフルパス</param>
        /// <param name="sheetName">シート名</param>
        /// <param name="sheetIndex">シートのインデックス</param>
        /// <param name="headerRow">フィールド名の行位置（0のときは自動）</param>
        /// <param name="header">自動フィールド名を挿入（headerがDB列付き／無しかを気にしなくてよい）</param>
        /// <param name="startRow">読み込み開始位置（1～）</param>
        /// <param name="fieldMax">最大フィールド数（0だと自動）</param>
        /// <param name="readMax">最大読み込み行数（0だとすべて）</param>
        /// <param name="isReadHiddenData">隠れた行も取得するか指定（true: 隠れた行も取得する、false: 取得しない）</param>
        /// <param name="fileType">ファイルのタイプ指定（RFileRead.EnumFileTypes）</param>
        /// <param name="outSheetName">シート名（後でどのシートを分析し読み込んだか知りたいとき）</param>
        /// <returns></returns>
        private List<string> FileRead(string filePath, string sheetName, int sheetIndex,
            int headerRow, bool header, int startRow, int fieldMax,
            int readMax, bool isReadHiddenData, EnumFileTypes fileType, out string outSheetName,
            FileReadCallBackDelegate callBackProc)
        {
            // Assigned before any return because it is an out parameter; only the Excel path
            // overwrites it.
            outSheetName = "";

            readDataList.Clear();
            // Starts as an empty list, so a type value not handled below yields no rows.
            List<string> resultData = new List<string>();
            if (fileType == EnumFileTypes.Error)
            {
                // Error returns before the separator is touched and without calling the callback.
                return readDataList;
            }

            switch (fileType)
            {
                case EnumFileTypes.Csv:
                    // A CSV is split at commas. Overloads that take fileType skip CheckExtension,
                    // so the tab default or a DEL left by an earlier read is replaced here.
                    separator = ",";
                    resultData = ReadText(filePath,
                        headerRow, header,
                        startRow, fieldMax, readMax,
                        callBackProc);
                    break;

                case EnumFileTypes.Tab:
                    // A tab is filled in only when the separator is empty, which is what
                    // CheckExtension leaves for unknown types; a value set through Separator or
                    // left by an earlier read is kept.
                    if (separator == "")
                    {
                        separator = "\t";
                    }
                    resultData = ReadText(filePath,
                        headerRow, header, 
                        startRow, fieldMax, readMax,
                        callBackProc);
                    break;

                case EnumFileTypes.Text:
                    if (separator == "")
                    {
                        separator = "\t";
                    }
                    resultData = ReadText(filePath,
                        headerRow, header,
                        startRow, fieldMax, readMax,
                        callBackProc);
                    break;
                case EnumFileTypes.Excel:
                    // For Excel and Access this tab is replaced by DEL inside the reader, so it
                    // only matters if the reader leaves before setting it.
                    if (separator == "")
                    {
                        separator = "\t";
                    }
                    resultData = ReadExcel(filePath, sheetName, sheetIndex,
                        headerRow, header,
                        startRow, fieldMax, readMax, isReadHiddenData, out outSheetName,
                        callBackProc);
                    break;
                case EnumFileTypes.Access:
                    if (separator == "")
                    {
                        separator = "\t";
                    }
                    // The sheetName argument is used as the Access table or query name, and
                    // sheetIndex is not used for Access.
                    resultData = ReadAccess(filePath, sheetName,
                        headerRow, header,
                        startRow, fieldMax, readMax, isReadHiddenData,
                        callBackProc);
                    break;
            }
            // A null result keeps the current instance list instead of returning null.
            if(resultData != null)
            {
                // The instance list becomes the result, so the row helpers below read the data
                // just loaded.
                readDataList = resultData;
            }
            return readDataList;
        }

        /// <summary>
        /// Excelファイルのシート名を配列で返します
        /// </summary>
        /// <param name="filePath">Excelファイルのパス</param>
        /// <returns>成功時はシート名配列、失敗時は配列の要素数は0</returns>
        public List<string> GetExcelSheetsName(string filePath)
        {
            // Sheets are numbered from 1; any exception while opening or listing leaves an empty
            // list.
            List<string> result = new List<string>();
            try
            {
                using (RExcel ExcelApp = new RExcel())
                {
                    // Excelファイルを開く
                    RWorkSheets wss = ExcelApp.WorkBooks.Open(filePath).WorkSheets;
                    // Count() is called on every pass through the loop.
                    for (int i = 1; i <= wss.Count(); i++)
                    {
                        result.Add(wss.Items(i).Name);
                    }
                }
            }
            catch
            {
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Accessファイルのテーブル名を配列で返します
        /// </summary>
        /// <param name="filePath">Accessファイルのパス</param>
        /// <returns>成功時はテーブル名配列、失敗時は配列の要素数は0</returns>
        public List<string> GetAccessTablesName(string filePath)
        {
            List<string> result = new List<string>();

            // Unlike the readers above, a failed connection throws instead of returning an empty
            // list, and exceptions from the table and view lookups are not caught here.
            using (DBAccess access = new DBAccess())
            {

                //接続
                if (access.ConnectOpen(filePath) == false)
                {
                    throw new Exception("指定のAccessファイルと接続できません。");
                }

                //テーブル取得
                result = access.GetTableName();
                // View names are appended after table names in the same list, so callers cannot
                // tell them apart by position alone.
                result.AddRange(access.GetViewName());

            }
            return result;
        }

        #endregion
        #region Listから抜き出す系の関数

        /// <summary>
        /// 指定行のデータを取得します
        /// </summary>
        /// <param name="row">Rowインデックス（1から）</param>
        /// <param name="doTrim">Trimをかけるかどうか指定（true: かける, false: かけない）</param>
        /// <returns></returns>
        public List<string> GetRowData(int row, bool doTrim)
        {
            // Uses this instance's rows but the shared static separator, which another instance
            // may have changed since the read.
            return GetRowData(readDataList, row, doTrim);
        }

        /// <summary>
        /// 指定行のデータを取得します
        /// </summary>
        /// <param name="dataArray">RFileReadで読み込んだデータ</param>
        /// <param name="row">Rowインデックス（1から）</param>
        /// <param name="doTrim">Trimをかけるかどうか指定（true: かける, false: かけない）</param>
        /// <returns></returns>
        public static List<string> GetRowData(List<string> dataArray, int row, bool doTrim)
        {
            // row is used directly as a zero-based list index, so 0 is the inserted header line
            // when one exists and 1 is then the first data line; an index at or past the end gives
            // an empty list.
            if (dataArray.Count <= row)
            {
                return new List<string>();
            }

            // Splits with the separator in force now, not necessarily the one used when the row
            // was stored.
            return GetStringDelimitsData(dataArray[row], separator, doTrim);
        }

        /// <summary>
        /// 入力された文字列をセパレータで分割し、配列に格納して返します
        /// </summary>
        /// <param name="str">入力文字列</param>
        /// <param name="sep">セパレータ</param>
        /// <param name="doTrim">Trimをかけるかどうか指定（true: かける, false: かけない）</param>
        /// <returns>文字列を分割して配列に格納して返します</returns>
        public static List<string> GetStringDelimitsData(string str, string sep, bool doTrim)
        {
            ArrayList result = new ArrayList();

            // An empty separator gives the whole string as one field.
            if (sep.Length <= 0)
            {
                result.Add(str);
                return new List<string>((string[])result.ToArray(typeof(string)));
            }

            //正規表現パターン
            string pattern = "(\"(?:[^\"]|\"\")*\"|[^" + sep + "]*)" + sep;

            // sep goes into the pattern unescaped, both inside a character class and as the
            // closing delimiter, so the splitting relies on a single character with no regex
            // meaning, such as the comma, tab and DEL this class uses.
            Regex reg = new Regex(pattern);

            //文字列の最後にセパレータを付加する
            str = str + sep;
            // Because one separator was appended, every field including the last ends in one;
            // a,"b,c",d yields a, b,c and d, an empty string yields one empty field, and a,,b
            // yields a, an empty field and b.
            for (Match m = reg.Match(str); m.Success; m = m.NextMatch())
            {
                //囲っているダブルクォーテーションを取り除く
                string buff = m.Groups[1].Value;
                // Trimming happens before the quote check, so a quoted field padded with spaces is
                // still unquoted when doTrim is true.
                if (doTrim)
                {
                    buff = buff.Trim();
                }
                // Needs at least two characters, so a single double quote stays as it is.
                if (buff.Length > 1)
                {
                    if (buff.StartsWith("\"") && buff.EndsWith("\""))
                    {
                        // The outer quotes are removed and doubled quotes inside become single
                        // ones, so "say ""hi""" becomes say "hi".
                        buff = buff.Substring(1, buff.Length - 2);
                        buff = buff.Replace("\"\"", "\"");
                    }
                }
                result.Add(buff);
            }

            result.TrimToSize();
            return new List<string>((string[])result.ToArray(typeof(string)));
        }

        /// <summary>
        /// 指定行の指定列のデータを取得します
        /// </summary>
        /// <param name="column">Columnインデックス（0から）</param>
        /// <param name="row">Rowインデックス（1から）</param>
        /// <param name="doTrim">Trimをかけるかどうか指定（true: かける, false: かけない）</param>
        /// <returns>成功時：文字列、失敗時：文字列要素数0</returns>
        public string GetData(int column, int row, bool doTrim)
        {
            // column is zero-based within the split row; row follows the indexing of GetRowData.
            List<string> list = this.GetRowData(row, doTrim);
            // A missing row or a column past the end returns an empty string, so an empty cell and
            // an absent one look the same.
            if (list.Count <= column)
            {
                return "";
            }
            return list[column];
        }

        /// <summary>
        /// 取得したデータの行数を返します
        /// </summary>
        /// <returns></returns>
        public int GetRowCount()
        {
            // The count includes any inserted header line.
            return readDataList.Count;
        }

        /// <summary>
        /// 取得したデータの指定行の指定列数を返します
        /// </summary>
        /// <param name="row">Rowインデックス（1から）</param>
        /// <returns></returns>
        public int GetColumnCount(int row)
        {
            // Counts the fields of the split row with the current separator; a row past the end
            // gives 0 because GetRowData then returns an empty list.
            List<string> list = this.GetRowData(row, false);
            if (list == null)
            {
                return 0;
            }
            return list.Count;
        }

        #endregion

    }

}
