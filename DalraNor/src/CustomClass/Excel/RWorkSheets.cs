/*
 * Wraps a workbook's Worksheets collection and hands out RWorkSheet wrappers in four ways: by
 * 1-based index, by name, by position among visible sheets, or for a newly added sheet. Each
 * wrapper it returns is kept in the sheet list and disposed, newest first, when this collection is
 * disposed. Temporary wrappers used only for counting or scanning are disposed on the spot. Count
 * and the visible-sheet lookups ask Excel again on each call, so they reflect sheets added or
 * hidden since the previous call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CustomClass.Excel
{
    //------------------------------------------------
    // WorkSheets クラス
    //------------------------------------------------
    public class RWorkSheets : RExcelBase, IDisposable
    {
        private object sheets;
        private List<RWorkSheet> sheet = new List<RWorkSheet>();
        private bool isDisposed=false;

        // コンストラクタ
        public RWorkSheets(object book)
        {
            if (book == null)
            {
                throw (new Exception("WorkBookオブジェクトがNULLです。"));
            }
            sheets = null;
            try
            {
                sheets = book.GetType().InvokeMember("WorkSheets", System.Reflection.BindingFlags.GetProperty, null, book, null);
            }
            catch
            {
                throw (new Exception("WorkSheetsオブジェクトの取得に失敗しました。"));
            }
        }
        // デストラクタ
        ~RWorkSheets()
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
                    // RWorkSheetの全オブジェクトを解放
                    sheet.Reverse();
                    // Wrappers are disposed newest first, then the list is put back in order and
                    // cleared. A wrapper already disposed elsewhere, as in GetNameList, ignores
                    // the second call.
                    foreach (RWorkSheet ws in sheet)
                    {
                        ws.Dispose();
                    }
                    sheet.Reverse();
                    sheet.Clear();

                    ReleaseObject(ref sheets);
                    sheets = null;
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

        public RWorkSheet Add(EnumSheetsAdd flg, RWorkSheet ws)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            // An empty wrapper is tracked first and then filled by RWorkSheet.Add, which creates
            // the Excel sheet before or after ws.
            sheet.Add(new RWorkSheet());
            sheet[sheet.Count - 1].Add(sheets,flg, ws);

            return sheet[sheet.Count - 1];

        }
        public int Count()
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            int count = 0;
            try
            {
                // Counts every sheet, hidden ones included.
                count = (int)(sheets.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, sheets, null));
            }
            catch
            {
                throw (new Exception("Countの取得に失敗しました。"));
            }
            return count;
        }

        public int VisibleCount()
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            int count = 0;
            // Count() sits in the loop condition, so Excel is asked again on each pass. For
            // example, with three sheets where the second is hidden, the result is 2.
            for (int i = 1; i <= Count(); i++)
            {
                using (RWorkSheet ws = new RWorkSheet(sheets, i))
                {
                    if (ws.Visible)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public RWorkSheet Items(int index)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            sheet.Add(new RWorkSheet(sheets, index));

            return sheet[sheet.Count - 1];

        }

        public RWorkSheet Items(string name)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            sheet.Add(new RWorkSheet(sheets, name));

            return sheet[sheet.Count - 1];

        }

        public RWorkSheet VisibleItems(int index)
        {
            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            // index is 1-based and counts visible sheets only. For example, with A visible, B
            // hidden and C visible, index 2 yields C. count rises before the comparison, so an
            // index of 0 or less, or one above the visible count, ends the loop without a match
            // and throws.
            int count = 0;
            bool add = false;
            for (int i = 1; i <= Count(); i++)
            {
                RWorkSheet ws = new RWorkSheet(sheets, i);
                if (ws.Visible)
                {
                    count++;
                    if (count == index)
                    {
                        // Each tracked wrapper's name is read from Excel. If one matches, that
                        // wrapper is returned instead of tracking a second wrapper for the same
                        // sheet.
                        for (int j = 0; j < sheet.Count;j++)
                        {
                            if (sheet[j].Name == ws.Name)
                            {
                                return sheet[j];
                            }
                        }
                        // The matching wrapper is kept rather than disposed. It becomes the last
                        // list entry, which the final return reads.
                        sheet.Add(ws);
                        add = true;
                        break;
                    }
                    ws.Dispose();
                }
                else
                {
                    ws.Dispose();
                }
            }
            if (!add)
            {
                throw (new Exception("インデックスがシート数を超えています。"));
            }

            return sheet[sheet.Count - 1];

        }

        public void GetNameList(out List<string> names)
        {
            names = new List<string>();

            if (sheets == null)
            {
                throw (new Exception("WorkSheetsオブジェクトがNULLです。"));
            }

            // Count is read once before the loop here, unlike in VisibleCount.
            for (int i = 1, count = Count(); i <= count; i++)
            {
                // Newを一個ずつでないと名前の取得に失敗
                using (RWorkSheet ws = Items(i))
                {
                    // Items also appends each wrapper to the list. The using block disposes it
                    // here, and the collection's Dispose calls it again later, where the
                    // isDisposed guard makes that second call do nothing.
                    names.Add(ws.Name);
                }
            }
        }
    }
}
