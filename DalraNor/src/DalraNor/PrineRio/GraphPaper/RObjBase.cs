using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>
    /// 帳票出力オブジェクトの基底クラス
    /// </summary>
    public class RObjBase : IDisposable, IEquatable<RObjBase>
    {
        #region メンバー変数

        /// <summary>
        /// Set once by Dispose(bool); any later call skips the font disposal, so calling Dispose
        /// twice, or Dispose followed by the finalizer, does not touch the released fonts again.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// The hosting panel, which may be null: then every pixel conversion uses a scroll offset
        /// of zero, CalcOnGrid returns its input unchanged, and IsLocked neither reorders nor
        /// repaints. Dispose(true) sets it back to null.
        /// </summary>
        private RGraphPaperPanel parent = null;

        /// <summary>
        /// リサイズ変更ボックスの矩形座標
        /// </summary>
        private Rectangle resizeRightRect;                  //リサイズ変更ボックス(右)
        /// <summary>
        /// The three boxes are assigned only by DrawObjectFocus while the object is focused, in
        /// ClientRectangle pixel coordinates (OffsetX/OffsetY included), and are read by the mouse
        /// hit tests; before the first focused paint they are empty rectangles.
        /// </summary>
        private Rectangle resizeBottomRect;                 //リサイズ変更ボックス(下)
        private Rectangle resizeRightBottomRect;            //リサイズ変更ボックス(右下)
        /// <summary>
        /// Set by ObjectMouseDown and cleared by ObjectMove once the pointer has left a 10-pixel
        /// dead zone around the press point; while it is true MovePoint stays at zero, so a small
        /// jitter on click does not register as a drag.
        /// </summary>
        private bool first_down_flg = false;                //マウスボタン押下後移動中フラグ

        private const string version = "2.00";

        /// <summary>
        /// オブジェクトに格納するデータをあらわす
        /// 保存時、初期化時は使用されていない
        /// </summary>
        private object tag = null;
        /// <summary>
        /// Read once from the screen in the constructor and never refreshed; Width is used for
        /// every horizontal conversion and Height for every vertical one.
        /// </summary>
        private SizeF dispDpi;                              //表示環境のDpi
        /// <summary>
        /// The millimetre fields are the stored geometry; every pixel property below is
        /// recalculated from them on each read, so there is no pixel state to keep in sync.
        /// </summary>
        private double mm_left = 0;                         //オブジェクトの左座標
        private double mm_top = 0;                          //オブジェクトの上座標
        private double mm_width = 50;                       //オブジェクトの幅
        private double mm_height = 30;                      //オブジェクトの高さ
        /// <summary>
        /// The minimum left and top are applied only when MMMinLeft or MMMinTop change (through
        /// CheckLeft and CheckTop) and inside MoveEnd; the MMLeft and MMTop setters do not clamp to
        /// them.
        /// </summary>
        private double mm_minLeft = 0;                      //オブジェクトの左座標の最小値
        private double mm_minTop = 0;                       //オブジェクトの上座標の最小値
        /// <summary>
        /// The minimum width and height are enforced only by CheckWidth and CheckHeight; the
        /// MMWidth and MMHeight setters apply the maximum alone.
        /// </summary>
        private double mm_minWidth = 1;                     //オブジェクトの幅の最小値
        private double mm_minHeight = 1;                    //オブジェクトの高さの最小値
        private double mm_maxWidth = 999;                   //オブジェクトの幅の最大値
        private double mm_maxHeight = 999;                  //オブジェクトの高さの最大値
        private Color systemForeColor = Color.FromArgb(
            0, 0, 0);                                       //オブジェクトの強調表示文字色
        private Color systemBackColor = Color.FromArgb(
            130, 255, 240, 192);                            //オブジェクトの強調表示背景色
        private Color borderColor = Color.FromArgb(
            192, 0, 192);                                   //オブジェクトの枠線の色
        private Color focusColor = Color.FromArgb(
            255, 0, 0);                                     //オブジェクトの選択状態の枠線の色
        private Color selectColor = Color.FromArgb(
            0, 160, 0);                                     //オブジェクトの複数選択状態の枠線の色
        private Color lockColor = Color.FromArgb(
            128, 128, 128);                                 //オブジェクトのロック状態の枠線の色
        private Font font;                                  //オブジェクトの設定文字
        private int id = -1;                                //オブジェクトの識別番号
        private string objName = "";                        //オブジェクト名
        private EnumObjectKind kind = EnumObjectKind.None;  //オブジェクトの種類
        /// <summary>
        /// Passed as the rate argument to every panel pixel conversion; the NonRate properties pass
        /// a fixed 100 instead, and the non-preview branch of DrawBackGround passes none.
        /// </summary>
        private int rate = 100;                             //帳票サイズに対する大きさの比率
        /// <summary>
        /// Gates ObjectMouseMove, the resize-box hit tests in ObjectMouseDown and the drawing of
        /// the handles; isDrawSelect only changes the outline colour.
        /// </summary>
        private bool isDrawFocus = false;                   //オブジェクトに選択状態が設定されているか
        private bool isDrawSelect = false;                  //複数オブジェクトが選択済みとして設定されているか
        /// <summary>
        /// While true, the MMLeft, MMTop, MMWidth and MMHeight setters return without change, which
        /// also blocks Left, Top, Width, Height, MoveAdd and SetMMRectangle. LoadData,
        /// ObjectMouseUp and the Check methods write the fields directly and are not blocked.
        /// </summary>
        private bool isLocked = false;                      //オブジェクトがロックされているか
        private bool isResizeLock = false;                  //サイズ変更をロックされたか
        private Color foreColor = Color.FromArgb(
            0, 0, 0);                                       //オブジェクトの文字色
        private Color backColor = Color.FromArgb(
            255, 255, 255);                                 //オブジェクトの背景色
        private string infile = "";                         //挿入ファイル名
        private EnumUseData useData = EnumUseData.InsertData;//オブジェクトの出力形式
                //0:直接指定,1:入力データ1参照,2:順番にデータ入力1の先頭から
        private int[] columns = new int[] { 1 };            //使用する入力データの列番号を格納した配列
        private bool doPrintHonorific = false;              //敬称を出力するかどうか
        private string honorificText = "";                  //敬称の文字列
        private string data = "";                           //出力文字列
        private string autoNumberHeader = "";               //連番の先頭文字列
        private int autoNumberStart = 0;                    //連番の開始番号
        private int autoNumberFormat = 1;                   //連番の桁数
        private int autoNumberInc = 1;                      //連番データの増分値
        private int autoNumberAdd = 1;                      //連番出力の増分値
        private int autoNumberCopy = 1;                     //連番データの複製数
        private Font printFont;                             //オブジェクトの印刷文字
        /// <summary>
        /// Up is the idle state; ObjectMouseDown leaves Up only for Down or one of the resize
        /// states, and ObjectMouseUp always returns to Up.
        /// </summary>
        private EnumMouseState mouseState = EnumMouseState.Up;  //マウスボタンの状態
        #endregion

        //プロパティ群--------------------------------------------------

        #region 基底クラス

        public string Version
        {
            get { return version; }
        }

        protected virtual RGraphPaperPanel Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// オブジェクトに格納するデータをあらわす
        /// オブジェクトを利用するクラスで自由に使用できる
        /// </summary>
        public object Tag
        {
            // Not part of Equals, GetHashCode, Assign or SaveData, so it never travels with a
            // copied or saved object.
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// オブジェクトが表示されているパネルの解像度を取得する
        /// </summary>
        public SizeF GetDispDpi
        {
            // Returns the DPI captured at construction, not a fresh reading of the current screen.
            get { return dispDpi; }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの左座標を指定する
        /// </summary>
        public virtual double MMLeft
        {
            get { return mm_left; }
            set
            {
                // A locked object silently ignores the write rather than throwing.
                if (isLocked) { return; }

                // The comparison uses the unrounded value, so a value differing only past the
                // second decimal still passes and may end up storing the same rounded number.
                if (value != mm_left)
                {
                    // Rounds half up to 0.01 mm: 12.346 gives floor(1234.6 + 0.5) = 1235, stored
                    // as 12.35; -1.234 gives floor(-122.9) = -123, stored as -1.23. No
                    // minimum-left clamp is applied.
                    mm_left = Math.Floor(value * 100 + 0.5) / 100;
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの上座標を指定する
        /// </summary>
        public virtual double MMTop
        {
            get { return mm_top; }
            set
            {
                if (isLocked) { return; }

                if (value != mm_top)
                {
                    // Same 0.01 mm half-up rounding as MMLeft; MMMinTop is not applied here.
                    mm_top = Math.Floor(value * 100 + 0.5) / 100;
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの左上座標を取得する
        /// </summary>
        public virtual PointF MMLocation
        {
            // Built from the virtual getters, so a derived override of MMLeft or MMTop is
            // reflected; the float cast keeps about seven significant digits.
            get { return new PointF((float)MMLeft, (float)MMTop); }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの幅を指定する
        /// </summary>
        public virtual double MMWidth
        {
            get { return mm_width; }
            set
            {
                if (isLocked) { return; }

                if (value != mm_width)
                {
                    // After rounding, the width is capped at the maximum only. The minimum is
                    // applied by CheckWidth, not here.
                    mm_width = Math.Floor(value * 100 + 0.5) / 100;

                    // With the default maximum of 999, assigning 1200.004 rounds to 1200 and is
                    // then cut down to 999; assigning 0.2 is kept even if it is below mm_minWidth.
                    if (mm_width > mm_maxWidth)
                    {
                        mm_width = mm_maxWidth;
                    }
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの高さを指定する
        /// </summary>
        public virtual double MMHeight
        {
            get { return mm_height; }
            set
            {
                if (isLocked) { return; }

                if (value != mm_height)
                {
                    // Rounds to 0.01 mm and caps at mm_maxHeight just as MMWidth does; the minimum
                    // is left to CheckHeight.
                    mm_height = Math.Floor(value * 100 + 0.5) / 100;

                    if (mm_height > mm_maxHeight)
                    {
                        mm_height = mm_maxHeight;
                    }
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの矩形座標を取得する
        /// </summary>
        public virtual RectangleF MMRectangle
        {
            get
            {
                // Right and Bottom of this rectangle are the millimetre edges that Width, Height,
                // MinWidth and ObjectMouseUp convert to pixels, so a derived override of any
                // getter changes those results too.
                return new RectangleF(
                    (float)MMLeft,
                    (float)MMTop,
                    (float)MMWidth,
                    (float)MMHeight);
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの左座標の最小値を設定する
        /// </summary>
        public virtual double MMMinLeft
        {
            get { return mm_minLeft; }
            set
            {
                // Assigning the current minimum again does nothing; a new value immediately
                // re-clamps the left edge through CheckLeft, even on a locked object, because the
                // clamp writes the field directly.
                if (value != mm_minLeft)
                {
                    mm_minLeft = value;
                    CheckLeft();
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの上座標の最小値を設定する
        /// </summary>
        public virtual double MMMinTop
        {
            get { return mm_minTop; }
            set
            {
                if (value != mm_minTop)
                {
                    mm_minTop = value;
                    // Re-clamps the top edge the same way as MMMinLeft does for the left edge.
                    CheckTop();
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの幅の最小値を設定する
        /// </summary>
        public virtual double MMMinWidth
        {
            get { return mm_minWidth; }
            set
            {
                if (value != mm_minWidth)
                {
                    mm_minWidth = value;
                    // CheckWidth raises the stored width to the new minimum when it is now too
                    // small, writing the field directly so a locked object is resized too.
                    CheckWidth();
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの高さの最小値を設定する
        /// </summary>
        public virtual double MMMinHeight
        {
            get { return mm_minHeight; }
            set
            {
                if (value != mm_minHeight)
                {
                    mm_minHeight = value;
                    // Raises the stored height to the new minimum through CheckHeight, regardless
                    // of the lock.
                    CheckHeight();
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの幅の最大値を設定する
        /// </summary>
        public virtual double MMMaxWidth
        {
            get { return mm_maxWidth; }
            set
            {
                if (value != mm_maxWidth)
                {
                    mm_maxWidth = value;
                    // Lowering the maximum below the current width shrinks the object at once
                    // through CheckWidth, also on a locked object.
                    CheckWidth();
                }
            }
        }

        /// <summary>
        /// ミリメートル指定でオブジェクトの高さの最大値を設定する
        /// </summary>
        public virtual double MMMaxHeight
        {
            get { return mm_maxHeight; }
            set
            {
                if (value != mm_maxHeight)
                {
                    mm_maxHeight = value;
                    // Lowering the maximum below the current height shrinks it at once through
                    // CheckHeight.
                    CheckHeight();
                }
            }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの左座標を取得する
        /// </summary>
        public virtual int Left
        {
            get
            {
                // The pixel position is the converted millimetre left edge plus the parent's
                // horizontal scroll value, so it moves when the paper scrolls even though MMLeft
                // stays put.
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }

                return CustomClass.RResolution.Mm2PixAtDpi(MMLeft, dispDpi.Width, rate) + scrolloffset;
            }
            set
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }

                // Inverse of the getter: the scroll offset is removed before converting back, and
                // the write goes through MMLeft, so the lock and the 0.01 mm rounding apply and a
                // pixel value need not come back unchanged on the next read.
                MMLeft = CustomClass.RResolution.Pix2MmAtDpi(value - scrolloffset, dispDpi.Width, rate);
            }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの上座標を取得する
        /// </summary>
        public virtual int Top
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }

                return CustomClass.RResolution.Mm2PixAtDpi(MMTop, dispDpi.Height, rate) + scrolloffset;
            }
            set
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }

                // Mirrors the Left setter on the vertical axis with the Y scroll value and the
                // vertical DPI.
                MMTop = CustomClass.RResolution.Pix2MmAtDpi(value - scrolloffset, dispDpi.Height, rate);
            }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの右座標を取得する
        /// </summary>
        public virtual int Right
        {
            // Because Width is the converted right edge minus the unscrolled left, Left + Width
            // equals the converted millimetre right edge plus the scroll offset.
            get { return Left + Width; }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの下座標を取得する
        /// </summary>
        public virtual int Bottom
        {
            get { return Top + Height; }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの左上座標を取得する
        /// </summary>
        public virtual Point Location
        {
            get { return new Point(Left ,Top); }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの幅を取得する
        /// </summary>
        public virtual int Width
        {
            // Both edges are converted separately and subtracted, rather than converting MMWidth
            // on its own, so Left + Width always lands on the pixel of the converted right edge
            // regardless of how the left edge rounded.
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }
                //幅を変更した場合
                //右座標を再計算して左座標との差を取ることで現在の幅を求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Right, dispDpi.Width, rate)
                    - (Left - scrolloffset);
            }
            set
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }
                //幅を変更した場合
                //左座標からの差分で右座標の値を求める
                double mm = CustomClass.RResolution.Pix2MmAtDpi(Left + value - scrolloffset, dispDpi.Width, rate);
                // Goes through MMWidth, so the lock, the rounding and the maximum apply but not
                // the minimum; a pixel width that maps to less than MMMinWidth, even zero or
                // negative, is stored as is.
                MMWidth = mm - MMLeft;
            }
        }

        /// <summary>
        /// 現在サイズのオブジェクトの高さを取得する
        /// </summary>
        public virtual int Height
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }
                //高さを変更した場合
                //下座標を再計算して上座標との差を取ることで現在の高さを求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Bottom, dispDpi.Height, rate)
                    - (Top - scrolloffset);
            }
            set
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }
                //高さを変更した場合
                //上座標からの差分で下座標の値を求める
                double mm = CustomClass.RResolution.Pix2MmAtDpi(Top + value - scrolloffset, dispDpi.Height, rate);
                // Same as the Width setter on the vertical axis: lock, rounding and maximum apply,
                // the minimum does not.
                MMHeight = mm - MMTop;
            }
        }

        /// <summary>
        /// 現在サイズのオブジェクトを取得する
        /// </summary>
        public virtual Size Size
        {
            get { return new Size(Width, Height); }
        }

        /// <summary>
        /// 現在サイズのオブジェクトのクライアント矩形座標を取得する
        /// </summary>
        public virtual Rectangle ClientRectangle
        {
            // Adds the OffsetX/OffsetY pixel shift on top of the scrolled position; the paint
            // clip, all Layout drawing and the resize boxes use this rectangle.
            get { return new Rectangle(Left + OffsetX, Top + OffsetY, Width, Height); }
        }

        /// <summary>
        /// The same rectangle without OffsetX/OffsetY, matching the dispRect snapshot taken by
        /// SetDispRect; ObjectMouseMove compares the two to detect a change.
        /// </summary>
        public virtual Rectangle ClientRectangleForNoOffset
        {
            get { return new Rectangle(Left, Top, Width, Height); }
        }

        /// <summary>
        /// 表示環境にあわせた幅の最小値をピクセル指定で取得する
        /// </summary>
        public virtual int MinWidth
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }

                // The pixel width from the left edge to MMLeft + MMMinWidth, measured the same
                // edge-difference way as Width, so it can be compared directly with Width in the
                // resize methods.
                return CustomClass.RResolution.Mm2PixAtDpi(MMLeft + MMMinWidth, dispDpi.Width, rate)
                    - (Left - scrolloffset);
            }
        }

        /// <summary>
        /// 表示環境にあわせた高さの最小値をピクセル指定で取得する
        /// </summary>
        public virtual int MinHeight
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }

                // Pixel form of the minimum height, measured from the top edge like Height so it
                // is comparable to it in the bottom and corner resizes.
                return CustomClass.RResolution.Mm2PixAtDpi(MMTop + MMMinHeight, dispDpi.Height, rate)
                    - (Top - scrolloffset);
            }
        }

        /// <summary>
        /// 表示環境にあわせた幅の最大値をピクセル指定で取得する
        /// </summary>
        public virtual int MaxWidth
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }

                // Pixel form of the maximum width, measured from the left edge like Width; the
                // millimetre maximum itself is enforced by the MMWidth setter.
                return CustomClass.RResolution.Mm2PixAtDpi(MMLeft + MMMaxWidth, dispDpi.Width, rate)
                    - (Left - scrolloffset);
            }
        }

        /// <summary>
        /// 表示環境にあわせた高さの最大値をピクセル指定で取得する
        /// </summary>
        public virtual int MaxHeight
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }

                return CustomClass.RResolution.Mm2PixAtDpi(MMTop + MMMaxHeight, dispDpi.Height, rate)
                    - (Top - scrolloffset);
            }
        }

        /// <summary>
        /// 帳票サイズの指定を行わずに、表示環境にあわせた
        /// 現在サイズのオブジェクトの左座標を取得する
        /// </summary>
        public virtual int NonRateLeft
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }

                // The rate is fixed at 100 here, but the scroll offset is still added, so only the
                // scaling differs from Left.
                return CustomClass.RResolution.Mm2PixAtDpi(MMLeft, dispDpi.Width, 100) + scrolloffset;
            }
        }

        /// <summary>
        /// 帳票サイズの指定を行わずに、表示環境にあわせた
        /// 現在サイズのオブジェクトの上座標を取得する
        /// </summary>
        public virtual int NonRateTop
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }

                return CustomClass.RResolution.Mm2PixAtDpi(MMTop, dispDpi.Height, 100) + scrolloffset;
            }
        }

        /// <summary>
        /// 帳票サイズの指定を行わずに、表示環境にあわせた
        /// 現在サイズのオブジェクトの幅を取得する
        /// </summary>
        public virtual int NonRateWidth
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }
                //幅を変更した場合
                //右座標を再計算して左座標との差を取ることで現在の幅を求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Right, dispDpi.Width, 100)
                    - (NonRateLeft - scrolloffset);
            }
        }

        /// <summary>
        /// 帳票サイズの指定を行わずに、表示環境にあわせた
        /// 現在サイズのオブジェクトの高さを取得する
        /// </summary>
        public virtual int NonRateHeight
        {
            get
            {
                int scrolloffset = 0;
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }
                //高さを変更した場合
                //下座標を再計算して上座標との差を取ることで現在の高さを求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Bottom, dispDpi.Height, 100)
                    - (NonRateTop - scrolloffset);
            }
        }

        /// <summary>
        /// 回転に対応した左座標を取得
        /// </summary>
        public virtual int LeftRev
        {
            // The base returns the unrotated Left; derived types can override it, and RightRev,
            // LocationRev and ClientRectangleRev follow through the virtual call.
            get { return Left; }
        }

        /// <summary>
        /// 回転に対応した上座標を取得
        /// </summary>
        public virtual int TopRev
        {
            get { return Top; }
        }

        /// <summary>
        /// 回転に対応した右座標を取得
        /// </summary>
        public virtual int RightRev
        {
            get { return LeftRev + WidthRev; }
        }

        /// <summary>
        /// 回転に対応した下座標を取得
        /// </summary>
        public virtual int BottomRev
        {
            get { return TopRev + HeightRev; }
        }

        /// <summary>
        /// 回転に対応した左上座標を取得
        /// </summary>
        public virtual Point LocationRev
        {
            get { return new Point(LeftRev, TopRev); }
        }

        /// <summary>
        /// 回転に対応した幅を取得する
        /// </summary>
        public virtual int WidthRev
        {
            get
            {
                int scrolloffset = 0;
                // Takes the vertical extent (MMRectangle.Bottom converted, minus the unscrolled
                // Top) but converts it at the horizontal DPI, so this value swaps the roles of
                // height and width.
                if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }
                //幅を変更した場合
                //右座標を再計算して左座標との差を取ることで現在の幅を求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Bottom, dispDpi.Width, rate)
                    - (Top - scrolloffset);
            }
        }

        /// <summary>
        /// 回転に対応した高さを取得する
        /// </summary>
        public virtual int HeightRev
        {
            get
            {
                int scrolloffset = 0;
                // Mirror of WidthRev: the horizontal extent (Right minus the unscrolled Left)
                // converted at the vertical DPI.
                if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }
                //高さを変更した場合
                //下座標を再計算して上座標との差を取ることで現在の高さを求める
                return CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Right, dispDpi.Height, rate)
                    - (Left - scrolloffset);
            }
        }

        /// <summary>
        /// 回転に対応したオブジェクトを取得する
        /// </summary>
        public virtual Size SizeRev
        {
            get { return new Size(WidthRev, HeightRev); }
        }

        /// <summary>
        /// 回転に対応したオブジェクトのクライアント矩形座標を取得する
        /// </summary>
        public virtual Rectangle ClientRectangleRev
        {
            // Like ClientRectangle, but built from the rotation-aware position and size, with the
            // same OffsetX/OffsetY shift.
            get { return new Rectangle(LeftRev + OffsetX, TopRev + OffsetY, WidthRev, HeightRev); }
        }

        /// <summary>
        /// システムが設定したオブジェクトの文字色を設定・取得する
        /// </summary>
        public virtual Color SystemForeColor
        {
            get { return systemForeColor; }
            set { systemForeColor = value; }
        }

        /// <summary>
        /// システムが設定したオブジェクトの選択状態の背景色を設定・取得する
        /// </summary>
        public virtual Color SystemBackColor
        {
            get { return systemBackColor; }
            set { systemBackColor = value; }
        }

        /// <summary>
        /// オブジェクトの枠線の色を設定・取得する
        /// </summary>
        public virtual Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        /// <summary>
        /// オブジェクトの選択状態の枠線の色を設定・取得する
        /// </summary>
        public virtual Color FocusColor
        {
            get { return focusColor; }
            set { focusColor = value; }
        }

        /// <summary>
        /// オブジェクトの複数選択状態の枠線の色を設定・取得する
        /// </summary>
        public virtual Color SelectColor
        {
            get { return selectColor; }
            set { selectColor = value; }
        }

        /// <summary>
        /// オブジェクトのロック状態の枠線の色を設定・取得する
        /// </summary>
        public virtual Color LockColor
        {
            get { return lockColor; }
            set { lockColor = value; }
        }        

        /// <summary>
        /// オブジェクトの文字フォントを指定する
        /// </summary>
        public virtual Font Font
        {
            get { return font; }
            // Disposes the font currently held, then stores a new Font copied from value with its
            // style, so the caller keeps ownership of value; a null value throws after the old
            // font has already been disposed.
            set { font.Dispose(); font = new Font(value, value.Style); }
        }

        /// <summary>
        /// オブジェクトに付加された番号を設定・取得する
        /// 主に複数オブジェクトを判別するために付加する
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// オブジェクトの名前を設定・取得する
        /// </summary>
        public virtual string ObjName
        {
            get { return objName; }
            set { objName = value; }
        }

        /// <summary>
        /// オブジェクトの種類を文字列にして返却する
        /// デフォルトで基底クラス"base"を返却する
        /// </summary>
        public virtual string KindName
        {
            get { return "base"; }
        }

        /// <summary>
        /// オブジェクトの種類を設定・取得する
        /// </summary>
        public virtual EnumObjectKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        /// <summary>
        /// 帳票設定サイズに対するオブジェクトの比率を設定・取得する
        /// </summary>
        public virtual int Rate
        {
            get { return rate; }
            // Not validated, and nothing is repainted here; every pixel property reads the new
            // rate on its next access.
            set { rate = value; }
        }

        /// <summary>
        /// オブジェクトの選択状態の有無を設定・取得する
        /// </summary>
        public virtual bool IsDrawFocus
        {
            get { return isDrawFocus; }
            set { isDrawFocus = value; }
        }

        /// <summary>
        /// オブジェクトが複数選択されている状態か判断・設定する
        /// 複数選択状態では各オブジェクトのプロパティの表示に違いが出る
        /// </summary>
        public virtual bool IsDrawSelect
        {
            get { return isDrawSelect; }
            set { isDrawSelect = value; }
        }

        /// <summary>
        /// オブジェクトがロック状態か判断・設定する
        /// </summary>
        public virtual bool IsLocked
        {
            get { return isLocked; }
            set
            {
                // The field is set before the parent check, so locking works without a panel; with
                // a panel, locking moves the object to the end of the panel's collection,
                // unlocking leaves the order alone, and both repaint.
                isLocked = value;
                if (parent == null) { return; }
                //ロック状態にする場合、 ロックするオブジェクトをコレクションの最後に移動
                if (isLocked)
                {
                    parent.SortObjectsToLast(this);
                }
                parent.Refresh();
            }
        }

        /// <summary>
        /// 全選択状態でロックを掛けることで一時的ロックを起こす
        /// </summary>
        public virtual bool IsChildLocked
        {
            // Shares the isLocked field with IsLocked but skips the reordering and the repaint.
            get { return isLocked; }
            set { isLocked = value; }
        }

        /// <summary>
        /// サイズ変更をロックされた状態か判断・設定する
        /// </summary>
        public virtual bool IsResizeLock
        {
            get { return isResizeLock; }
            set { isResizeLock = value; }
        }

        /// <summary>
        /// オブジェクトの文字色を設定・取得する
        /// </summary>
        public virtual Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        /// <summary>
        /// オブジェクトの背景色を設定・取得する
        /// </summary>
        public virtual Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// インサートするコントロール名を設定・取得する
        /// </summary>
        public virtual string Infile
        {
            get { return infile; }
            set { infile = value; }
        }

        /// <summary>
        /// 出力タイプを表す
        ///     0:直接指定,1:入力データ1参照,2:順番にデータ入力1の先頭から
        /// </summary>
        public virtual EnumUseData UseData
        {
            get { return useData; }
            set { useData = value; }
        }

        /// <summary>
        /// 使用する入力データのカラム番号を設定・取得する
        /// </summary>
        public virtual int[] Columns
        {
            // The getter hands out a copy, so callers cannot change the stored array through it;
            // the setter keeps the array it is given. Each access copies, including the
            // per-element reads in Equals.
            get { return (int[])columns.Clone(); }
            set { columns = value; }
        }

        /// <summary>
        /// 敬称を出力するかどうか
        /// </summary>
        public virtual bool DoPrintHonorific
        {
            get { return doPrintHonorific; }
            set { doPrintHonorific = value; }
        }

        /// <summary>
        /// 敬称の文字表記
        /// </summary>
        public virtual string HonorificText
        {
            get { return honorificText; }
            set { honorificText = value; }
        }

        /// <summary>
        /// 使用状態(テキストが選ばれている際はテキスト)で出力文字列を返す
        /// </summary>
        public virtual string Data
        {
            get { return data; }
            set { data = value; }
        }

        public virtual string GetData
        {
            get
            {
                // The base returns the stored text unchanged; GetData2, GetAutoNumberData2 and
                // GetAutoNumberAdress2 return an empty string in the base and carry content only
                // where overridden.
                return data;
            }
        }

        /// <summary>
        /// 使用状態(テキストが選ばれている際はテキスト)でGetData以上の数の残りデータを返す
        /// </summary>
        public virtual string GetData2
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 連番で使用状態(テキストが選ばれている際はテキスト)で出力文字列を返す
        /// </summary>
        public virtual string GetAutoNumberData2
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 連番で使用状態(バーコードが選ばれている際はバーコード)で出力文字列を返す
        /// </summary>
        public virtual string GetAutoNumberAdress2
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 連番の先頭文字列
        /// </summary>
        public virtual string AutoNumberHeader
        {
            get { return autoNumberHeader; }
            set { autoNumberHeader = value; }
        }

        /// <summary>
        /// 連番の開始番号
        /// </summary>
        public virtual int AutoNumberStart
        {
            get { return autoNumberStart; }
            set { autoNumberStart = value; }
        }

        /// <summary>
        /// 連番の桁数
        /// </summary>
        public virtual int AutoNumberFormat
        {
            get { return autoNumberFormat; }
            set { autoNumberFormat = value; }
        }

        /// <summary>
        /// 連番データの増分値
        /// </summary>
        public virtual int AutoNumberInc
        {
            get { return autoNumberInc; }
            set { autoNumberInc = value; }
        }

        /// <summary>
        /// 連番出力の増分値
        /// </summary>
        public virtual int AutoNumberAdd
        {
            get { return autoNumberAdd; }
            set { autoNumberAdd = value; }
        }

        /// <summary>
        /// 連番データの複製数
        /// </summary>
        public virtual int AutoNumberCopy
        {
            get { return autoNumberCopy; }
            set { autoNumberCopy = value; }
        }

        /// <summary>
        /// 帳票出力印刷時のオブジェクトの文字フォント
        /// </summary>
        public virtual Font PrintFont
        {
            get { return printFont; }
            // Same ownership rule as Font: the held print font is disposed and replaced by a copy
            // of value, which stays with the caller.
            set { printFont.Dispose(); printFont = new Font(value, value.Style); }
        }

        /// <summary>
        /// DrawData and DrawData2 start as null in the constructor and are not part of Equals,
        /// GetHashCode, Assign or SaveData.
        /// </summary>
        public virtual string DrawData { get; set; }

        public virtual string DrawData2 { get; set; }

        /// <summary>
        /// Pixel shift added by ClientRectangle, ClientRectangleRev and the non-preview branch of
        /// DrawBackGround; it is not part of the millimetre geometry, so it is neither saved nor
        /// compared.
        /// </summary>
        public virtual int OffsetX { get; set; }

        public virtual int OffsetY { get; set; }

        public virtual double OffsetMMX { get; set; }

        public virtual double OffsetMMY { get; set; }
        #endregion

        #region ObjectMouse関連

        /// <summary>
        /// オブジェクトのマウスボタンの状態を取得
        /// </summary>
        public virtual EnumMouseState MouseButtonState
        {
            get { return mouseState; }
            set { mouseState = value; }
        }

        /// <summary>
        /// オブジェクトの押し下げ時の座標を取得・設定する
        /// </summary>
        public virtual Point MousePoint
        {
            get { return mousePoint; }
            // Stores a fresh Point built from the coordinates; ObjectMouseDown sets the field
            // directly instead.
            set { mousePoint = new Point(value.X, value.Y); }
        }
        private Point mousePoint = new Point(0, 0);

        /// <summary>
        /// マウスボタン押下時の矩形座標
        /// </summary>
        public virtual Rectangle DispRect
        {
            // Pixel rectangle captured by SetDispRect on mouse down; every pixel resize method
            // measures its offset from this snapshot, not from the current size.
            get { return dispRect; }
        }
        private Rectangle dispRect;

        public virtual RectangleF DispMMRect
        {
            // Millimetre rectangle captured together with DispRect; the MM resize variants measure
            // from it.
            get { return dispMMRect; }
        }
        private RectangleF dispMMRect;

        /// <summary>
        /// オブジェクト移動完了フラグを取得・設定する
        /// </summary>
        public virtual bool MoveFlag
        {
            get { return moveFlag; }
            // Set by ObjectMouseMove once the current rectangle differs from the snapshot, and
            // cleared by ObjectMouseDown and ObjectMouseUp; ObjectMouseUp snaps only when it is
            // set.
            set { moveFlag = value; }
        }
        private bool moveFlag = false;

        /// <summary>
        /// オブジェクトの移動点を取得
        /// </summary>
        public virtual Point MovePoint
        {
            // Written only by ObjectMove: zero inside the click dead zone, otherwise the pixel
            // offset from the current Left/Top to where the drag puts the object.
            get { return movePoint; }
        }
        private Point movePoint = new Point(0, 0);

        /// <summary>
        /// グリッドに合わせるための移動量を取得
        /// </summary>
        public virtual PointF MoveEnd
        {
            get
            {
                PointF p = new PointF();

                // Snaps the stored left edge down to the grid and returns the signed distance:
                // with grid 5 and mm_left 12.3, (int)(12.3 / 5) = 2 gives 10, so X is -2.3.
                // Negative positions truncate toward zero, so -3 snaps to 0.
                double dV = CalcOnGrid(this.mm_left);

                // The clamp comes after snapping, so the target never lies left of the minimum:
                // with mm_minLeft 11 the target becomes 11 and X is -1.3.
                if (dV < this.mm_minLeft) { dV = this.mm_minLeft; }

                p.X = (float)dV - (float)this.MMLeft;

                dV = CalcOnGrid(this.mm_top);

                if (dV < this.mm_minTop) { dV = this.mm_minTop; }

                // The vertical offset is worked out the same way from mm_top, the grid and
                // mm_minTop.
                p.Y = (float)dV - (float)this.MMTop;

                return p;
            }
        }
        #endregion

        //公開メソッド群------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RObjBase(RGraphPaperPanel p)
        {
            // p may be null; the object then works in unscrolled coordinates with grid snapping
            // off.
            parent = p;
            mouseState = EnumMouseState.Up;
            dispDpi = CustomClass.RResolution.GetScreenDPI();
            // Two separate Font instances, so each of Font and PrintFont can be disposed and
            // replaced without affecting the other.
            font = new Font(Control.DefaultFont.Name, 9f);
            printFont = new Font(Control.DefaultFont.Name, 9f);
            DrawData = null;
            DrawData2 = null;
            OffsetX = 0;
            OffsetY = 0;
            OffsetMMX = 0;
            OffsetMMY = 0;
        }

        ~RObjBase()
        {
            // Passing false means only the disposed flag is set; the fonts are not touched from
            // the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">
        /// trueの場合マネージリソースを解放する
        /// falseの場合アンマネージリソースを解放する
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed == false)
            {
                if (disposing == true)
                {
                    // 管理リソースの解放
                    parent = null;
                    // The object owns both fonts, since the setters and LoadData store copies;
                    // disposing them here leaves Font and PrintFont holding disposed instances.
                    font.Dispose();
                    printFont.Dispose();
                }

                isDisposed = true;
            }
            return;
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // マネージ,アンマネージ両方のリソースを解放する
            Dispose(true);

            // Finalizeの呼び出しを抑制する
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 現在のオブジェクトが、同じ型の別のオブジェクトと等しいかどうかを示す値を返します。
        /// </summary>
        /// <param name="other">現在のオブジェクトと比較する別のオブジェクト。</param>
        /// <returns>現在のオブジェクトが <paramref name="other" /> パラメーターと等しい場合は true。それ以外の場合は false。</returns>
        public bool Equals(RObjBase other)
        {
            // Fields not compared: objName, isLocked, tag, the focus and selection flags, the
            // offsets and DrawData, so two objects differing only there are equal.
            if (other == null) { return false; }

            bool retVal = true;

            // other is read through its public virtual getters and this through its fields, so an
            // override in other takes part in the comparison.
            retVal = retVal && other.Kind.Equals(this.kind);
            retVal = retVal && other.Id.Equals(this.id);
            retVal = retVal && other.MMLeft.Equals(this.mm_left);
            retVal = retVal && other.MMTop.Equals(this.mm_top);
            retVal = retVal && other.MMWidth.Equals(this.mm_width);
            retVal = retVal && other.MMHeight.Equals(this.mm_height);
            retVal = retVal && other.MMMinLeft.Equals(this.mm_minLeft);
            retVal = retVal && other.MMMinTop.Equals(this.mm_minTop);
            retVal = retVal && other.MMMinWidth.Equals(this.mm_minWidth);
            retVal = retVal && other.MMMinHeight.Equals(this.mm_minHeight);
            retVal = retVal && other.MMMaxWidth.Equals(this.mm_maxWidth);
            retVal = retVal && other.MMMaxHeight.Equals(this.mm_maxHeight);
            retVal = retVal && other.Rate.Equals(this.rate);
            retVal = retVal && other.SystemForeColor.Equals(this.systemForeColor);
            retVal = retVal && other.SystemBackColor.Equals(this.systemBackColor);
            retVal = retVal && other.BorderColor.Equals(this.borderColor);
            retVal = retVal && other.FocusColor.Equals(this.focusColor);
            retVal = retVal && other.SelectColor.Equals(this.selectColor);
            retVal = retVal && other.LockColor.Equals(this.lockColor);
            retVal = retVal && other.Font.Equals(this.font);
            retVal = retVal && other.IsResizeLock.Equals(this.isResizeLock);
            retVal = retVal && other.ForeColor.Equals(this.foreColor);
            retVal = retVal && other.BackColor.Equals(this.backColor);
            retVal = retVal && other.Infile == this.infile;
            retVal = retVal && other.UseData.Equals(this.useData);
            //Columns(int[])
            if (other.Columns.Length == this.columns.Length)
            {
                // Arrays of different length return false at once; arrays of equal length are
                // compared element by element, and other.Columns makes a fresh copy on each
                // access.
                for (int i = 0; i < this.columns.Length; i++)
                {
                    retVal = retVal && other.Columns[i].Equals(this.columns[i]);
                }
            }
            else
            {
                return false;
            }
            retVal = retVal && other.DoPrintHonorific.Equals(this.doPrintHonorific);
            retVal = retVal && other.HonorificText == this.honorificText;
            retVal = retVal && other.Data == this.data;
            retVal = retVal && other.AutoNumberHeader == this.autoNumberHeader;
            retVal = retVal && other.AutoNumberStart.Equals(this.autoNumberStart);
            retVal = retVal && other.AutoNumberFormat.Equals(this.autoNumberFormat);
            retVal = retVal && other.AutoNumberInc.Equals(this.autoNumberInc);
            retVal = retVal && other.AutoNumberAdd.Equals(this.autoNumberAdd);
            retVal = retVal && other.AutoNumberCopy.Equals(this.autoNumberCopy);
            // Font.Equals compares the fonts by value (family, size, style, unit and character
            // set), so two separate instances with the same settings count as equal.
            retVal = retVal && other.PrintFont.Equals(this.printFont);

            return retVal;
        }
        
        /// <summary>
        /// 現在のインスタンスが指定されたオブジェクトと等しいかどうかを示す値を返します。
        /// </summary>
        /// <param name="obj">現在のインスタンスと比較するオブジェクト。</param>
        /// <returns>現在のインスタンスが <paramref name="obj" /> と等しい場合は true。それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // objがnullか、型が違うなら、等価でない
            if (obj == null || this.GetType() != obj.GetType())
            {
                // The runtime types must match exactly, so a derived instance never equals a base
                // instance or a different subclass even with identical fields.
                return false;
            }

            // 同じ型の場合のEqualsを呼ぶ
            return Equals((RObjBase)obj);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。 
        /// </summary>
        /// <returns>32 ビット符号付き整数のハッシュ コード。 </returns>
        public override int GetHashCode()
        {
            // XORs the fields that Equals compares, with columns contributing only their length,
            // so equal objects hash alike; the hash changes whenever one of these settings
            // changes.
            return this.kind.GetHashCode() ^ this.id.GetHashCode()
                ^ this.mm_left.GetHashCode() ^ this.mm_top.GetHashCode()
                ^ this.mm_width.GetHashCode() ^ this.mm_height.GetHashCode()
                ^ this.mm_minLeft.GetHashCode() ^ this.mm_minTop.GetHashCode()
                ^ this.mm_minWidth.GetHashCode() ^ this.mm_minHeight.GetHashCode()
                ^ this.mm_maxWidth.GetHashCode() ^ this.mm_maxHeight.GetHashCode()
                ^ this.systemForeColor.GetHashCode() ^ this.systemBackColor.GetHashCode()
                ^ this.borderColor.GetHashCode() ^ this.focusColor.GetHashCode()
                ^ this.selectColor.GetHashCode() ^ this.lockColor.GetHashCode()
                ^ this.font.GetHashCode() ^ this.isResizeLock.GetHashCode()
                ^ this.foreColor.GetHashCode() ^ this.backColor.GetHashCode()
                ^ this.infile.GetHashCode() ^ this.useData.GetHashCode()
                ^ this.columns.Length.GetHashCode() ^ this.doPrintHonorific.GetHashCode()
                ^ this.honorificText.GetHashCode() ^ this.data.GetHashCode()
                ^ this.autoNumberHeader.GetHashCode() ^ this.autoNumberStart.GetHashCode()
                ^ this.autoNumberFormat.GetHashCode() ^ this.autoNumberInc.GetHashCode()
                ^ this.autoNumberAdd.GetHashCode() ^ this.autoNumberCopy.GetHashCode()
                ^ this.printFont.GetHashCode();
        }

        private void ObjectMove(Point p)
        {
            // While still inside the dead zone, the reported offset is held at zero.
            if (first_down_flg == true)
            {
                movePoint.X = 0;
                movePoint.Y = 0;
                // With the press at (100,100), the pointer at (108,111) has a Y difference of 11,
                // which is over 10, so the flag is cleared; this call still reports zero and the
                // next one computes an offset.
                if ((Math.Abs(p.X - mousePoint.X) > 10) ||
                    (Math.Abs(p.Y - mousePoint.Y) > 10))
                {
                    first_down_flg = false;
                }
            }
            else
            {
                // With dispRect.Left 100, press X 50, pointer X 80 and current Left 100, X is 100
                // + 30 - 100 = 30; once the object has moved by 30 the same pointer gives 0.
                movePoint.X = (dispRect.Left + p.X - mousePoint.X) - this.Left;
                movePoint.Y = (dispRect.Top + p.Y - mousePoint.Y) - this.Top;
            }
        }

        private void CheckLeft()
        {
            if (mm_left < mm_minLeft)
            {
                // Clamped directly in the field, which takes effect even if the object is locked.
                mm_left = mm_minLeft;
            }
            int scrolloffset = 0;
            if (parent != null) { scrolloffset = parent.PaperScrollValue.X; }
            // Writes back through the Left setter, so the millimetre value makes a round trip
            // through pixels and the 0.01 mm rounding; on a locked object that write is ignored
            // and the clamped field stays.
            Left = CustomClass.RResolution.Mm2PixAtDpi(mm_left, dispDpi.Width, rate) + scrolloffset;
        }

        private void CheckTop()
        {
            if (mm_top < mm_minTop)
            {
                mm_top = mm_minTop;
            }
            int scrolloffset = 0;
            if (parent != null) { scrolloffset = parent.PaperScrollValue.Y; }
            // Same pixel round trip as CheckLeft, on the vertical axis.
            Top = CustomClass.RResolution.Mm2PixAtDpi(mm_top, dispDpi.Height, rate) + scrolloffset;
        }

        private void CheckWidth()
        {
            // The minimum is checked first and the else branch skips the maximum, so when min
            // exceeds max the minimum wins: min 10, max 5 and width 3 give 10.
            if (mm_width < mm_minWidth)
            {
                mm_width = mm_minWidth;
            }
            else if (mm_width > mm_maxWidth)
            {
                mm_width = mm_maxWidth;
            }
        }

        /// <summary>
        /// Same rule as CheckWidth for the height and its min/max.
        /// </summary>
        private void CheckHeight()
        {
            if (mm_height < mm_minHeight)
            {
                mm_height = mm_minHeight;
            }
            else if (mm_height > mm_maxHeight)
            {
                mm_height = mm_maxHeight;
            }
        }

        private bool CheckRightResizeBox(Point p)
        {
            // The box is in ClientRectangle coordinates including OffsetX/OffsetY, so p must be
            // given in the same panel pixel space.
            return RCompareCoordinates.IsPointInRect(this.resizeRightRect, p);
        }

        private bool CheckBottomResizeBox(Point p)
        {
            return RCompareCoordinates.IsPointInRect(this.resizeBottomRect, p);
        }

        private bool CheckRightBottomResizeBox(Point p)
        {
            return RCompareCoordinates.IsPointInRect(resizeRightBottomRect, p);
        }

        protected double CalcOnGrid(double mm)
        {
            if (parent == null)
            {
                return mm;
            }
            if (parent.IsSetOnGrid == false)
            {
                return mm;
            }

            // Truncates to a whole number of grid steps: with step 2.5, 7.9 / 2.5 = 3.16 becomes
            // 3, giving 7.5; -1.2 becomes 0, since the int cast rounds toward zero.
            return (int)(mm / parent.SetOnGridValue) * parent.SetOnGridValue;
        }

        public void SetMMRectangle(double left, double top, double width, double height)
        {
            // Each value goes through its setter, so a locked object ignores all four, rounding
            // and maximums apply, and minimums do not.
            this.MMLeft = left;
            this.MMTop = top;
            this.MMWidth = width;
            this.MMHeight = height;
        }

        public void SetMMSize(double width, double height)
        {
            this.MMWidth = width;
            this.MMHeight = height;
        }

        /// <summary>
        /// このオブジェクトの設定内容を指定のオブジェクトに複製する
        /// </summary>
        /// <param name="obj">複製先のオブジェクト</param>
        public virtual void Assign(RObjBase obj)
        {
            obj.Kind = this.kind;
            // Geometry is copied through the target's setters, so a locked target keeps its
            // geometry. Id, ObjName, Tag and the lock are not copied, so a copy compares equal
            // only once its Id matches.
            obj.MMLeft = this.mm_left;
            obj.MMTop = this.mm_top;
            obj.MMWidth = this.mm_width;
            obj.MMHeight = this.mm_height;
            obj.MMMinLeft = this.mm_minLeft;
            obj.MMMinTop = this.mm_minTop;
            obj.MMMinWidth = this.mm_minWidth;
            obj.MMMinHeight = this.mm_minHeight;
            obj.MMMaxWidth = this.mm_maxWidth;
            obj.MMMaxHeight = this.mm_maxHeight;
            obj.Rate = this.rate;
            obj.SystemForeColor = this.systemForeColor;
            obj.SystemBackColor = this.systemBackColor;
            obj.BorderColor = this.borderColor;
            obj.FocusColor = this.focusColor;
            obj.SelectColor = this.selectColor;
            obj.LockColor = this.lockColor;
            // The target's current font is disposed before the setter replaces it with a copy of
            // this object's font.
            obj.Font.Dispose();
            obj.Font = new Font(this.font, this.font.Style); ;
            obj.IsResizeLock = this.isResizeLock;
            obj.ForeColor = this.foreColor;
            obj.BackColor = this.backColor;
            obj.Infile = this.infile;
            obj.UseData = this.useData;
            // Cloned so the two objects never share one columns array.
            obj.Columns = (int[])this.columns.Clone();
            obj.DoPrintHonorific = this.doPrintHonorific;
            obj.HonorificText = this.honorificText;
            obj.Data = this.data;
            obj.AutoNumberHeader = this.autoNumberHeader;
            obj.AutoNumberStart = this.autoNumberStart;
            obj.AutoNumberFormat = this.autoNumberFormat;
            obj.AutoNumberInc = this.autoNumberInc;
            obj.AutoNumberAdd = this.autoNumberAdd;
            obj.AutoNumberCopy = this.autoNumberCopy;
            obj.PrintFont.Dispose();
            obj.PrintFont = new Font(this.printFont, this.printFont.Style); ;
            return;
        }

        /// <summary>
        /// オブジェクトの内容をファイルに保存する為に、プロパティ値をコレクションに
        /// 格納して呼び出し元に返す
        /// </summary>
        /// <returns>保存する値を格納したArrayList</returns>
        public virtual ArrayList SaveData()
        {
            // A positional list: LoadData reads these entries back by index, so any change in
            // order or count here must be matched there.
            ArrayList al = new ArrayList();
            al.Clear();
            al.Add(this.kind);
            al.Add(this.mm_left);
            al.Add(this.mm_top);
            al.Add(this.mm_width);
            al.Add(this.mm_height);
            al.Add(this.mm_minLeft);
            al.Add(this.mm_minTop);
            al.Add(this.mm_minWidth);
            al.Add(this.mm_minHeight);
            al.Add(this.mm_maxWidth);
            al.Add(this.mm_maxHeight);
            // rate is written twice, here and again after objName, and LoadData reads both
            // positions.
            al.Add(this.rate);
            al.Add(this.systemForeColor);
            al.Add(this.systemBackColor);
            al.Add(this.borderColor);
            al.Add(this.focusColor);
            al.Add(this.selectColor);
            al.Add(this.lockColor);
            // The live Font instance is added, not a copy; LoadData disposes every Font it reads,
            // so a list from here must not be passed to LoadData while this object still uses its
            // fonts.
            al.Add(this.font);
            al.Add(this.objName);
            al.Add(this.rate);
            al.Add(this.isLocked);
            al.Add(this.isResizeLock);
            al.Add(this.foreColor);
            al.Add(this.backColor);
            al.Add(this.useData);
            al.Add(this.infile);
            // The stored array itself is added, so later changes to it show in the list.
            al.Add(this.columns);
            al.Add(this.doPrintHonorific);
            al.Add(this.honorificText);
            al.Add(this.data);
            al.Add(this.autoNumberHeader);
            al.Add(this.autoNumberStart);
            al.Add(this.autoNumberFormat);
            al.Add(this.autoNumberInc);
            al.Add(this.autoNumberAdd);
            al.Add(this.autoNumberCopy);
            al.Add(this.printFont);

            return al;
        }

        /// <summary>
        /// ファイルデータを読込み、コレクション内のデータをオブジェクトにセットする
        /// </summary>
        /// <param name="filever">読み込んだファイルのバージョン指定文字列</param>
        /// <param name="al">ファイルから読み込んだプロパティ値を格納したコレクション</param>
        /// <returns>読み込んだ項目数</returns>
        public virtual int LoadData(string filever, ArrayList al)
        {
            int idx = 0;
            // Unboxing needs exact types: a boxed int in a double slot throws
            // InvalidCastException. Fields are written directly, bypassing the lock, the rounding
            // and the min/max clamps.
            this.kind = (EnumObjectKind)al[idx++];
            this.mm_left = (double)al[idx++];
            this.mm_top = (double)al[idx++];
            this.mm_width = (double)al[idx++];
            this.mm_height = (double)al[idx++];
            this.mm_minLeft = (double)al[idx++];
            this.mm_minTop = (double)al[idx++];
            this.mm_minWidth = (double)al[idx++];
            this.mm_minHeight = (double)al[idx++];
            this.mm_maxWidth = (double)al[idx++];
            this.mm_maxHeight = (double)al[idx++];
            this.rate = (int)al[idx++];
            this.systemForeColor = (Color)al[idx++];
            this.systemBackColor = (Color)al[idx++];
            this.borderColor = (Color)al[idx++];
            this.focusColor = (Color)al[idx++];
            this.selectColor = (Color)al[idx++];
            this.lockColor = (Color)al[idx++];
            // The stored font is replaced by a copy, and the list's font is disposed in the
            // finally block even if building the copy throws.
            Font fnt = (Font)al[idx++];
            try
            {
                this.font.Dispose();
                this.font = new Font(fnt, fnt.Style);
            }
            finally
            {
                fnt.Dispose();
            }
            this.objName = (string)al[idx++];
            // The second rate entry overwrites the one read earlier.
            this.rate = (int)al[idx++];
            // Set on the field, so no panel reordering or repaint happens, unlike the IsLocked
            // setter.
            this.isLocked = (bool)al[idx++];
            this.isResizeLock = (bool)al[idx++];
            this.foreColor = (Color)al[idx++];
            this.backColor = (Color)al[idx++];
            this.useData = (EnumUseData)al[idx++];
            this.infile = (string)al[idx++];
            this.columns = (int[])al[idx++];
            // String.CompareTo orders the version texts; only when filever sorts at or above
            // "4.00" are the two honorific entries read, otherwise those fields keep their current
            // values.
            if (filever.CompareTo("4.00") >= 0)
            {
                this.doPrintHonorific = (bool)al[idx++];
                this.honorificText = (string)al[idx++];
            }
            this.data = (string)al[idx++];
            this.autoNumberHeader = (string)al[idx++];
            this.autoNumberStart = (int)al[idx++];
            this.autoNumberFormat = (int)al[idx++];
            this.autoNumberInc = (int)al[idx++];
            this.autoNumberAdd = (int)al[idx++];
            this.autoNumberCopy = (int)al[idx++];
            Font prtfnt = (Font)al[idx++];
            try
            {
                this.printFont.Dispose();
                this.printFont = new Font(prtfnt, prtfnt.Style);
            }
            finally
            {
                prtfnt.Dispose();
            }

            // The count of entries consumed: 38 when the honorific pair is read and 36 otherwise;
            // a caller reading further entries starts at this index.
            return idx;
        }

        /// <summary>
        /// 帳票出力に使用する、オブジェクトを表す矩形座標を取得する
        /// </summary>
        public virtual void SetDispRect()
        {
            // Snapshot of the current pixel and millimetre rectangles that drag and resize offsets
            // are measured from.
            this.dispRect = new Rectangle(this.Left, this.Top, this.Width, this.Height);
            this.dispMMRect = this.MMRectangle;
        }

        /// <summary>
        /// オブジェクトのマウス押し下げ処理
        /// </summary>
        /// <param name="e">マウスクリックでのイベント</param>
        /// <param name="p">マウスの座標値</param>
        public virtual void ObjectMouseDown(MouseEventArgs e, Point p)
        {
            // Cleared even for a right click, so a right click before release stops ObjectMouseUp
            // from snapping.
            moveFlag = false;

            if (e.Button == MouseButtons.Right) { return; }

            // A press while another state is active is ignored, so a second button cannot restart
            // a drag already in progress.
            if (mouseState != EnumMouseState.Up) { return; }

            // The snapshot and press point are taken before the state is chosen, so they are set
            // even for an unfocused or resize-locked object.
            this.SetDispRect();

            this.mousePoint = p;

            first_down_flg = true;

            // An unfocused object goes to Down without checking resize boxes; ObjectMouseMove
            // returns early for it, so no drag offset is computed.
            if (isDrawFocus == false)
            {
                mouseState = EnumMouseState.Down;
                return;
            }

            // The boxes are tested right, bottom, then corner, and the first hit wins; a locked
            // object skips all three and ends in Down.
            if (this.CheckRightResizeBox(p) == true
                && isLocked == false)
            {
                // A resize-locked object returns with the state still Up, so later moves only
                // update the hover cursor.
                if (isResizeLock == true) { return; }

                mouseState = EnumMouseState.RightResize;
                return;
            }
            else if (this.CheckBottomResizeBox(p) == true
                && isLocked == false)
            {
                if (isResizeLock == true) { return; }

                mouseState = EnumMouseState.BottomResize;
                return;
            }
            else if (this.CheckRightBottomResizeBox(p) == true
                && isLocked == false)
            {
                if (isResizeLock == true) { return; }

                mouseState = EnumMouseState.RightBottomResize;
                return;
            }

            mouseState = EnumMouseState.Down;
        }

        /// <summary>
        /// オブジェクトのマウス移動処理
        /// </summary>
        /// <param name="e">マウスクリックでのイベント</param>
        /// <param name="p">マウスの座標値</param>
        public virtual Cursor ObjectMouseMove(MouseEventArgs e, Point p)
        {
            Cursor c = null;

            // Returns null for an unfocused or locked object rather than a cursor.
            if (isDrawFocus == false) { return c; }

            if (IsLocked) { return c; }

            // Once the current rectangle differs from the mouse-down snapshot, moveFlag is set and
            // stays set until the next press or release.
            if (!RCompareCoordinates.EqualRect(this.dispRect, ClientRectangleForNoOffset))
            {
                this.moveFlag = true;
            }

            if (mouseState == EnumMouseState.Down)//マウスダウン中
            {
                // In the Down state only MovePoint is computed; the object's position is not
                // changed here.
                this.ObjectMove(p);
                c = Cursors.Default;
            }
            else if (mouseState == EnumMouseState.Up//マウスダウンしていないとき
                     && isDrawFocus == true)//選択された状態
            {
                // With no button held, the cursor reflects which resize box the pointer is over.
                c = this.SetResizeCursor(p);
            }
            else if (mouseState == EnumMouseState.RightResize)
            {
                this.ObjectRightResize(p);
                c = Cursors.SizeWE;
            }
            else if (mouseState == EnumMouseState.BottomResize)
            {
                this.ObjectBottomResize(p);
                c = Cursors.SizeNS;
            }
            else if (mouseState == EnumMouseState.RightBottomResize)
            {
                this.ObjectRightBottomResize(p);
                c = Cursors.SizeNWSE;
            }

            return c;
        }

        /// <summary>
        /// オブジェクトのマウスリリース処理
        /// </summary>
        /// <param name="e">マウスリリースでのイベント</param>
        public virtual void ObjectMouseUp(MouseEventArgs e)
        {
            if (this.moveFlag == true)
            {
                moveFlag = false;
                // The right and bottom edges are snapped down to the grid and the size is taken
                // from the unsnapped left and top: left 10, right 37.8 and grid 5 give width 35 -
                // 10 = 25.
                double width = this.CalcOnGrid(CustomClass.RCommon.FloatToDouble(MMRectangle.Right)) - this.MMLeft;
                double height = this.CalcOnGrid(CustomClass.RCommon.FloatToDouble(MMRectangle.Bottom)) - this.MMTop;

                // Only the resize states apply the snapped size; after a plain drag in Down, only
                // the flag is cleared.
                if (mouseState == EnumMouseState.RightResize)
                {
                    // Writes the field directly, bypassing the lock check and the 0.01 mm rounding
                    // of MMWidth, so CheckWidth must follow to restore the min/max range.
                    this.mm_width = width;
                    this.CheckWidth();
                }
                else if (mouseState == EnumMouseState.BottomResize)
                {
                    this.mm_height = height;
                    // Written directly like the width, so the height follows the same min/max
                    // restore through CheckHeight.
                    this.CheckHeight();
                }
                else if (mouseState == EnumMouseState.RightBottomResize)
                {
                    this.mm_width = width;
                    this.CheckWidth();
                    this.mm_height = height;
                    this.CheckHeight();
                }
            }

            // Reset in every case, including after a right click, so the next press is accepted.
            mouseState = EnumMouseState.Up;
        }

        /// <summary>
        /// 設定やマウスカーソルの位置から、マウスカーソルの表示を変える
        /// </summary>
        /// <param name="p">マウスカーソルの出力位置</param>
        public virtual Cursor SetResizeCursor(Point p)
        {
            // A locked object shows the default cursor; otherwise the boxes are tested in the same
            // order as in ObjectMouseDown.
            if (isLocked == true) { return Cursors.Default; }

            if (this.CheckRightResizeBox(p) == true) { return Cursors.SizeWE; }

            if (this.CheckBottomResizeBox(p) == true) { return Cursors.SizeNS; }

            if (this.CheckRightBottomResizeBox(p) == true) { return Cursors.SizeNWSE; }

            return Cursors.Default;
        }

        /// <summary>
        /// 右エッジをマウスに合わせて印刷出力調整を行う
        /// 右エッジ以外の場合は動作しない
        /// </summary>
        public void ObjectRightResize(Point p)
        {
            // New width is the snapshot width plus the horizontal drag: width 120, press X 200 and
            // pointer X 170 give 90, raised to MinWidth when smaller.
            int width = this.dispRect.Width + p.X - this.mousePoint.X;
            if (width < this.MinWidth) { width = this.MinWidth; }
            // Through the Width setter, so the millimetre maximum, the rounding and the lock also
            // apply.
            this.Width = width;
        }

        public void ObjectRightResize(int x)
        {
            // Offsets the snapshot width by x with no minimum clamp, so a large negative x can
            // yield a zero or negative width.
            this.Width = this.dispRect.Width + x;
        }

        public void ObjectRightMMResize(double x)
        {
            // The float snapshot width is widened to double before adding x, and the MMWidth
            // setter rounds and caps the result.
            this.MMWidth = CustomClass.RCommon.FloatToDouble(dispMMRect.Width) + x;
        }

        public void ObjectRightAdjacentResize(int x)
        {
            // Left must be set first because the Width setter measures from the updated Left:
            // DispRect.Left 100, width 50 and x 10 give Left 110 and width 40, keeping the right
            // edge at 150.
            this.Left = this.DispRect.Left + x;
            this.Width = this.DispRect.Width - x;
        }

        public void ObjectRightAdjacentMMResize(double x)
        {
            this.MMLeft = CustomClass.RCommon.FloatToDouble(this.DispMMRect.Left) + x;
            // Millimetre version of the adjacent resize: the left edge moves by x and the width
            // shrinks by x from the snapshot, so the right edge stays put apart from rounding.
            this.MMWidth = CustomClass.RCommon.FloatToDouble(this.DispMMRect.Width) - x;
        }

        /// <summary>
        /// 下エッジをマウスに合わせて印刷出力調整を行う
        /// 下エッジ以外の場合は動作しない
        /// </summary>
        public void ObjectBottomResize(Point p)
        {
            // Same rule as the right-edge resize on the vertical axis, clamped below at MinHeight.
            int height = this.dispRect.Height + p.Y - this.mousePoint.Y;
            if (height < this.MinHeight) { height = this.MinHeight; }
            this.Height = height;
        }

        public void ObjectBottomResize(int y)
        {
            // Offsets the snapshot height by y with no minimum clamp.
            this.Height = this.dispRect.Height + y;
        }

        public void ObjectBottomMMResize(double y)
        {
            this.MMHeight = CustomClass.RCommon.FloatToDouble(dispMMRect.Height) + y;
        }

        public void ObjectBottomAdjacentResize(int y)
        {
            // Top is set before Height for the same reason as in the right-adjacent resize, so the
            // bottom edge stays in place.
            this.Top = this.DispRect.Top + y;
            this.Height = this.DispRect.Height - y;
        }

        public void ObjectBottomAdjacentMMResize(double y)
        {
            this.MMTop = CustomClass.RCommon.FloatToDouble(this.DispMMRect.Top) + y;
            this.MMHeight = CustomClass.RCommon.FloatToDouble(this.DispMMRect.Height) - y;
        }

        /// <summary>
        /// 右下エッジをマウスに合わせて印刷出力調整を行う
        /// 右下エッジ以外の場合は動作しない
        /// </summary>
        public void ObjectRightBottomResize(Point p)
        {
            // Both sizes come from the same snapshot and press point, each clamped to its pixel
            // minimum before either is applied.
            int width = this.dispRect.Width + p.X - this.mousePoint.X;
            if (width < this.MinWidth) { width = this.MinWidth; }
            int height = this.dispRect.Height + p.Y - this.mousePoint.Y;
            if (height < this.MinHeight) { height = this.MinHeight; }

            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// 右下エッジをマウスに合わせて印刷出力調整を行う
        /// 右下エッジ以外の場合は動作しない
        /// </summary>
        public void ObjectRightBottomResize(int x, int y)
        {
            // Offsets both snapshot sizes with no minimum clamp.
            this.Width = this.dispRect.Width + x;
            this.Height = this.dispRect.Height + y;
        }

        /// <summary>
        /// オブジェクト矩形の移動処理
        /// </summary>
        public virtual void MoveAdd(Point p)
        {
            if (IsLocked) { return; }

            if (p.X != 0)
            {
                // Reads the current pixel Left, adds the delta and writes back through the setter,
                // so the move passes through the millimetre conversion and rounding; a zero delta
                // is skipped to avoid that round trip.
                this.Left = this.Left + p.X;
            }
            if (p.Y != 0)
            {
                this.Top = this.Top + p.Y;
            }
        }

        /// <summary>
        /// オブジェクト矩形の移動処理
        /// </summary>
        public virtual void MoveAddMM(PointF p)
        {
            if (IsLocked) { return; }

            // Adds the millimetre delta directly; the 0.01 mm rounding applies but no minimum-left
            // or minimum-top clamp.
            this.MMLeft = this.MMLeft + CustomClass.RCommon.FloatToDouble(p.X);
            this.MMTop = this.MMTop + CustomClass.RCommon.FloatToDouble(p.Y);
        }

        /// <summary>
        /// オブジェクト矩形の表示処理を行う
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="dpi">表示dpi</param>
        /// <param name="printerDpi">印刷dpi</param>
        /// <param name="mode">表示モード</param>
        public virtual void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // The caller's clip is saved so it can be restored, whatever happens during drawing.
            RectangleF clip = g.ClipBounds;
            try
            {
                // Drawing is confined to the part of the caller's clip that falls inside the
                // object's client rectangle.
                g.SetClip(RectangleF.Intersect(g.ClipBounds, (RectangleF)ClientRectangle));

                // Later steps draw over earlier ones: background, then selection outline and
                // handles, then frame, then name.
                DrawBackGround(g, dpi, mode);

                DrawObjectFocus(g, dpi, mode);

                DrawFrame(g, dpi, mode);

                DrawText(g, dpi, mode);
            }
            finally
            {
                // Runs even if a drawing step throws, so the Graphics leaves with its original
                // clip.
                g.SetClip(clip, CombineMode.Replace);
            }
        }

        public virtual void DrawBackGround(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            Color bkColor;
            Rectangle rct;
            // Layout mode is the design view and always fills with the highlight colour, not the
            // object's own back colour.
            if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                // Layout always fills with the highlight colour, not the object's own back colour.
                bkColor = systemBackColor;
                rct = this.ClientRectangle;
            }
            else if (mode == RGraphPaperPanel.EnumDispMode.PreviewLabel
                || mode == RGraphPaperPanel.EnumDispMode.PreviewPaper)
            {
                bkColor = backColor;
                // The ARGB comparison means only opaque white matches; the default back colour is
                // opaque white, so by default preview modes draw no background and leave what lies
                // beneath visible.
                if (bkColor.ToArgb().Equals(Color.White.ToArgb())) return;

                rct = this.ClientRectangle;
            }
            else
            {
                bkColor = backColor;

                // Any other mode converts at the supplied dpi with no rate and no scroll offset,
                // using the same edge-difference method for width and height.
                int l = CustomClass.RResolution.Mm2PixAtDpi(MMLeft, dpi.Width);

                int t = CustomClass.RResolution.Mm2PixAtDpi(MMTop, dpi.Height);

                int w = CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Right, dpi.Width) - l;

                int h = CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Bottom, dpi.Height) - t;

                // Only the pixel OffsetX/OffsetY shift is added to the converted rectangle.
                rct = new System.Drawing.Rectangle(l + OffsetX, t + OffsetY, w, h);
            }

            using (SolidBrush brush = new SolidBrush(bkColor))
            {
                g.FillRectangle(brush, rct);
            }
        }

        /// <summary>
        /// オブジェクトの選択状態の描画を行う
        /// </summary>
        /// <param name="g">描画出力先</param>
        /// <param name="dpi">描画先で使用されているdpi</param>
        /// <param name="mode">表示モード</param>
        public virtual void DrawObjectFocus(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Selection drawing exists only in Layout mode; in other modes the resize boxes keep
            // their last values.
            if (mode != RGraphPaperPanel.EnumDispMode.Layout) { return; }

            Color c;
            Rectangle r;
            Rectangle rct = this.ClientRectangle;

            // Shrunk by 2 pixels like DrawFrame so the outline stays inside the clip set by Paint.
            rct.Width = rct.Width - 2;
            rct.Height = rct.Height - 2;

            // Focus takes priority over multi-selection, and the lock colour replaces either one;
            // an object that is neither draws nothing.
            if (isDrawFocus == true)
            {
                if (isLocked == false) { c = focusColor; }
                else { c = lockColor; }
            }
            else if (isDrawSelect == true)
            {
                if (isLocked == false) { c = selectColor; }
                else { c = lockColor; }
            }
            else { return; }

            using (Pen pen3 = new Pen(c))
            {
                r = rct;
                // The selection outline is drawn 3 pixels inside the frame.
                r.Inflate(-3, -3);
                g.DrawRectangle(pen3, r);
            }

            if (isDrawFocus == true)
            {
                using (Pen pen = new Pen(c))
                {
                    using (SolidBrush brush = new SolidBrush(Color.White))
                    {
                        // For a client rectangle at (0,0) of 100 by 60, shrunk to 98 by 58, the
                        // bottom box sits at x = floor(93 / 2) = 46, y = 53; the right box at x =
                        // 93, y = 26; the corner at (93, 53), each 5 by 5.
                        resizeBottomRect = new System.Drawing.Rectangle(
                            rct.Left + (int)Math.Floor((double)(rct.Width - 5) / 2),//ディスプレイ設定で小数値が返却される仕様のためint指定
                            rct.Bottom - 5, 5, 5);
                        g.FillRectangle(brush, resizeBottomRect);
                        g.DrawRectangle(pen, resizeBottomRect);
                        resizeRightRect = new System.Drawing.Rectangle(
                            rct.Right - 5,
                            rct.Top + (int)Math.Floor((double)(rct.Height - 5) / 2),//ディスプレイ設定で小数値が返却される仕様のためint指定
                            5, 5);
                        g.FillRectangle(brush, resizeRightRect);
                        g.DrawRectangle(pen, resizeRightRect);
                        resizeRightBottomRect = new System.Drawing.Rectangle(
                            rct.Right - 5, rct.Bottom - 5, 5, 5);
                        g.FillRectangle(brush, resizeRightBottomRect);
                        g.DrawRectangle(pen, resizeRightBottomRect);
                    }
                }
            }
        }

        /// <summary>
        /// オブジェクトグラフィック操作で、図形の枠を描画する
        /// </summary>
        /// <param name="g">描画出力先</param>
        /// <param name="dpi">描画先のdpi</param>
        /// <param name="mode">表示モード</param>
        public virtual void DrawFrame(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            if (mode != RGraphPaperPanel.EnumDispMode.Layout) { return; }

            // Drawn in Layout mode only, with the border colour, whatever the focus or lock state.
            using (Pen pen = new Pen(borderColor))
            {
                Rectangle rct = ClientRectangle;
                rct.Width = rct.Width - 2;
                // DrawRectangle outlines one pixel past the given size, so taking 2 off keeps the
                // frame inside the clip set by Paint.
                rct.Height = rct.Height - 2;
                g.DrawRectangle(pen, rct);
            }
        }

        /// <summary>
        /// オブジェクトグラフィック操作で、オブジェクト名を描画する
        /// </summary>
        /// <param name="g">描画出力先</param>
        /// <param name="dpi">描画先のdpi</param>
        /// <param name="mode">表示モード</param>
        public virtual void DrawText(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            if (mode != RGraphPaperPanel.EnumDispMode.Layout) { return; }

            Rectangle rct = this.ClientRectangle;
            // The name is drawn 5 pixels inside the client rectangle, clear of the frame and the
            // selection outline.
            rct.Inflate(-5, -5);
            using (StringFormat format = new StringFormat())
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    // Uses the default StringFormat, so text wraps within the rectangle and is
                    // clipped by Paint's clip.
                    g.DrawString(this.objName, Font, brush, rct, format);
                }
            }
        }

        /// <summary>
        /// オブジェクトのマウス選択状態
        /// </summary>
        public enum EnumMouseState
        {
            Down,                   //マウスが押された
            Up,                     //マウスが離された
            RightResize,            //右側のリサイズ
            BottomResize,           //下側のリサイズ
            RightBottomResize       //右下のリサイズ
        }

        /// <summary>
        /// オブジェクトで使用可能なオブジェクト種類
        /// </summary>
        public enum EnumObjectKind
        {
            /// <summary>
            /// None is the starting kind of a new object; the explicit numbers fix the underlying
            /// integer of each kind.
            /// </summary>
            None = -1,
            Barcode = 0,
            Text = 1,
            Picture = 2,
            Shape = 3,
            Table = 4,
            QR = 5,
            Ex = 6
        }

        /// <summary>
        /// オブジェクトに文字を格納する際の印刷用の文字の形式
        /// </summary>
        public enum EnumUseData
        {
            DirectData,             //上記の文字情報をそのまま使用
            InsertData,             //入力データの１の先頭にC1「J２」の形式
            SequentialData          //上記の文字情報を取得した後に、取得位置を移動
        }
    }
}
