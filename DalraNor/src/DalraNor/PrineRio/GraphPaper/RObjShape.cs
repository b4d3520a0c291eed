/*
 * Draws a rectangular item with a border line on each side, two corner-to-corner diagonals and an
 * inscribed ellipse. Each of these has its own dash style from EnumLineStyle, where None turns it
 * off, and its own width in millimetres, and all share one line colour. Paint runs background,
 * text, lines, frame and selection focus in that order. Once any style is not None, DrawFrame
 * skips the base frame, and DrawText skips text for the Shape kind. GetDrawLineSize converts
 * widths to pixels per mode, never below one pixel. Equality, hashing, copying and serialization
 * cover the same fifteen attributes after the base item's data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Collections;

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>shape アイテムクラスです。</summary>
    public class RObjShape : RObjBase, IEquatable<RObjShape>
    {
        /// <summary>ラインスタイル値</summary>
        public enum EnumLineStyle
        {
            /// <summary>
            /// None is -1, which is not a DashStyle value, so it must be filtered out before a
            /// style is cast to DashStyle. The other members carry DashStyle's own numbers, so that
            /// cast needs no lookup.
            /// </summary>
            None = -1,
            Solid = DashStyle.Solid,
            Dash = DashStyle.Dash,
            Dot = DashStyle.Dot,
            DashDot = DashStyle.DashDot,
            DashDotDot = DashStyle.DashDotDot,
        }
        /// <summary>
        /// Starting width in millimetres for every line. The width setters never store less than
        /// 0.05.
        /// </summary>
        public const double DEFAULT_LINE_SIZE = 0.25;

        /// <summary>バージョン情報</summary>
        private const string version = "1.02";

        // shape Attribute
        
        /// <summary>左線</summary>
        private EnumLineStyle leftLine;

        /// <summary>上線</summary>
        private EnumLineStyle topLine;

        /// <summary>右線</summary>
        private EnumLineStyle rightLine;

        /// <summary>下線</summary>
        private EnumLineStyle bottomLine;

        /// <summary>左上から右下への対角線</summary>
        private EnumLineStyle diagonalTB = EnumLineStyle.None;

        /// <summary>左下から右上への対角線</summary>
        private EnumLineStyle diagonalBT = EnumLineStyle.None;

        /// <summary>丸囲い線</summary>
        private EnumLineStyle circle = EnumLineStyle.None;

        /// <summary>左線幅</summary>
        private double lineSizeLeft = DEFAULT_LINE_SIZE;

        /// <summary>右線幅</summary>
        private double lineSizeRight = DEFAULT_LINE_SIZE;

        /// <summary>上線幅</summary>
        private double lineSizeTop = DEFAULT_LINE_SIZE;

        /// <summary>下線幅</summary>
        private double lineSizeBottom = DEFAULT_LINE_SIZE;

        /// <summary>対角線幅</summary>
        private double lineSizeDiagonal = DEFAULT_LINE_SIZE;

        /// <summary>丸囲い線幅</summary>
        private double lineSizeCircle = DEFAULT_LINE_SIZE;

        /// <summary>線色</summary>
        private Color lineColor = Color.FromArgb(0,0,0);

        /// <summary>背景を透過するかどうか</summary>
        private bool isBgTransparent = true;

        /// <summary>バージョン</summary>
        public string Version
        {
            get { return version; }
        }

        /// <summary>アイテムのid</summary>        
        public override int Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }
        
        /// <summary>オブジェクトの種類名</summary>        
        public override string KindName
        {
            get { return "図"; }
        }

        /// <summary>左線の種類</summary>
        /// <param name="value">値</param>
        public virtual EnumLineStyle LeftLine
        {
            get { return leftLine; }
            set { this.leftLine = value; }
        }

        /// <summary>上線の種類</summary>
        /// <param name="value">値</param>
        public virtual EnumLineStyle TopLine
        {
            get { return topLine; }
            set { this.topLine = value; }
        }

        /// <summary>右線の種類</summary>
        /// <param name="value">値</param>
        public virtual EnumLineStyle RightLine
        {
            get { return rightLine; }
            set { this.rightLine = value; }
        }

        /// <summary>下線の種類</summary>
        /// <param name="value">値</param>
        public virtual EnumLineStyle BottomLine
        {
            get { return bottomLine; }
            set { this.bottomLine = value; }
        }


        /// <summary>値</summary>
        public virtual EnumLineStyle DiagonalTB
        {
            get { return diagonalTB; }
            set { this.diagonalTB = value; }
        }

        /// <summary>値</summary>
        public virtual EnumLineStyle DiagonalBT
        {
            get { return diagonalBT; }
            set { this.diagonalBT = value; }
        }

        /// <summary>値</summary>
        public virtual EnumLineStyle Circle
        {
            get { return circle; }
            set { this.circle = value; }
        }


        /// <summary>左線幅(mm)</summary>
        public virtual double LineSizeLeft
        {
            get { return (lineSizeLeft); }
            set {
                // Widths below 0.05 mm are raised to 0.05; for example, 0.01 is stored as 0.05.
                // The other five width setters clamp the same way. LoadData writes the fields
                // directly and skips this clamp.
                if (value < 0.05)
                {
                    this.lineSizeLeft = 0.05;
                }
                else
                {
                    this.lineSizeLeft = value;
                }
            }
        }

        /// <summary>右線幅(mm)</summary>
        public virtual double LineSizeRight
        {
            get { return lineSizeRight; }
            set
            {
                if (value < 0.05)
                {
                    this.lineSizeRight = 0.05;
                }
                else
                {
                    this.lineSizeRight = value;
                }
            }
        }

        /// <summary>上線幅(mm)</summary>
        public virtual double LineSizeTop
        {
            get { return lineSizeTop; }
            set
            {
                if (value < 0.05)
                {
                    this.lineSizeTop = 0.05;
                }
                else
                {
                    this.lineSizeTop = value;
                }
            }
        }

        /// <summary>下線幅(mm)</summary>
        public virtual double LineSizeBottom
        {
            get { return lineSizeBottom; }
            set
            {
                if (value < 0.05)
                {
                    this.lineSizeBottom = 0.05;
                }
                else
                {
                    this.lineSizeBottom = value;
                }
            }
        }

        /// <summary>対角線の線幅(mm)</summary>
        public virtual double LineSizeDiagonal
        {
            get { return lineSizeDiagonal; }
            set
            {
                if (value < 0.05)
                {
                    this.lineSizeDiagonal = 0.05;
                }
                else
                {
                    this.lineSizeDiagonal = value;
                }
            }
        }

        /// <summary>丸囲い線の線幅(mm)</summary>
        public virtual double LineSizeCircle
        {
            get { return lineSizeCircle; }
            set
            {
                if (value < 0.05)
                {
                    this.lineSizeCircle = 0.05;
                }
                else
                {
                    this.lineSizeCircle = value;
                }
            }
        }

        /// <summary>線色</summary>
        public virtual Color LineColor
        {
            get { return lineColor; }
            set { this.lineColor = value; }
        }

        /// <summary>背景を透過するかどうかを取得または設定します。</summary>
        public virtual bool IsBgTransparent
        {
            get { return this.isBgTransparent; }
            set { this.isBgTransparent = value; }
        }
        
        /// <summary>コンストラクタ</summary>
        public RObjShape(RGraphPaperPanel p) : base(p)
        {
            // DrawText reads Kind to decide whether text is suppressed when lines are present.
            this.Kind = EnumObjectKind.Shape;
        }

        #region 値比較

        /// <summary>値が等しいかどうかを示す値を返します。</summary>
        public bool Equals(RObjShape other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            bool ret = true;
            // Widths are compared as exact doubles, so values that differ only by rounding make
            // two items unequal.
            ret &= other.LeftLine.Equals(this.LeftLine);
            ret &= other.TopLine.Equals(this.TopLine);
            ret &= other.RightLine.Equals(this.RightLine);
            ret &= other.BottomLine.Equals(this.BottomLine);
            ret &= other.DiagonalTB.Equals(this.DiagonalTB);
            ret &= other.DiagonalBT.Equals(this.DiagonalBT);
            ret &= other.Circle.Equals(this.Circle);
            ret &= other.LineSizeLeft.Equals(this.LineSizeLeft);
            ret &= other.LineSizeRight.Equals(this.LineSizeRight);
            ret &= other.LineSizeTop.Equals(this.LineSizeTop);
            ret &= other.LineSizeBottom.Equals(this.LineSizeBottom);
            ret &= other.LineSizeDiagonal.Equals(this.LineSizeDiagonal);
            ret &= other.LineSizeCircle.Equals(this.LineSizeCircle);
            ret &= other.LineColor.Equals(this.LineColor);
            ret &= other.IsBgTransparent.Equals(this.IsBgTransparent);

            return (ret);
        }

        /// <summary>値が等しいかどうかを示す値を返します。</summary>
        public override bool Equals(object obj)
        {
            // The runtime types must match exactly, so an instance of a derived type never equals
            // an RObjShape.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((RObjShape)obj);
        }

        /// <summary>ハッシュコードを返します。</summary>
        public override int GetHashCode()
        {
            // XORs the base hash with all fifteen fields that Equals compares.
            return base.GetHashCode() ^ 
                this.leftLine.GetHashCode() ^ 
                this.topLine.GetHashCode() ^ 
                this.rightLine.GetHashCode() ^
                this.bottomLine.GetHashCode() ^
                this.diagonalTB.GetHashCode() ^
                this.diagonalBT.GetHashCode() ^
                this.circle.GetHashCode() ^
                this.lineSizeLeft.GetHashCode() ^
                this.lineSizeRight.GetHashCode() ^
                this.lineSizeTop.GetHashCode() ^
                this.lineSizeBottom.GetHashCode() ^
                this.lineSizeDiagonal.GetHashCode() ^
                this.lineSizeCircle.GetHashCode() ^
                this.lineColor.GetHashCode() ^
                this.isBgTransparent.GetHashCode();
        }

        #endregion 値比較

        #region 描画

        /// <summary>線の描画</summary>
        /// <param name="g">描画デバイス</param>
        /// <param name="st">線の種類</param>
        /// <param name="l">四角の左位置</param>
        /// <param name="t">四角の上位置</param>
        /// <param name="r">四角の右位置</param>
        /// <param name="b">四角の下位置</param>
        /// <param name="pixcel">線の太さ</param>
        private void DrawGLine(Graphics g, EnumLineStyle st, int l, int t, int r, int b, int pixcel)
        {
            // For None the method returns inside the using block, so nothing is drawn and the pen
            // is still disposed. The pen width is in pixels.
            using (Pen p = new Pen(this.lineColor))
            {
                p.Width = (float)pixcel;
                if (st == EnumLineStyle.None){ return; }

                p.DashStyle = (DashStyle)st;
                g.DrawLine(p, l, t, r, b);
            }
        }

        /// <summary>丸囲みの丸の描画</summary>
        /// <param name="g">描画デバイス</param>
        /// <param name="st">線の種類</param>
        /// <param name="x">囲みの左位置</param>
        /// <param name="y">囲みの上位置</param>
        /// <param name="w">囲みの幅</param>
        /// <param name="h">囲みの高さ</param>
        /// <param name="pixcel">線の太さ</param>
        private void DrawGCircle(Graphics g, EnumLineStyle st, int x, int y, int w, int h, int pixcel)
        {
            // Follows the same pattern as DrawGLine, but draws an ellipse inside the given box
            // instead of a line.
            using (Pen p = new Pen(this.lineColor))
            {
                p.Width = (float)pixcel;
                if (st == EnumLineStyle.None){ return; }

                p.DashStyle = (DashStyle)st;
                g.DrawEllipse(p, x, y, w, h);
            }
        }

        /// <summary>shape項目の描画が必要かどうか</summary>
        /// <returns>true:する、false:しない</returns>
        private bool IsDrawShapes()
        {
            // True when at least one of the seven styles is not None. Widths play no part, so an
            // item with every style None counts as having no lines.
            return 
                (this.leftLine != EnumLineStyle.None ||
                 this.topLine != EnumLineStyle.None ||
                 this.rightLine != EnumLineStyle.None ||
                 this.bottomLine != EnumLineStyle.None ||
                 this.diagonalTB != EnumLineStyle.None ||
                 this.diagonalBT != EnumLineStyle.None ||
                 this.circle != EnumLineStyle.None);
        }

        /// <summary>線幅から描画に使う線幅値を計算して返す</summary>
        protected virtual Size GetDrawLineSize(SizeF dpi, RGraphPaperPanel.EnumDispMode mode, double lineSize)
        {
            // Screen modes convert at the display dpi scaled by Rate, and printing converts at the
            // given dpi. Each axis is converted on its own because horizontal and vertical dpi may
            // differ.
            Size size = new Size();
            if (mode != RGraphPaperPanel.EnumDispMode.Print)
            {
                size.Width = CustomClass.RResolution.Mm2PixAtDpi(lineSize, this.GetDispDpi.Width, this.Rate);
                size.Height = CustomClass.RResolution.Mm2PixAtDpi(lineSize, this.GetDispDpi.Height, this.Rate);
            }
            else
            {
                size.Width = CustomClass.RResolution.Mm2PixAtDpi(lineSize, dpi.Width);
                size.Height = CustomClass.RResolution.Mm2PixAtDpi(lineSize, dpi.Height);
            }
            // A result of 0 or less, which a thin line can give at low dpi, is raised to 1, so
            // each drawn line is at least one pixel wide.
            if (size.Width <= 0){ size.Width = 1; }
            if (size.Height <= 0){ size.Height = 1; }
            return (size);
        }
        #endregion 描画

        #region 保存読み込み

        /// <summary>データのコピーを行います。</summary>
        public override void Assign(RObjBase obj)
        {
            // Base data is copied first, then AssignShape copies the shape attributes. AssignShape
            // is virtual, so a derived class can change the shape part alone.
            base.Assign(obj);
            this.AssignShape(obj);
        }

        /// <summary>shapeのデータのコピーを行います。</summary>
        public virtual void AssignShape(RObjBase obj)
        {
            // Copies from this item onto obj, which must be an RObjShape or the cast throws. Going
            // through the setters applies the 0.05 mm clamp again on the target.
            RObjShape objs = (RObjShape)obj;
            objs.LeftLine = this.LeftLine;
            objs.TopLine = this.TopLine;
            objs.RightLine = this.RightLine;
            objs.BottomLine = this.BottomLine;
            objs.DiagonalTB = this.DiagonalTB;
            objs.DiagonalBT = this.DiagonalBT;
            objs.Circle = this.Circle;
            objs.LineSizeLeft = this.LineSizeLeft;
            objs.LineSizeRight = this.LineSizeRight;
            objs.LineSizeTop = this.LineSizeTop;
            objs.LineSizeBottom = this.LineSizeBottom;
            objs.LineSizeDiagonal = this.LineSizeDiagonal;
            objs.LineSizeCircle = this.LineSizeCircle;
            objs.LineColor = this.LineColor;
            objs.IsBgTransparent = this.IsBgTransparent;
        }

        /// <summary>データをシリアライズします。</summary>
        public override ArrayList SaveData()
        {
            ArrayList ret = base.SaveData();
            // The order here must match LoadData exactly: seven styles, six widths, the colour and
            // the transparency flag, all after the base entries.
            ret.Add(this.leftLine);
            ret.Add(this.topLine);
            ret.Add(this.rightLine);
            ret.Add(this.bottomLine);
            ret.Add(this.diagonalTB);
            ret.Add(this.diagonalBT);
            ret.Add(this.circle);
            ret.Add(this.lineSizeLeft);
            ret.Add(this.lineSizeRight);
            ret.Add(this.lineSizeTop);
            ret.Add(this.lineSizeBottom);
            ret.Add(this.lineSizeDiagonal);
            ret.Add(this.lineSizeCircle);
            ret.Add(this.lineColor);
            ret.Add(this.isBgTransparent);
            return ret;
        }

        /// <summary>データのシリアライズからデータを復帰します。</summary>
        public override int LoadData(string filever, ArrayList al)
        {
            // Each cast expects the boxed type that SaveData stored at that index, so the list
            // must come from SaveData of this same layout.
            int pos = base.LoadData(filever, al);

            this.leftLine = (EnumLineStyle)al[pos++];
            this.topLine = (EnumLineStyle)al[pos++];
            this.rightLine = (EnumLineStyle)al[pos++];
            this.bottomLine = (EnumLineStyle)al[pos++];
            this.diagonalTB = (EnumLineStyle)al[pos++];
            this.diagonalBT = (EnumLineStyle)al[pos++];
            this.circle = (EnumLineStyle)al[pos++];
            this.lineSizeLeft = (double)al[pos++];
            this.lineSizeRight = (double)al[pos++];
            this.lineSizeTop = (double)al[pos++];
            this.lineSizeBottom = (double)al[pos++];
            this.lineSizeDiagonal = (double)al[pos++];
            this.lineSizeCircle = (double)al[pos++];
            this.lineColor = (Color)al[pos++];
            this.isBgTransparent = (bool)al[pos++];
            // Returns the index past the last entry read, so a subclass can continue reading from
            // there.
            return pos;
        }

        /// <summary>shapeラインを作るための矩形位置を計算します</summary>
        public virtual void CalcRectangleAtLine(ref Rectangle r, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Shrinks r in place to the area inside the drawn left, top, right and bottom lines,
            // where each side with a line gives up that line's pixel width. In Layout mode a
            // missing left or top line instead shrinks r by 5 pixels on both opposite sides.
            // Example: r = (0,0,100,50) with a 3 px left line, no top line, and 2 px right and
            // bottom lines becomes X 3, W 97, then Y 5, H 40, then W 95 and H 38.
            Size ls_l = this.GetDrawLineSize(dpi, mode, this.LineSizeLeft);
            Size ls_r = this.GetDrawLineSize(dpi, mode, this.LineSizeRight);
            Size ls_t = this.GetDrawLineSize(dpi, mode, this.LineSizeTop);
            Size ls_b = this.GetDrawLineSize(dpi, mode, this.LineSizeBottom);

            // 左ライン位置
            if (this.LeftLine != EnumLineStyle.None)
            {
                r.X += ls_l.Width;
                r.Width -= ls_l.Width;
            }
            else if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                // 線がないときは長方形が点になるので、表示時の変形を修正
                r.Inflate(-5, 0);
            }

            // 上ライン位置
            if (this.TopLine != EnumLineStyle.None)
            {
                r.Y += ls_t.Height;
                r.Height -= ls_t.Height;
            }
            else if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                // 線がないときは長方形が点になるので、表示時の変形を修正
                r.Inflate(0, -5);
            }

            // 右ライン位置
            if (this.RightLine != EnumLineStyle.None)
            {
                r.Width -= ls_r.Width;
            }

            // 下ライン位置
            if (this.BottomLine != EnumLineStyle.None)
            {
                r.Height -= ls_b.Height;
            }
        }

        #endregion 保存読み込み

        #region 描画関係

        /// <summary>オブジェクトの描画</summary>
        public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // The order sets the layering: background underneath, then text, then the lines over
            // it, with frame and focus on top.
            this.DrawBackGround(g, dpi, mode);
            this.DrawText(g, dpi, mode); // 文字
            this.DrawShape(g, dpi, mode); 
            this.DrawFrame(g, dpi, mode); // 枠
            base.DrawObjectFocus(g, dpi, mode);// 選択
        }

        /// <summary>背景の描画</summary>
        public override void DrawBackGround(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // A transparent shape paints nothing outside Layout mode. In Layout mode it paints
            // only the base editing background.
            if (this.isBgTransparent)
            {
                if (mode == RGraphPaperPanel.EnumDispMode.Layout)
                {
                    // 編集のみ
                    base.DrawBackGround(g, dpi, mode);
                }
                return;
            }

            Color backcolor = this.BackColor;

            Rectangle rc;
            Region regionOrg;

            // Layout, PreviewLabel and PreviewPaper draw in client coordinates. Every other mode,
            // printing included, converts the millimetre rectangle at the given dpi and applies
            // OffsetX and OffsetY.
            if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                rc = ClientRectangle;
                backcolor = BackColor;
            }
            else if (mode == RGraphPaperPanel.EnumDispMode.PreviewLabel || mode == RGraphPaperPanel.EnumDispMode.PreviewPaper)
            {
                rc = this.ClientRectangle;
            }
            else
            {
                int left = CustomClass.RResolution.Mm2PixAtDpi(this.MMLeft, dpi.Width);
                int top = CustomClass.RResolution.Mm2PixAtDpi(this.MMTop, dpi.Height);
                int width = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Right, dpi.Width) - left;
                int height = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Bottom, dpi.Height) - top;
                rc = new Rectangle(left + this.OffsetX, top + this.OffsetY, width, height);
            }

            // 背景
            regionOrg = g.Clip;
            // With a circle set, the whole rectangle is first filled white. The clip is then
            // replaced by the ellipse inset by half the circle width, so only the inside of the
            // ring gets the back colour and the corners stay white. Example: a 4-pixel circle on a
            // 100x60 rc clips to an ellipse at offset (2,2) with size 96x56.
            if (this.circle != EnumLineStyle.None)
            {
                // 囲み線を描画するときは四角を白で塗りつぶしてから丸くクリップする
                using (SolidBrush sb = new SolidBrush(Color.White))
                {
                    g.FillRectangle(sb, rc);
                }
                // 線幅を計算
                Size linesize = this.GetDrawLineSize(dpi, mode, lineSizeCircle);
                // 線描画のずれを修正
                int half = (int)Math.Floor((float)linesize.Width / 2);
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(rc.Left + half, rc.Top + half, rc.Width - linesize.Width, rc.Height - linesize.Width);
                    Region region = new Region(path);
                    // クリップ設定
                    g.SetClip(region, CombineMode.Replace);
                }
            }
            // The finally block restores the saved clip only when the circle branch replaced it.
            try
            {
                using (SolidBrush sb = new SolidBrush(backcolor))
                {
                    g.FillRectangle(sb, rc);
                }
            }
            finally
            {
                if (this.circle != EnumLineStyle.None)
                {
                    // 丸囲みを描画する場合はクリップを解除
                    g.SetClip(regionOrg, CombineMode.Replace);
                }
            }
        }

        /// <summary>文字の描画</summary>
        public override void DrawText(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Text is skipped only for the Shape kind with at least one line set. In every other
            // case the base text is drawn.
            if (Kind == RObjBase.EnumObjectKind.Shape)
            {
                if (IsDrawShapes())
                {
                    // 図形描画ありの場合はそちらで文字は描画
                    return;
                }
            }
            base.DrawText(g, dpi, mode);
        }

        /// <summary>枠の描画</summary>
        public override void DrawFrame(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // The base frame appears only when no line is set, so the item's own lines take its
            // place.
            if (!IsDrawShapes())
            {
                base.DrawFrame(g, dpi, mode);
            }
        }

        /// <summary>囲み線の描画</summary>
        public virtual void DrawShape(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Each size is computed once. Vertical lines use the Width of their size and
            // horizontal lines the Height, the axis along which the thickness runs.
            Size ls_l = this.GetDrawLineSize(dpi, mode, lineSizeLeft);
            Size ls_r = this.GetDrawLineSize(dpi, mode, lineSizeRight);
            Size ls_t = this.GetDrawLineSize(dpi, mode, lineSizeTop);
            Size ls_b = this.GetDrawLineSize(dpi, mode, lineSizeBottom);
            Size ls_d = this.GetDrawLineSize(dpi, mode, lineSizeDiagonal);
            Size ls_c = this.GetDrawLineSize(dpi, mode, lineSizeCircle);

            Rectangle rc;
            RectangleF rcOrg;

            // The rectangle is built the same way as in DrawBackGround, except that every
            // non-Print mode uses ClientRectangle.
            if (mode != RGraphPaperPanel.EnumDispMode.Print)
            {
                rc = ClientRectangle;
            }
            else
            {
                // pix単位での長方形
                int left = CustomClass.RResolution.Mm2PixAtDpi(this.MMLeft, dpi.Width);
                int top = CustomClass.RResolution.Mm2PixAtDpi(this.MMTop, dpi.Height);
                int width = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Right, dpi.Width) - left;
                int height = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Bottom, dpi.Height) - top;
                rc = new Rectangle(left + this.OffsetX, top + this.OffsetY, width, height);
            }

            // 元の座標を保持
            rcOrg = g.ClipBounds;
            // Clips to the intersection of the current clip and the item, so diagonals and wide
            // strokes never paint outside it. The finally block restores the saved clip bounds.
            try
            {
                // アイテム座標でクリッピングを行う
                g.SetClip(RectangleF.Intersect(g.ClipBounds, rc));

                // 線幅で半分づつ描画位置がずれる対応を行う
                int halfleft = (int)Math.Floor((float)ls_l.Width / 2);
                // A pen is centred on its line, so each side line is moved inward by half its
                // width to keep the stroke inside rc.
                int halfright = (int)Math.Floor((float)ls_r.Width / 2);
                int halftop = (int)Math.Floor((float)ls_t.Height / 2);
                int halfbottom = (int)Math.Floor((float)ls_b.Height / 2);
                // The circle box is inset by half its width and shrunk by the full width on both
                // axes. This matches the ellipse DrawBackGround clips to, so the fill and the ring
                // line up.
                int halfcircle = (int)Math.Floor((float)ls_c.Width / 2);

                // 左線
                int loc = rc.Left + halfleft;
                this.DrawGLine(g, leftLine, loc, rc.Top, loc, rc.Bottom, ls_l.Width);
                // 上線
                loc = rc.Top + halftop;
                this.DrawGLine(g, topLine, rc.Left, loc, rc.Right, loc, ls_t.Height);
                // 右線
                loc = rc.Right - halfright;
                // 半分に割り切れないときは片方に1足したまま終わってしまう対応
                if (ls_r.Width % 2 != 0){ loc--; }
                // rc.Right is one past the last pixel, so an odd width moves one more pixel
                // inward. With Right at 110 and width 3, half is 1 and loc goes from 109 to 108,
                // so the stroke covers 107 to 109. With width 4, loc stays at 108 and the stroke
                // covers 106 to 109.
                this.DrawGLine(g, rightLine, loc, rc.Top, loc, rc.Bottom, ls_r.Width);
                // 下線
                loc = rc.Bottom - halfbottom;
                // 半分に割り切れないときは片方に1足したまま終わってしまう対応
                if (ls_b.Height % 2 != 0){ loc--; }
                // The bottom line gets the same inward shift as the right line, using the Height
                // of its size.
                this.DrawGLine(g, bottomLine, rc.Left, loc, rc.Right, loc, ls_b.Height);

                // 対角線
                this.DrawGLine(g, diagonalTB, rc.Left, rc.Top, rc.Right, rc.Bottom, ls_d.Width);
                // Diagonals run corner to corner with no inset, and the clip trims the part of a
                // wide stroke that would spill past the corners.
                this.DrawGLine(g, diagonalBT, rc.Left, rc.Bottom, rc.Right, rc.Top, ls_d.Width);

                // 丸囲い線
                this.DrawGCircle(g, circle, rc.Left + halfcircle, rc.Top + halfcircle, rc.Width-ls_c.Width, rc.Height-ls_c.Width, ls_c.Width);
            }
            finally
            {
                // クリッピングを元に戻す
                g.SetClip(rcOrg, CombineMode.Replace);
            }
        }

        #endregion 描画関係

    }
}
