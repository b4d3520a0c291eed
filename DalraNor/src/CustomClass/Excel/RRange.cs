/*
 * Wraps an Excel Range object and drives it entirely through late-bound reflection calls. The held
 * reference comes from one of the constructors (a worksheet address, or a row and column) or from
 * RowsSheet, ColumnSheet, UsedRange or CurrentRegion, which overwrite it on an existing instance.
 * Members that return another range, such as Rows, Offset or End, wrap the result in a child
 * RRange kept in otherRange. Dispose releases those children, newest first, before it releases its
 * own reference. When a reflective call fails, the error surfaces as a plain Exception with a
 * fixed message, and the original error is dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CustomClass.Excel
{
    /// <summary>
    /// エクセルアプリケーションクラスの
    /// RangeクラスをラッピングしたRRangeクラス
    /// このクラスをWorksheetクラスでRangeメソッドで使用する
    /// XMLSpreadsheet形式を使用する時は、Value2プロパティを使うことおすすめ。
    /// </summary>
    public class RRange : RExcelBase, IDisposable
    {
        //解放済? (TRUE=解放済)
        private bool isDisposed = false;

        //解放する必要のある物
        //オブジェクトから取得したRangeクラス
        private List<RRange> otherRange = new List<RRange>();

        /// <summary>
        /// The late-bound Range object. It stays null until a constructor or one of the
        /// sheet-reading methods assigns it, and most members throw while it is null.
        /// </summary>
        private object range = null;

        /// <summary>
        /// Rangeオブジェクトのアクセッサ
        /// </summary>
        public object Object
        {
            get { return range; }
            // Setting replaces the reference without releasing the old one. Child wrappers made by
            // this class receive their Range through this setter, and the parent that created them
            // then owns them.
            set { range = value; }
        }

        /// <summary>
        /// Rangeオブジェクトのアドレス
        /// Range("xx:xx").Addressプロパティの値
        /// </summary>
        public string Address
        {
            get
            {
                string result = "";
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // Because of the direct cast, a null from the call yields a null Address
                    // rather than the initial empty string; only a failed call reaches the catch.
                    result = (string)range.GetType().InvokeMember("Address",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Addressプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// Rangeオブジェクトのカラム位置
        /// </summary>
        public int Column
        {
            get
            {
                int result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // The unboxing cast needs the returned value to be exactly an int. Any other
                    // boxed type, or null, throws inside the try and is reported as the fixed
                    // Column failure; Row and Count below behave the same way.
                    result = (int)range.GetType().InvokeMember("Column",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Columnプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// Rangeオブジェクトの行位置
        /// </summary>
        public int Row
        {
            get
            {
                int result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    result = (int)range.GetType().InvokeMember("Row",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Rowプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// Rangeオブジェクトの件数
        /// </summary>
        public int Count
        {
            get
            {
                int result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    result = (int)range.GetType().InvokeMember("Count",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Countプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// Rangeオブジェクトの値
        /// </summary>
        public string Value
        {
            get
            {
                string result = "";
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object temp = range.GetType().InvokeMember("Value",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    // A null value comes back as an empty string rather than null. Other values
                    // become their ToString form, so a DateTime or double is formatted with the
                    // current culture.
                    if (temp != null)
                        result = temp.ToString();                    
                }
                catch
                {
                    throw new Exception("Valueプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // The new value is wrapped in a one-element array because a property set
                    // through InvokeMember takes the value as its only argument. Only strings can
                    // be written through Value, while Value2 accepts any object.
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("Value", 
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("Valueプロパティの設定に失敗しました。");
                }
            }
        }
        /// <summary>
        /// Reads the same Value property as the Value getter but returns the raw object, so a null
        /// value stays null and numbers keep their type instead of becoming text. There is no
        /// setter.
        /// </summary>
        public object ValueObject
        {
            get
            {              
                object result = null; if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object temp = range.GetType().InvokeMember("Value",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    if (temp != null)
                        result = temp;
                }
                catch
                {
                    throw new Exception("ValueObjectプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// Rangeオブジェクトの値（VALUE2プロパティ使用）
        /// Formatは常にGeneral
        /// </summary>
        public object Value2
        {
            get
            {
                object result = null;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // Returns the raw Value2 object, or null when the call returns null, with no
                    // conversion to string.
                    object temp = range.GetType().InvokeMember("Value2",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    if (temp != null)
                        result = temp;
                }
                catch
                {
                    throw new Exception("Value2プロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // Whatever object the caller assigns is passed to Excel as it is, without any
                    // conversion here.
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("Value2",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("Value2プロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Rangeオブジェクトのテキスト値
        /// </summary>
        public string Text
        {
            get
            {
                string result = "";
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object temp = range.GetType().InvokeMember("Text",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    // Text is the displayed, formatted text of the cell; a null result becomes an
                    // empty string, as in Value.
                    if(temp != null)
                        result = temp.ToString();
                }
                catch
                {
                    throw new Exception("Textプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("Text",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("Textプロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Rangeオブジェクトの数式
        /// </summary>
        public string Formula
        {
            get
            {
                // The result starts as null, not an empty string, so a null from the call is
                // returned as null; callers must handle that, unlike with Value or Text.
                string result = null;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object temp = range.GetType().InvokeMember("Formula",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    if (temp != null)
                        result = temp.ToString();                    
                }
                catch
                {
                    throw new Exception("Formulaプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("Formula",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("Formulaプロパティの設定に失敗しました。");
                }
            }
        }
        /// <summary>
        /// Reads and writes NumberFormatLocal, the number format written in the user's locale. Null
        /// handling matches Formula: a null result is returned as null.
        /// </summary>
        public string NumberFormatLocal
        {
            get
            {
                string result = null;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object temp = range.GetType().InvokeMember("NumberFormatLocal",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    if (temp != null)
                        result = temp.ToString();
                }
                catch
                {
                    throw new Exception("NumberFormatLocalプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("NumberFormatLocal",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("NumberFormatLocalプロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Rangeオブジェクトのエンティアカラムを返す
        /// </summary>
        public RRange EntireColumn
        {
            get
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // The child wrapper is added to otherRange before the call, so a failed call
                    // leaves an empty wrapper in the list. Releasing it later is a no-op, because
                    // ReleaseObject skips null.
                    otherRange.Add(new RRange());
                    otherRange[otherRange.Count - 1].Object = range.GetType()
                        .InvokeMember("EntireColumn",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("EntireColumnプロパティの取得に失敗しました。");
                }
                // Each read adds a new child, so reading EntireColumn repeatedly grows otherRange
                // until this wrapper is disposed. The returned wrapper belongs to this instance
                // and is released with it.
                return otherRange[otherRange.Count - 1];
            }
        }

        /// <summary>
        /// Rangeオブジェクトのエンティアの行を返す
        /// </summary>
        public RRange EntireRow
        {
            get
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    otherRange.Add(new RRange());
                    otherRange[otherRange.Count - 1].Object = range.GetType()
                        .InvokeMember("EntireRow",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("EntireRowプロパティの取得に失敗しました。");
                }
                return otherRange[otherRange.Count - 1];
            }
        }

        /// <summary>
        /// Rangeオブジェクトの行を返す。
        /// </summary>
        public RRange Rows
        {
            get
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // With no argument, Rows wraps a Range over all rows of this range; it is
                    // tracked exactly like EntireColumn, and Columns below works the same way.
                    otherRange.Add(new RRange());
                    otherRange[otherRange.Count - 1].Object = range.GetType()
                        .InvokeMember("Rows", 
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Rowsプロパティの取得に失敗しました。");
                }
                return otherRange[otherRange.Count - 1];
            }
        }

        /// <summary>
        /// Rangeオブジェクトのカラムを返す。
        /// </summary>
        public RRange Columns
        {
            get
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    otherRange.Add(new RRange());
                    otherRange[otherRange.Count - 1].Object = range.GetType()
                        .InvokeMember("Columns",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Columnsプロパティの取得に失敗しました。");
                }
                return otherRange[otherRange.Count - 1];
            }
        }

        /// <summary>
        /// Rangeオブジェクトの列幅
        /// </summary>
        public double ColumnWidth
        {
            get
            {
                double result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // ColumnWidth is unboxed as a double. Any result that is not a boxed double,
                    // null included, fails the cast and is reported as the ColumnWidth failure;
                    // RowHeight follows the same rule.
                    result = (double)range.GetType().InvokeMember("ColumnWidth",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("ColumnWidthプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("ColumnWidth",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("ColumnWidthプロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Rangeオブジェクトの行高さ
        /// </summary>
        public double RowHeight
        {
            get
            {
                double result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    result = (double)range.GetType().InvokeMember("RowHeight",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("RowHeightプロパティの取得に失敗しました。");
                }
                return result;
            }
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    range.GetType().InvokeMember("RowHeight",
                        System.Reflection.BindingFlags.SetProperty,
                        null, range, args);
                }
                catch
                {
                    throw new Exception("RowHeightプロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Colorプロパティ
        /// 指定は Interior.ColorIndexのみ
        /// Pattern（選択したオブジェクトの内部パターン。
        /// xlSolid を値に持つ。）も指定はデフォルトで行う。
        /// </summary>
        public int ColorIndex
        {
            //取得
            get
            {
                int result = 0;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1];
                    // Interior is a separate COM reference. The inner finally releases it whether
                    // or not reading ColorIndex succeeds, so it never outlives the call.
                    object interior = range.GetType().InvokeMember("Interior",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    try
                    {
                        // The unboxing cast accepts only an int result; null or any other type
                        // fails and is reported as the Color read failure.
                        result = (int)interior.GetType().InvokeMember("ColorIndex",
                        System.Reflection.BindingFlags.GetProperty,
                        null, interior, null);
                    }
                    finally
                    {
                        RRange.ReleaseObject(ref interior);
                        interior = null;
                    }
                }
                catch
                {
                    throw new Exception("Color設定の取得に失敗しました。");
                }
                return result;
            }
            //設定
            set
            {
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1];

                    // One args array carries first the colour index and then, after reassignment,
                    // the Pattern value, so the two set calls must stay in this order.
                    args[0] = value;
                    object interior = range.GetType().InvokeMember("Interior",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                    try
                    {
                        interior.GetType().InvokeMember("ColorIndex",
                            System.Reflection.BindingFlags.SetProperty,
                            null, interior, args);

                        // ColorIndex has already been applied at this point. If setting Pattern
                        // fails, the new colour stays on the sheet, but the setter still reports
                        // failure.
                        args[0] = 1;
                        interior.GetType().InvokeMember("Pattern",
                            System.Reflection.BindingFlags.SetProperty,
                            null, interior, args);
                    }
                    finally
                    {
                        RRange.ReleaseObject(ref interior);
                        interior = null;
                    }
                }
                catch
                {
                    throw new Exception("Color設定の実行に失敗しました。");
                }
            }
        }

        /// <summary>
        /// フォントプロパティ
        /// </summary>
        public RFont Font
        {
            get
            {
                // Returns a new RFont on every read. It is not added to otherRange, so the caller
                // must dispose it. A null range is caught by the RFont constructor, with that
                // constructor's message.
                return new RFont(this.range);
            }
        }

        /// <summary>
        /// Hiddenプロパティ
        /// （行または列を非表示にするかどうかを示す）
        /// </summary>
        public bool Hidden
        {
            get
            {
                bool result = false;
                if (range == null)
                    throw new Exception("RangeオブジェクトがNULLです。");
                try
                {
                    // The result is unboxed as bool, so a null or non-bool result fails the cast
                    // and is reported as the Hidden failure. This wrapper offers no way to set
                    // Hidden.
                    result = (bool)range.GetType()
                        .InvokeMember("Hidden",
                        System.Reflection.BindingFlags.GetProperty,
                        null, range, null);
                }
                catch
                {
                    throw new Exception("Hiddenプロパティの取得に失敗しました。");
                }
                return result;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RRange()
        {
        }

        /// <summary>
        /// ExcelSheetクラスからRangeオブジェクトを取得する
        /// </summary>
        /// <param name="sheet">取得したExcelSheetクラスのインスタンス</param>
        /// <param name="address">アドレス</param>
        public RRange(Object sheet, string address)
        {
            if (sheet == null)
                throw new Exception("WorkSheetオブジェクトがNULLです。");
            try
            {
                // Range is read as a parameterised property: the address plus Type.Missing for the
                // optional second cell argument. Only the address string, for example "A1:C3",
                // decides the range.
                range = sheet.GetType().InvokeMember("Range",
                    System.Reflection.BindingFlags.GetProperty,
                    null, sheet, new object[2] { address, Type.Missing });
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// ExcelSheetクラスからRangeオブジェクトを取得する
        /// </summary>
        /// <param name="sheet">取得したExcelSheetクラスのインスタンス</param>
        /// <param name="row">行位置</param>
        /// <param name="column">列位置</param>
        public RRange(Object sheet, int row, int column)
        {
            if (sheet == null)
                throw new Exception("WorkSheetオブジェクトがNULLです。");
            try
            {
                // Cells is fetched as its own COM object, and Item(row, column) then picks the
                // cell. The first argument only needs to expose Cells, which is why the Cells
                // method below passes a Range here instead of a sheet.
                object cellsObj = sheet.GetType().InvokeMember("Cells",
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    sheet,
                    null);
                try
                {
                    this.range = cellsObj.GetType().InvokeMember("Item",
                        System.Reflection.BindingFlags.GetProperty,
                        null, cellsObj, new object[2] { row, column });
                }
                finally
                {
                    // The Cells collection is released whether or not Item succeeds; only the
                    // resulting cell reference is kept in range.
                    RRange.ReleaseObject(ref cellsObj);
                }
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RRange()
        {
            // Like RFont, the finalizer path only marks the instance disposed. Neither the
            // children nor the COM reference are released unless Dispose is called explicitly.
            Dispose(false);
        }

        /// <summary>
        /// インスタンスを破棄する
        /// </summary>
        /// <param name="disposing">マネージドリソースも解放する場合はTRUE、アンマネージリソースのみ解放する場合はFALSE</param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed == false)
            {
                if (disposing == true)
                {
                    //マネージドリソースの解放
                    otherRange.Reverse();
                    //Rangeオブジェクトの逆順にリソース解放を行うため
                    foreach (RRange rng in otherRange)
                    {
                        // The list was reversed just above, so children are disposed newest first,
                        // the opposite of the order in which they were created. A child the caller
                        // already disposed returns at once through its own isDisposed check, so
                        // disposing children before the parent is allowed.
                        rng.Dispose();
                    }
                    // The list is put back in creation order and then emptied, so after disposal
                    // this wrapper holds no child references.
                    otherRange.Reverse();
                    otherRange.Clear();

                    // This wrapper's own reference is released only after every child taken from
                    // it has been released.
                    RRange.ReleaseObject(ref range);
                    range = null;
                }

                //解放処理済フラグをTRUEに設定
                isDisposed = true;
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// インスタンスを破棄する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable メンバ

        /// <summary>
        /// このRangeオブジェクトをクリアする
        /// </summary>
        public void Clear()
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // Clear takes no arguments. The wrapper keeps its reference afterwards, so the
                // same range can still be written through Value or Value2.
                range.GetType().InvokeMember("Clear",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, null);
            }
            catch
            {
                throw new Exception("Clearメソッドの実行に失敗しました。");
            }
        }

        /// <summary>
        /// このRangeオブジェクトを選択する
        /// </summary>
        public void Select()
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // Select is invoked like Clear, with no arguments; any failure inside Excel
                // surfaces only as the fixed Select message.
                range.GetType().InvokeMember("Select",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, null);
            }
            catch
            {
                throw new Exception("Selectメソッドの実行に失敗しました。");
            }
        }

        /// <summary>
        /// Worksheetオブジェクトからすべての行を返す
        /// </summary>
        public void RowsSheet(Object sheet)
        {
            if (sheet == null)
                throw new Exception("WorkSheetオブジェクトがNULLです。");
            try
            {
                // RowsSheet, ColumnSheet and UsedRange fill this wrapper from a worksheet instead
                // of returning a new one. They do not require range to be set, and they overwrite
                // it without releasing any reference it held before.
                range = sheet.GetType().InvokeMember("Rows",
                    System.Reflection.BindingFlags.GetProperty,
                    null, sheet, null);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// Worksheetオブジェクトからすべての列を返す
        /// </summary>
        public void ColumnSheet(Object sheet)
        {
            if (sheet == null)
                throw new Exception("WorkSheetオブジェクトがNULLです。");
            try
            {
                range = sheet.GetType().InvokeMember("Columns",
                    System.Reflection.BindingFlags.GetProperty,
                    null, sheet, null);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// 指定した行だけの範囲を取得する
        /// </summary>
        /// <param name="row">行位置</param>
        public RRange RowsRange(int row)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                args[0] = row;
                otherRange.Add(new RRange());
                // Rows is read with the index as its argument, so RowsRange(2) wraps the second
                // row counted within this range. The child is tracked like the other derived
                // ranges.
                otherRange[otherRange.Count - 1].Object = range.GetType().InvokeMember("Rows",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// 指定した列だけの範囲を取得する
        /// </summary>
        /// <param name="column">列位置</param>
        public RRange ColumnRange(int column)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                args[0] = column;
                otherRange.Add(new RRange());
                // ColumnRange mirrors RowsRange through Columns(column). The index is not checked,
                // so zero or negative values go to Excel as given.
                otherRange[otherRange.Count - 1].Object = range.GetType().InvokeMember("Columns",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// 指定した行と列の範囲を取得する
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="column">列位置</param>
        public RRange Cells(int row, int column)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            // The child is built first and added only if its constructor succeeds. range is passed
            // in place of a sheet, so row and column are resolved through this range's Cells
            // collection, and a failure carries the constructor's retrieval message.
            otherRange.Add(new RRange(range, row, column));

            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// Worksheetから使用セルを取得
        /// UsedRange
        /// </summary>
        public void UsedRange(Object sheet)
        {
            if(sheet == null)
                throw new Exception("WorkSheetオブジェクトがNULLです。");
            try
            {
                // UsedRange replaces range in the same way as RowsSheet and leaves any children
                // already in otherRange untouched.
                range = sheet.GetType().InvokeMember("UsedRange",
                    System.Reflection.BindingFlags.GetProperty,
                    null, sheet, null);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// RangeオブジェクトからCurrentRegionを取得
        /// </summary>
        /// <param name="baseRange">基となるRangeオブジェクト</param>
        public void CurrentRegion(RRange baseRange)
        {
            if (baseRange == null)
                throw new Exception("基となるRangeオブジェクトがNULLです。");
            try
            {
                // If baseRange holds no Range, obj is null and GetType throws; that error is
                // caught and reported as the fixed retrieval failure. baseRange keeps ownership of
                // its own reference, and the CurrentRegion result belongs to this instance.
                object obj = baseRange.Object;
                range = obj.GetType().InvokeMember("CurrentRegion",
                    System.Reflection.BindingFlags.GetProperty,
                    null, obj, null);
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// 特定のRange範囲を取得する
        /// </summary>
        /// <param name="index">範囲のタイプ（EnumSpecialCells型）</param>
        public RRange SpecialCells(EnumSpecialCells index)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // SpecialCells receives the cell type and Type.Missing for its optional second
                // argument, with the enum passed boxed. Here, as in Resize, Offset and End, the
                // child is added only after the call succeeds, so a failure leaves otherRange
                // unchanged.
                object obj = range.GetType().InvokeMember("SpecialCells",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, new object[2] { index, Type.Missing });
                otherRange.Add(new RRange());
                otherRange[otherRange.Count - 1].Object = obj;
            }
            catch
            {
                throw new Exception("Rangeオブジェクトの取得に失敗しました。");
            }
            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// 範囲を挿入する
        /// </summary>
        /// <param name="direction">挿入方向（EnumInsertShiftDirection型）</param>
        public void Insert(EnumInsertShiftDirection direction)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                switch (direction)
                {
                    case EnumInsertShiftDirection.xlNone:
                        // xlNone sends no arguments at all and leaves the shift to Excel. Any
                        // other value is sent as its integer, for example xlShiftDown as -4121.
                        args = null;
                        break;
                    default:
                        args[0] = (int)direction;
                        break;
                }
                range.GetType().InvokeMember("Insert",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Insertメソッドの実行に失敗しました。");
            }
        }

        /// <summary>
        /// 削除を行う
        /// </summary>
        /// <param name="direction">削除方向（EnumDeleteShiftDirection型）</param>
        public void Delete(EnumDeleteShiftDirection direction)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                switch (direction)
                {
                    case EnumDeleteShiftDirection.xlNone:
                        args = null;
                        break;
                    default:
                        // Unlike Insert, the enum is stored boxed rather than cast to int; xlNone
                        // again means Delete is called with no arguments.
                        args[0] = direction;
                        break;
                }
                range.GetType().InvokeMember("Delete",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Deleteメソッドの実行に失敗しました。");
            }
        }

        /// <summary>
        /// Rangeオブジェクトをコピーする
        /// </summary>
        public void Copy()
        {
            // Passing null selects the no-argument form of the Copy call below.
            this.Copy(null);
        }

        /// <summary>
        /// Rangeオブジェクトをコピーする
        /// </summary>
        /// <param name="destination">コピー先Rangeオブジェクト</param>
        public void Copy(RRange destination)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                if (destination == null)
                {
                    // With no destination, Copy runs with no arguments, and Excel copies the range
                    // to the clipboard. Otherwise the destination's raw Range object is passed, so
                    // the copy goes straight there.
                    args = null;
                }
                else
                {
                    args[0] = destination.Object;
                }
                range.GetType().InvokeMember("Copy",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Copyメソッドの実行に失敗しました。");                
            }
        }

        /// <summary>
        /// PasteSpecialメソッドの実行
        /// </summary>
        /// <param name="paste">Pasteの値（EnumPasteType型）</param>
        /// <param name="operation">PasteSpecialOperationの値（EnumPasteSpecialOperation型）</param>
        /// <param name="skipBlanks">空白セルをスキップするかどうか（bool型）</param>
        /// <param name="transpose">行と列を入れ替えて貼付けるかどうか（bool型）</param>
        public void PasteSpecial(EnumPasteType paste, 
            EnumPasteSpecialOperation operation, 
            bool skipBlanks, 
            bool transpose)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // The four values are passed by position in Excel's PasteSpecial order: paste
                // type, operation, skip blanks, transpose. The enums are passed boxed; for
                // example, xlPasteValues with xlPasteSpecialOperationNone, false, false pastes
                // values only.
                object[] args = new object[4];
                args[0] = paste;
                args[1] = operation;
                args[2] = skipBlanks;
                args[3] = transpose;
                range.GetType().InvokeMember("PasteSpecial",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, args);
            }
            catch
            {
                throw new Exception("PasteSpecialメソッドの実行に失敗しました。");
            }
        }
        
        /// <summary>
        /// 元の範囲をベースレンジに再度表示する
        /// </summary>
        /// <param name="rowCount">表示する行数</param>
        /// <param name="columnCount">表示する列数</param>
        public RRange Resize(int rowCount, int columnCount)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[2];

                // Negative counts are raised to 0 before the call, so Resize(-3, 2) sends (0, 2).
                // What Excel does with a zero count decides the outcome, and any error is reported
                // as the fixed Resize failure.
                if (rowCount < 0)
                    rowCount = 0;
                if (columnCount < 0)
                    columnCount = 0;

                args[0] = rowCount;
                args[1] = columnCount;
                //引数の順番は、.Resize(行数, 列数)
                object obj = range.GetType().InvokeMember("Resize",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
                otherRange.Add(new RRange());
                otherRange[otherRange.Count - 1].Object = obj;
            }
            catch
            {
                throw new Exception("Resizeメソッドの実行に失敗しました。");
            }

            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// 指定した範囲に一致する範囲を返す
        /// </summary>
        /// <param name="rowCount">オフセットの行数</param>
        /// <param name="columnCount">オフセットの列数</param>
        public RRange Offset(int rowCount, int columnCount)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[2];

                // Because of the same clamping, this method can only move down and right:
                // Offset(-1, 2) becomes Offset(0, 2), which stays on the same rows and moves two
                // columns right.
                if (rowCount < 0)
                    rowCount = 0;
                if (columnCount < 0)
                    columnCount = 0;

                args[0] = rowCount;
                args[1] = columnCount;
                //引数の順番は、.Offset(行数, 列数)
                object obj = range.GetType().InvokeMember("Offset",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
                otherRange.Add(new RRange());
                otherRange[otherRange.Count - 1].Object = obj;
            }
            catch
            {
                throw new Exception("Offsetメソッドの実行に失敗しました。");
            }
            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// セルの端を走査する
        /// </summary>
        /// <param name="direction">走査する向き（EnumDirection型）</param>
        /// <returns></returns>
        public RRange End(EnumDirection direction)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                object[] args = new object[1];
                // The direction enum is passed boxed as the single argument, and the resulting
                // cell is wrapped and tracked like the other children.
                args[0] = direction;
                object obj = range.GetType().InvokeMember("End",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
                otherRange.Add(new RRange());
                otherRange[otherRange.Count - 1].Object = obj;
            }
            catch
            {
                throw new Exception("Endメソッドの実行に失敗しました。");
            }
            return otherRange[otherRange.Count - 1];
        }

        /// <summary>
        /// 結合表示を行う
        /// </summary>
        public void Merge()
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // Merge is invoked with no arguments, so only Excel's defaults apply to the merge.
                range.GetType().InvokeMember("Merge",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, range, null);
            }
            catch
            {
                throw new Exception("Mergeメソッドの実行に失敗しました。");
            }
        }

        /// <summary>
        /// 罫線を引く。
        /// 指定できる罫線の種類は、.ColorIndex, .Weight, .LineStyle。
        /// </summary>
        /// <param name="index">罫線を引く位置のタイプ（EnumBordersIndex型）</param>
        /// <param name="style">罫線線種（EnumLineStyle型）</param>
        /// <param name="weight">罫線の太さ（EnumBroderWeight型）</param>
        /// <param name="color">罫線の色（EnumColors型）</param>
        public void Borders(EnumBordersIndex index, 
            EnumLineStyle style,
            EnumBroderWeight weight,
            EnumColors color)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            // One args array is reused, first for the Borders index and then for each property
            // value, so every set overwrites args[0] before its call. border is declared outside
            // the try so that the finally below can release it.
            object[] args = new object[1];
            object border;
            try
            {
                args[0] = (int)index;
                // Borders(index) returns a single Border object as its own COM reference. If this
                // call fails, the method throws before the release block, since nothing exists yet
                // to release.
                border = range.GetType().InvokeMember("Borders",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
            }
            catch
            {
                throw new Exception("Bordersメソッドの実行に失敗しました。");
            }
            try
            {
                try
                {
                    args[0] = (int)style;
                    // The three properties are set in the order LineStyle, Weight, ColorIndex,
                    // each with its own failure message. A later failure leaves the earlier
                    // settings applied on the sheet.
                    border.GetType().InvokeMember("LineStyle",
                        System.Reflection.BindingFlags.SetProperty,
                        null, border, args);
                }
                catch
                {
                    throw new Exception("LineStyleプロパティの設定に失敗しました。");
                }
                try
                {
                    args[0] = (int)weight;
                    border.GetType().InvokeMember("Weight",
                        System.Reflection.BindingFlags.SetProperty,
                        null, border, args);
                }
                catch
                {
                    throw new Exception("Weightプロパティの設定に失敗しました。");
                }
                try
                {
                    args[0] = (int)color;
                    border.GetType().InvokeMember("ColorIndex",
                        System.Reflection.BindingFlags.SetProperty,
                        null, border, args);
                }
                catch
                {
                    throw new Exception("ColorIndexプロパティの設定に失敗しました。");
                }
            }
            finally
            {
                // The Border reference is released whether all three sets succeed or one of them
                // throws.
                RRange.ReleaseObject(ref border);
                border = null;
            }
        }

        /// <summary>
        /// セルの値を取得する
        /// </summary>
        /// <param name="dataType">取得するセルのデータタイプ</param>
        /// <returns></returns>
        public string getValue(EnumRangeValueDataType dataType)
        {
            string result = "";
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                // The data type is passed, cast to int, as the optional argument of Value, for
                // example 11 for xlRangeValueXMLSpreadsheet. The result is turned into a string,
                // and a null result becomes an empty string.
                object[] args = new object[1] { (int)dataType };
                object temp = range.GetType().InvokeMember("Value",
                    System.Reflection.BindingFlags.GetProperty,
                    null, range, args);
                if (temp != null)
                    result = temp.ToString();
            }
            catch
            {
                throw new Exception("Valueプロパティの取得に失敗しました。");
            }
            return result;
        }
    }
}
