/*
 * Wraps one Excel workbook and drives it through reflection calls; the book comes from an Item
 * lookup in the Workbooks collection, from adding a new book, or from opening a file. The isOpened
 * flag records whether this wrapper added or opened the book itself. Dispose first disposes the
 * lazily built RWorkSheets, then closes the book without saving if that flag is set, then releases
 * the COM reference. Save and SaveAs write the book, SaveAs choosing its arguments from the Excel
 * version string. Close clears the flag, so Dispose does not close the book a second time.
 */
using System;
using System.Windows.Forms;

namespace CustomClass.Excel
{
    //------------------------------------------------
    // WorkBook クラス
    //------------------------------------------------
    public class RWorkBook : RExcelBase, IDisposable
    {
        private object book;
        /// <summary>
        /// Created on the first WorkSheets read and reused after that. It is disposed in Dispose
        /// before the workbook is closed.
        /// </summary>
        private RWorkSheets sheets = null;

        private bool isDisposed = false;
        /// <summary>
        /// True only after Add or Open succeeds, and until Close succeeds. Item lookups through the
        /// constructors leave it false, so Dispose never closes those books.
        /// </summary>
        private bool isOpened = false;


        // プロパティ
        public RWorkSheets WorkSheets
        {
            get 
            {
                if (book == null)
                {
                    throw (new Exception("WorkBookオブジェクトがNULLです。"));
                }

                if (sheets == null)
                {
                    // Later reads return this same instance, so the sheet wrappers it tracks build
                    // up until the workbook is disposed.
                    sheets = new RWorkSheets(this.book);
                }

                return sheets;
            }
        }

        public string Name
        {
            get
            {
                if (book == null)
                {
                    throw (new Exception("WorkBookオブジェクトがNULLです。"));

                }
                string name = "";
                try
                {
                    // A result that is not a string fails the cast and is reported as the Name
                    // read failure.
                    name = (string)(book.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, book, null));
                }
                catch
                {
                    throw (new Exception("Nameプロパティの取得に失敗しました。"));
                }
                return name;
            }

        }

