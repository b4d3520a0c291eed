/*
 * Wraps an Excel Font object and reaches it through late-bound reflection calls. The constructor
 * reads the Font property of a given Range, Size reads or writes that object's Size, and Dispose
 * releases the COM reference through ReleaseObject. When a reflective call fails, the error is
 * replaced by a plain Exception with a fixed message, so the original cause is not kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace CustomClass.Excel
{
    /// <summary>
    /// フォントをラッピングしたクラス
    /// </summary>
    public class RFont : RExcelBase,IDisposable
    {
        //解放済? (TRUE=解放済)
        private bool isDisposed = false;

        //解放する必要のある物
        private object font = null;

        /// <summary>
        /// Fontオブジェクトのアクセッサ
        /// </summary>
        public object Object
        {
            // Assigning a new object replaces the held reference without releasing the previous
            // one; Dispose then releases whichever object was set last.
            set { font = value; }
            get { return font; }
        }

        /// <summary>
        /// 文字の大きさ
        /// </summary>
        public float Size
        {
            //取得
            get
            {
                float result = 0;
                if (font == null)
                    throw new Exception("FontオブジェクトがNULLです。");
                try
                {
                    // Convert.ToSingle accepts whatever numeric type the late-bound call returns,
                    // such as a double, and narrows it to float; a null result gives 0.
                    result = Convert.ToSingle(font.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, font, null));
                }
                catch
                {
                    throw new Exception("Sizeプロパティの取得に失敗しました。");
                }
                return result;
            }
            //設定
            set
            {
                if (font == null)
                    throw new Exception("FontオブジェクトがNULLです。");
                try
                {
                    object[] args = new object[1] { value };
                    font.GetType().InvokeMember("Size",
                        BindingFlags.SetProperty,
                        null, font, args);
                }
                catch
                {
                    throw new Exception("Sizeプロパティの設定に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Rangeオブジェクトを指定して
        /// Fontオブジェクトを取得する
        /// </summary>
        /// <param name="range">Rangeオブジェクト</param>
        public RFont(Object range)
        {
            if (range == null)
                throw new Exception("RangeオブジェクトがNULLです。");
            try
            {
                font = range.GetType().InvokeMember("Font",
                    BindingFlags.GetProperty,
                    null, range, null);
            }
            catch
            {
                throw new Exception("Fontオブジェクトの取得に失敗しました。");
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RFont()
        {
            // The finalizer passes false, which only sets the disposed flag; the COM reference is
            // released only when Dispose is called explicitly.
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
                    RFont.ReleaseObject(ref font);
                    font = null;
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
            // After a full dispose the finalizer would find isDisposed already set and do nothing,
            // so suppressing it skips a pass that has no effect.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable メンバ
    }
}
