/*
 * Wraps the Excel application's Workbooks collection and returns RWorkBook wrappers for new,
 * opened or looked-up workbooks. Every wrapper it returns is also kept in the book list. Disposing
 * this object disposes those wrappers newest first, then releases the collection. Wrappers from
 * Add or Open close their workbook without saving when disposed; those from Items do not.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CustomClass.Excel
{
    //------------------------------------------------
    // WorkBooks クラス
    //------------------------------------------------
    public class RWorkBooks : RExcelBase, IDisposable
    {
        private object books;
        private List<RWorkBook> book = new List<RWorkBook>();

        private bool isDisposed=false;

        // コンストラクタ
        public RWorkBooks(object xls)
        {
            try
            {
                // No null check comes before this call: a null xls throws inside the try and
                // surfaces as the Workbooks failure.
                books = xls.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, xls, null);
            }
            catch
            {
                throw (new Exception("WorkBooksオブジェクトの取得に失敗しました。"));
            }
        }
        // デストラクタ
        ~RWorkBooks()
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
                    // RWorkBookの全オブジェクトを解放
                    book.Reverse();
                    // The list is reversed so wrappers are disposed newest first, then restored
                    // and cleared. Each RWorkBook.Dispose also disposes its sheets and closes any
                    // book it opened.
                    foreach (RWorkBook ws in book)
                    {
                        ws.Dispose();
                    }
                    book.Reverse();
                    book.Clear();

                    RExcelBase.ReleaseObject(ref books);
                    books = null;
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

        // ワークブックを追加
        public RWorkBook Add()
        {
            if (books == null)
            {
                throw (new Exception("WorkbooksオブジェクトがNULLです。"));
            }
            book.Add(new RWorkBook());
            // The wrapper is added to the list before Excel is asked to add the workbook. If Add
            // throws, the empty wrapper stays tracked and is disposed with the collection.
            book[book.Count - 1].Add(this.books);

            return book[book.Count - 1];
        }

        // ファイルを開く
        public RWorkBook Open(string filePath)
        {
            if (books == null)
            {
                throw (new Exception("WorkbooksオブジェクトがNULLです。"));
            }

            book.Add(new RWorkBook());
            // Same order as Add: the wrapper is tracked first, then Open fills it or throws.
            book[book.Count - 1].Open(this.books, filePath);

            return book[book.Count - 1];
        }

        // インデックスによる指定でワークブックオブジェクトを返す
        public RWorkBook Items(int index)
        {
            if (books == null)
            {
                throw (new Exception("WorkbooksオブジェクトがNULLです。"));
            }
            // A looked-up wrapper is not marked as opened, so disposing it releases the reference
            // without closing the workbook. Each call adds a new wrapper, even for a workbook that
            // already has one.
            book.Add(new RWorkBook(books, index));

            return book[book.Count - 1];
        }

        // 名前によるワークブックオブジェクトを返す
        public RWorkBook Items(string name)
        {
            if (books == null)
            {
                throw (new Exception("WorkbooksオブジェクトがNULLです。"));
            }
            book.Add(new RWorkBook(books, name));

            return book[book.Count - 1];
        }
    }
}