        // コンストラクタ
        public RWorkBook() { }
        // コンストラクタ（名前でワークブックを指定する場合）
        public RWorkBook(object books, string name)
        {
            if (books == null)
            {
                throw (new Exception("WorkBooksオブジェクトがNULLです。"));
            }
            try
            {
                // Item accepts a workbook name, and an unknown name makes the lookup fail.
                // isOpened stays false because this wrapper did not open the book.
                book = books.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, books, new object[] { name });
            }
            catch
            {
                throw (new Exception("Itemオブジェクトの取得に失敗しました。"));
            }
        }
        // コンストラクタ（インデックスでワークブックを指定する場合）
        public RWorkBook(object books, int index)
        {
            if (books == null)
            {
                throw (new Exception("WorkBooksオブジェクトがNULLです。"));
            }
            try
            {
                // Excel's Workbooks index is 1-based, so 1 is the first open book; 0 or an index
                // past the end fails the lookup.
                book = books.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, books, new object[] { index });
            }
            catch
            {
                throw (new Exception("Itemオブジェクトの取得に失敗しました。"));
            }
        }

        // デストラクタ
        ~RWorkBook()
        {
            Dispose(false);
        }


        //------------------------------------
        // オブジェクトの破棄
        //------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // Sheets are disposed first, so their COM references are released before the
                    // book itself is closed.
                    if (this.sheets != null)
                    {
                        this.sheets.Dispose();
                        this.sheets = null;
                    }

                    // Only books this wrapper added or opened are closed here. Close passes false,
                    // so unsaved edits are discarded.
                    if (this.isOpened)
                    {
                        this.Close();       // ワークブックを閉じる
                    }

                    RExcelBase.ReleaseObject(ref book);
                    book = null;
                }
                this.isDisposed = true;
            }

        }

        #region IDisposable メンバ

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


        // ワークブックの追加
        public void Add(object books)
        {
            if (books == null)
            {
                throw (new Exception("WorkBooksオブジェクトがNULLです。"));
            }
            try
            {
                // Add は Workbookオブジェクトを返す
                book = books.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, books, null);
                // Marks the new book as owned by this wrapper, so Dispose will close it.
                this.isOpened = true;
            }
            catch
            {
                throw (new Exception("Addメソッドの実行に失敗しました。"));
            }
        }

        // ファイルを開く
        public void Open(object books, string filePath)
        {
            if (books == null)
            {
                throw (new Exception("WorkBooksオブジェクトがNULLです。"));
            }
            // Open is called with thirteen positional arguments: the path, then 0 as Excel's
            // UpdateLinks so external links are not updated, then Type.Missing for the rest. The
            // returned workbook replaces book.
            try
            {
                // Open は Workbookオブジェクトを返す
                book = books.GetType().InvokeMember("Open",
                    System.Reflection.BindingFlags.InvokeMethod, null, books, new object[] {
                            filePath, 0, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing});
                // Set only when Open returns, so a file that fails to open leaves the flag false.
                this.isOpened = true;
            }
            catch
            {
                throw (new Exception("ファイルのオープンに失敗しました。"));
            }
        }


        // ファイルの上書き保存
        public void Save()
        {
            if (book == null)
            {
                throw (new Exception("WorkBookオブジェクトがNULLです。"));
            }
            try
            {
                // Overwrites the book's current file; a book that has never been saved is handled
                // by Excel itself.
                book.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod,
                                                null, book, null);
            }
            catch
            {
                throw (new Exception("Saveメソッドの実行に失敗しました。"));
            }
        }

        // ファイル名を付けて保存
        public void SaveAs(string fpath, bool isOldVersion)
        {
            if (book == null)
            {
                throw (new Exception("WorkBookオブジェクトがNULLです。"));
            }

            // バージョンの先頭二文字を取り出して整数を調べる
            double ver = 0;
            // Only the first two characters of the version string are parsed. For example, "12.0"
            // gives "12" and so 12, while "11.0" gives 11. A string that does not parse throws
            // before any Excel call is made.
            bool sts = double.TryParse(RExcel.Version.Substring(0, 2), out ver);
            int iversion = (int)ver;
            if (!sts)
            {
                // 変換エラー？
                throw (new Exception("ExcelオブジェクトがNULLです。"));
            }

            try
            {
                // Above 11, isOldVersion chooses the argument list. True adds xlExcel8 as the
                // second positional argument, Excel's FileFormat; false passes only the path and
                // leaves the format to Excel. At 11 or below the flag is ignored, so for example
                // version 11 with true still passes only the path.
                if (iversion > 11)      // Ver11よりも上か？
                {
                    object[] param;
                    if (isOldVersion)     // Excel2007で、旧形式で保存するとき
                    {
                        param = new object[] { fpath, RExcelBase.EnumVersion.xlExcel8 };
                    }
                    else     // Excel2007で、新形式で保存するとき
                    {
                        param = new object[] { fpath };
                    }
                    book.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, book, param);
                }
                else    // Excel2000またはExcel2003
                {
                    object[] param = new object[] { fpath };
                    book.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, book, param);
                }
            }
            catch
            {
                throw (new Exception("SaveAsメソッドの実行に失敗しました。"));
            }
        }
        public void SaveAs(string fpath)
        {
            // Passes false for isOldVersion, so on versions above 11 no file format is sent.
            this.SaveAs(fpath, false);
        }


        // ブックを閉じる
        public void Close()
        {
            // A wrapper with no workbook returns quietly here, unlike the other members, which
            // throw.
            if (book == null)
            {
                return;
            }
            try
            {
                // The single argument is Excel's SaveChanges, set to false so unsaved edits are
                // dropped.
                object[] param = new object[] { false };

                book.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, book, param);
                // Cleared only after Excel accepts the call, so a failed Close leaves the flag
                // set.
                this.isOpened = false;
            }
            catch
            {
                throw (new Exception("Closeメソッドの実行に失敗しました。"));
            }
        }

    }
}
