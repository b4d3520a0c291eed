/*
 * Wraps the Excel application's active window and exposes its View setting as an int, using
 * late-bound reflection calls. The Excel object given to the constructor is asked once for
 * ActiveWindow. That reference is kept until Dispose passes it to RExcelBase.ReleaseObject.
 * Failures inside the reflection calls are rethrown as a plain Exception with a fixed message, and
 * the original error is dropped.
 */
using System;
using System.Windows.Forms;

namespace CustomClass.Excel
{
    //------------------------------------------------
    // Window クラス
    //------------------------------------------------
    public class RWindow : RExcelBase, IDisposable
    {
        /// <summary>
        /// Excel's active window at the time of construction. It is null after the parameterless
        /// constructor or after Dispose, and in that state both View accessors throw.
        /// </summary>
        private object window;
        private bool isDisposed=false;

        // プロパティ
        public int View
        {
            get
            {
                if (window == null)
                {
                    throw (new Exception("WindowオブジェクトがNULLです。"));
                }
                try
                {
                    // Excel reports the view mode as an integer, and it is returned as is without
                    // mapping to any named value. A result that is not an int fails the cast and
                    // surfaces as the View read failure.
                    return (int)(window.GetType().InvokeMember("View", System.Reflection.BindingFlags.GetProperty, null, window, null));
                }
                catch
                {
                    throw (new Exception("Viewプロパティの取得に失敗しました。"));
                }
            }
            set
            {
                if (window == null)
                {
                    throw (new Exception("WindowオブジェクトがNULLです。"));
                }
                try
                {
                    object[] paramArray = new object[1];

                    paramArray[0] = value;

                    // The value goes through unchecked; a value Excel rejects becomes the View set
                    // failure.
                    window.GetType().InvokeMember("View", System.Reflection.BindingFlags.SetProperty, null, window, paramArray);
                }
                catch
                {
                    throw (new Exception("Viewプロパティの設定に失敗しました。"));
                }
            }
        }

        // コンストラクタ
        public RWindow() { }

        // コンストラクタ（Excelオブジェクトを指定する場合）
        public RWindow(object xls)
        {
            if (xls == null)
            {
                throw (new Exception("ExcelオブジェクトがNULLです。"));
            }
            try
            {
                window = xls.GetType().InvokeMember("ActiveWindow", System.Reflection.BindingFlags.GetProperty, null, xls, null);
            }
            catch
            {
                throw (new Exception("Windowオブジェクトの取得に失敗しました。"));
            }
        }

        // デストラクタ
        ~RWindow()
        {
            // The finalizer passes false, so the window reference is not released here; only the
            // flag is set.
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
                    RExcelBase.ReleaseObject(ref window);
                    window = null;
                }
                this.isDisposed = true;
            }
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            // Disposing with true releases the window reference once; later calls find isDisposed
            // set and do nothing.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
