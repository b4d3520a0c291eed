/*
 * Wraps one Excel worksheet held as a late-bound COM object, and reaches its properties and
 * methods through reflection InvokeMember calls. The sheet reference comes from an Item lookup in
 * a constructor or from Add. Most members check that it is non-null, make one Excel call, and turn
 * any failure into a plain Exception with a fixed message. Each RRange the sheet hands out through
 * Cells, Range, Rows, Columns, UsedRange, CurrentRegion or Merge is appended to the range list.
 * Those ranges are disposed, newest first, when the sheet is disposed, so the sheet owns them.
 * Protect reads RExcel.Version to choose its argument list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CustomClass.Excel
{
    //------------------------------------------------
    // WorkSheet クラス
    //------------------------------------------------
    public class RWorkSheet : RExcelBase, IDisposable
    {
        /// <summary>
        /// Holds every RRange created through this sheet, in creation order. Dispose releases them
        /// all, so repeated calls keep adding wrappers until then.
        /// </summary>
        List<RRange> range = new List<RRange>();

        /// <summary>
        /// Late-bound Excel worksheet. It is null after the parameterless constructor until Add
        /// assigns it, and null again after Dispose.
        /// </summary>
        private object sheet;

        private bool isDisposed=false;

        /// <summary>
        ///　Excelの内部オブジェクト
        /// </summary>
        public object Object
        {
            // Add, Copy and Move read another sheet's raw object through this getter to pass it as
            // Excel's Before or After argument.
            get
            {
                return sheet;
            }
            set
            {
                sheet = value;
            }
        }

        #region プロパティ
        // プロパティ
        public string Name
        {
            get
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));

                }
                string name = "";
                try
                {
                    // A result that is not a string fails the cast and is reported as the Name
                    // read failure.
                    name = (string)(sheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, sheet, null));
                }
                catch
                {
                    throw (new Exception("Nameプロパティの取得に失敗しました。"));
                }
                return name;
            }
            set
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));
                }
                try
                {
                    object[] paramArray = new object[1];

                    paramArray[0] = value;

                    // The new name is the single SetProperty argument. A name Excel refuses, such
                    // as one already used in the workbook, surfaces as the Name set failure.
                    sheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, sheet, paramArray);
                }
                catch
                {
                    throw (new Exception("Nameプロパティの設定に失敗しました。"));
                }
            }
        }

        public bool Visible
        {
            get
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));
                }
                int flg = -1;   // True:-1  False:0
                try
                {
                    // Excel reports sheet visibility as an integer; a result that is not an int
                    // fails the cast and becomes the Visible read failure.
                    flg = (int)(sheet.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, sheet, null));
                }
                catch
                {
                    throw (new Exception("Visibleプロパティの取得に失敗しました。"));
                }

                // Only -1 reads as visible; 0 and any other value read as hidden.
                return flg == -1;   // True:-1  False:0
            }
            set
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));
                }

                // true maps to -1 and false to 0, matching the getter; this setter never writes
                // any other value.
                int flg = -1;
                if (value == true)
                {
                    flg = -1;   // True:-1
                }
                else
                {
                    flg = 0;    // False:0
                }
                try
                {
                    object[] paramArray = new object[1];

                    paramArray[0] = flg;

                    sheet.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, sheet, paramArray);
                }

                catch
                {
                    throw (new Exception("Visibleプロパティの設定に失敗しました。"));
                }
            }
        }

        public RRange Rows
        {
            get
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));
                }
                try
                {
                    // Each read creates and tracks a new RRange filled from the sheet's rows.
                    // Reading Rows twice gives two separate wrappers, and both are released only
                    // when the sheet is disposed.
                    range.Add(new RRange());
                    range[range.Count - 1].RowsSheet(this.sheet);

                    return range[range.Count - 1];
                }
                catch
                {
                    throw (new Exception("Rowsプロパティの取得に失敗しました。"));
                }
            }
        }
        public RRange Columns
        {
            get
            {
                if (sheet == null)
                {
                    throw (new Exception("WorkSheetオブジェクトがNULLです。"));
                }
                try
                {
                    // Same pattern as Rows, with the new range filled by ColumnSheet.
                    range.Add(new RRange());
                    range[range.Count - 1].ColumnSheet(this.sheet);

                    return range[range.Count - 1];
                }
                catch
                {
                    throw (new Exception("Columnsプロパティの取得に失敗しました。"));
                }
            }
        }

        #endregion

        #region コンストラクタ
        // コンストラクタ
        public RWorkSheet() { }
        // コンストラクタ（名前でワークシートを指定する場合）
        public RWorkSheet(object sheets, string name)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSeetsオブジェクトがNULLです。"));
            }
            try
            {
                // Excel's Item accepts a sheet name; an unknown name makes the lookup fail and
                // becomes the Item failure.
                sheet = sheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, sheets, new object[] { name });
            }
            catch
            {
                throw (new Exception("Itemオブジェクトの取得に失敗しました。"));
            }
        }
        // コンストラクタ（インデックスでワークシートを指定する場合）
        public RWorkSheet(object sheets, int index)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSeetsオブジェクトがNULLです。"));
            }
            try
            {
                // Excel's sheet index is 1-based, so 1 is the first sheet; 0 or an index past the
                // end fails the lookup.
                sheet = sheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, sheets, new object[] { index });
            }
            catch
            {
                throw (new Exception("Itemオブジェクトの取得に失敗しました。"));
            }
        }
        #endregion

        // デストラクタ
        ~RWorkSheet()
        {
            // The finalizer passes false, so neither the sheet reference nor any RRange is
            // released here; only the flag is set.
            Dispose(false);
        }


        #region Dispose
        //------------------------------------
        // オブジェクトの破棄
        //------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops. RWorkSheets.GetNameList depends
            // on this, because its wrappers are disposed both by a using block and by the
            // collection.
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // RRangeの全オブジェクトを解放
                    range.Reverse();
                    // The list is reversed so ranges are disposed newest first, then put back in
                    // order and cleared so a later pass finds it empty.
                    foreach (RRange obj in range)
                    {
                        obj.Dispose();
                    }
                    range.Reverse();
                    range.Clear();

                    // Released after its ranges, so every RRange built on this sheet is disposed
                    // before the sheet reference goes.
                    RExcelBase.ReleaseObject(ref sheet);
                    sheet = null;
                }
                this.isDisposed = true;
            }
        }
        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the finalizer from running Dispose(false) after everything has been released.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region メソッド

        #region オブジェクト取得
        // アクティブにする
        public void Activate()
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                sheet.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, sheet, null);
            }
            catch
            {
                throw (new Exception("Activateメソッドの実行に失敗しました。"));
            }
        }

        // ワークシートの追加
        public void Add(object sheets, EnumSheetsAdd  flg, RWorkSheet ws)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }
            try
            {
                // Creates a new sheet in the given Worksheets collection and makes this wrapper
                // point at it. When flg is xlBefore, ws goes in the first positional slot, Excel's
                // Before; any other flag puts it in the second slot, After. The unused slot is
                // Type.Missing. For example, xlBefore with a wrapper for Sheet2 places the new
                // sheet ahead of Sheet2.
                object[] param = new object[2];            // 引数用意
                // Addの引数によって別処理（引数はオプションのため）
                if (flg == EnumSheetsAdd.xlBefore)
                {
                    param[0] = ws.Object;
                    param[1] = Type.Missing;
                }
                else
                {
                    param[0] = Type.Missing;
                    param[1] = ws.Object;
                }
                // The sheet Excel returns becomes this wrapper's sheet. A null ws fails at
                // ws.Object inside the try and is reported as the Add failure.
                sheet = sheets.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, sheets, param);
            }
            catch
            {
                throw (new Exception("Addメソッドの実行に失敗しました。"));
            }
        }
        #endregion

        #region オブジェクト操作
        // ワークシートのコピー
        public void Copy(EnumSheetsAdd flg, RWorkSheet ws)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                // Uses the same Before/After layout as Add. Copy leaves this wrapper pointing at
                // the source sheet, and the copy Excel creates is not tracked.
                object[] param = new object[2];            // 引数用意
                // Copyの引数によって別処理（引数はオプションのため）
                if (flg == EnumSheetsAdd.xlBefore)
                {
                    param[0] = ws.Object;
                    param[1] = Type.Missing;
                }
                else
                {
                    param[0] = Type.Missing;
                    param[1] = ws.Object;
                }
                sheet.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);
            }
            catch
            {
                throw (new Exception("Copyメソッドの実行に失敗しました。"));
            }
        }

        // ワークシートの移動
        public void Move(EnumSheetsAdd flg, RWorkSheet ws)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                // Uses the same argument layout again. Only this sheet's position changes, and the
                // wrapper keeps its reference.
                object[] param = new object[2];            // 引数用意
                // Moveの引数によって別処理（引数はオプションのため）
                if (flg == EnumSheetsAdd.xlBefore)
                {
                    param[0] = ws.Object;
                    param[1] = Type.Missing;
                }
                else
                {
                    param[0] = Type.Missing;
                    param[1] = ws.Object;
                }
                sheet.GetType().InvokeMember("Move", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);
            }
            catch
            {
                throw (new Exception("Moveメソッドの実行に失敗しました。"));
            }

        }

        public void Delete()
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                sheet.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, sheet, null);
            }
            catch
            {
                throw (new Exception("Deleteメソッドの実行に失敗しました。"));
            }
        }
        #endregion

        #region セル参照
        public RRange Cells(int row, int column)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            // Not inside a try, so a failure in the RRange constructor reaches the caller as
            // whatever exception that constructor throws. Row and column go through unchanged.
            range.Add(new RRange(sheet, row, column));

            return range[range.Count - 1];
        }


        public RRange Range(string address)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            // Same ownership as Cells: the new range stays in the list until the sheet is
            // disposed.
            range.Add(new RRange(sheet, address));

            return range[range.Count - 1];
        }

        // (1) UsedRange                        ワークシートの一番大きな範囲
        public RRange UsedRange()
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            // The range is built in two steps. The empty RRange is tracked before UsedRange fills
            // it, so it stays in the list even if filling throws.
            range.Add(new RRange());
            range[range.Count - 1].UsedRange(this.sheet);

            return range[range.Count - 1];
        }

        // (2) CurrentRegion                    引数。基点セルから隣接したデータの最大の範囲
        public RRange CurrentRegion(RRange baseRange)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }

            // The region is derived from baseRange, not from this sheet's reference. The sheet
            // only checks its own reference is non-null and takes ownership of the result.
            range.Add(new RRange());
            range[range.Count - 1].CurrentRegion(baseRange);

            return range[range.Count - 1];
        }

        // (3) Merge                            セルを結合した範囲
        public RRange Merge(string address)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }

            // Merge処理
            using (RRange p = new RRange(this.sheet, address))
            {
                // The temporary p exists only to merge the whole address and to give the
                // single-cell address the result is built from. p is disposed when the using block
                // ends, so only the new range stays tracked.
                p.Merge();
                // 結合範囲は左上が基点になる
                range.Add(new RRange(this.sheet, p.Resize(1, 1).Address));
            }

            // Read after the using block ends; the last entry is the range added inside it.
            return range[range.Count - 1];
        }

        #endregion

        #region その他
        public void Paste(RRange destination)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                // With no destination, the argument array is replaced by null, so Paste runs with
                // no arguments and Excel picks the target. Otherwise the destination range's COM
                // object is the single argument.
                object[] param = new object[1];            // 引数用意
                // Pasteの引数によって別処理（引数はオプションのため）
                if (destination == null)
                {
                    param = null;
                }
                else
                {
                    param[0] = destination.Object;
                }

                sheet.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);
            }
            catch
            {
                throw (new Exception("Pasteメソッドの実行に失敗しました。"));
            }
        }
        #endregion

        #region 印刷、改ページ

        public void PrintOut(string printer)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                // Eight positional arguments in PrintOut order: one copy, collated, sent to the
                // named printer, with every other option left to Excel.
                object[] param = new object[8];            // 引数用意
                param[0] = Type.Missing;        // From
                param[1] = Type.Missing;        // To
                param[2] = 1;                   // Copies
                param[3] = Type.Missing;        // Preview
                param[4] = printer;             // ActivePrinter
                param[5] = Type.Missing;        // PrintToFile
                param[6] = true;                // Colate
                param[7] = Type.Missing;        // PrToFileNameof


                sheet.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);
            }
            catch
            {
                throw (new Exception("PrintOutメソッドの実行に失敗しました。"));
            }
        }

        // 改ページプレビューの改ページをすべてクリア
        public void ResetAllPageBreaks()
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                sheet.GetType().InvokeMember("ResetAllPageBreaks", System.Reflection.BindingFlags.InvokeMethod, null, sheet, null);
            }
            catch
            {
                throw (new Exception("ResetAllPageBreaksメソッドの実行に失敗しました。"));
            }
        }

        // 改ページ
        public void HPageBreaks(string address)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }

            // HPageBreaksを取り出す
            object pb;
            try
            {
                // Fetched before the second try, so if this call fails there is nothing yet to
                // release.
                pb = sheet.GetType().InvokeMember("HPageBreaks", System.Reflection.BindingFlags.GetProperty, null, sheet, null);
            }
            catch
            {
                throw (new Exception("HPageBreaksコレクションの取得に失敗しました。"));
            }

            try
            {
                // The temporary RRange turns the address into a range object whose COM Object is
                // the Add argument. The range is disposed when the using block ends.
                using (RRange p = new RRange(this.sheet, address))
                {
                    // HpageBreaksにadd
                    object obj = pb.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, pb, new object[] { p.Object });
                    // Add returns the new page-break object. It is not needed, so it is released
                    // at once.
                    ReleaseObject(ref obj);
                    obj = null;

                }
            }
            catch
            {
                throw (new Exception("HPageBreaks.Addメソッドの実行に失敗しました。"));
            }
            finally
            {
                // Runs whether Add succeeded or failed, so the collection reference is always
                // handed to ReleaseObject once it has been fetched.
                ReleaseObject(ref pb);
                pb = null;
            }

        }
        #endregion

        // 保護（Excel2003まで）
        public void Protect(string password)
        {
            if (sheet == null)
            {
                throw (new Exception("WorkSheetオブジェクトがNULLです。"));
            }
            try
            {
                // The whole version string is parsed here, unlike SaveAs in RWorkBook, which
                // parses only the first two characters. "9.0" gives 9 and takes the five-argument
                // form; other versions take the sixteen-argument form. A string that does not
                // parse throws inside the try and becomes the Protect failure.
                if ((int)(double.Parse(RExcel.Version)) == 9)
                {
                    //パスワード認証　あり
                    object[] param = new object[5];            // 引数用意

                    param[0] = password;    // パスワード
                    param[1] = true;        // 図に使用できる
                    param[2] = true;        // セルの書式設定ができる
                    param[3] = true;        // 列幅の変更ができる
                    param[4] = false;       // ロックされているセルの選択ができない


                    // The five values are passed positionally, in array order, with the password
                    // first.
                    sheet.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);

                }
                else
                {
                    // Other versions take sixteen positional arguments: Password, DrawingObjects,
                    // Contents, Scenarios, UserInterfaceOnly, AllowFormattingCells,
                    // AllowFormattingColumns, then the rest as Type.Missing.
                    object[] param = new object[16];            // 引数用意

                    param[0] = password;        // パスワード
                    param[1] = true;            // 図に使用できる
                    param[2] = Type.Missing;    // Contents
                    param[3] = Type.Missing;    // Scenarios
                    param[4] = Type.Missing;    // UserInterfaceOnly
                    param[5] = true;            // セルの書式設定ができる
                    param[6] = true;            // 列幅の変更ができる

                    for (int i = 7; i < 16; i++)
                    {
                        param[i] = Type.Missing;
                    }

                    sheet.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.InvokeMethod, null, sheet, param);
                }

            }
            catch
            {
                throw (new Exception("Protectメソッドの実行に失敗しました。"));
            }
        }

        #endregion

    }
}
