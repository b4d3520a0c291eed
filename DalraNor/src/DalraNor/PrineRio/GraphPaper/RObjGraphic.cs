/*
 * Shows a picture item on the graph paper. The item loads a Bitmap either from FilePath (when
 * UseData is DirectData) or from the path held in DrawData, then paints it clipped to the item's
 * rectangle at actual size, stretched, or scaled with its aspect ratio kept, as ResizeType
 * chooses. Setting UseData, FilePath or DrawData, and loading saved data, each call LoadBitmap, so
 * the held bitmap follows those values. The item owns that bitmap and releases it in Dispose.
 * Equality, hashing, copying and serialization add FilePath and ResizeType, in that order, after
 * the base item's data.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>Graphic アイテムクラスです。</summary>
    public class RObjGraphic : RObjBase, IDisposable, IEquatable<RObjGraphic>
    {
        /// <summary>イメージのサイズを変更する方法を表します。</summary>
        public enum EnumDispType
        {
            /// <summary>イメージを実寸で表示する。</summary>
            Twice = 0,
            /// <summary>イメージを実寸で表示し、アイテムのサイズもイメージに合わせます。</summary>
            TwiceAutoSize = 1,
            /// <summary>イメージをアイテムの大きさに合わせて表示します。</summary>
            GraphicAutoFit = 3,
            /// <summary>GraphicAutoFitでアスペクト比を変更しない場合</summary>
            GraphicAutoFitRateFixed = 4,
        };

        /// <summary>dispose済みフラグ</summary>
        private bool isDisposed = false;

        /// <summary>バージョン情報</summary>
        private const string version = "1.02";

        /// <summary>ファイルの現在位置(ファイルから取得したものの場合)</summary>
        private string filePath = "";

        /// <summary>表示タイプ</summary>
        private EnumDispType resizeType;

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
            get { return "画像"; }
        }

        /// <summary>データの参照位置</summary>        
        public override RObjBase.EnumUseData UseData
        {
            get { return base.UseData; }
            set
            {
                base.UseData = value;
                // Changing the source reloads in Layout mode, which drops the current bitmap
                // first. With a source other than DirectData nothing is loaded in that mode, so
                // the bitmap stays null until a Print-mode load.
                LoadBitmap(RGraphPaperPanel.EnumDispMode.Layout);
            }
        }

        /// <summary>ファイルの位置</summary>
        public string FilePath
        {
            get { return this.filePath; }
            set 
            { 
                this.filePath = value;
                // Reloads at once. An empty or unreadable path leaves the bitmap null, because
                // LoadBitmap swallows the constructor's exception.
                LoadBitmap(RGraphPaperPanel.EnumDispMode.Layout);
            }
        }

        /// <summary>描画データ</summary>
        public override string DrawData
        {
            get { return base.DrawData; }
            set { 
                base.DrawData = value;
                // Print mode keeps any bitmap already held. When UseData is not DirectData, it
                // loads a new bitmap from the path now held in DrawData.
                LoadBitmap(RGraphPaperPanel.EnumDispMode.Print);
            }
        }

        /// <summary>表示タイプ</summary>
        public EnumDispType ResizeType
        {
            get { return this.resizeType; }
            set
            {
                this.resizeType = value;
                // TwiceAutoSize resizes the item to the bitmap's Layout-mode size and locks
                // resizing; every other type unlocks it. The size is taken only when a bitmap is
                // loaded. GetDrawBmpSize ignores its dpi argument outside Print mode, so an empty
                // SizeF is enough here.
                if (this.resizeType == EnumDispType.TwiceAutoSize)
                {
                    if (this.bmp != null)
                    {
                        Point size = GetDrawBmpSize(new SizeF(0, 0), RGraphPaperPanel.EnumDispMode.Layout);
                        this.Width = size.X;
                        this.Height = size.Y;
                    }
                    IsResizeLock = true;
                }
                else
                {
                    IsResizeLock = false;
                }
            }
        }

        /// <summary>図データ</summary>
        private Bitmap bmp;

        /// <summary>図データ</summary>
        public Bitmap Bitmap { get{ return this.bmp; } }

        /// <summary>コンストラクタ</summary>
        public RObjGraphic(RGraphPaperPanel p) : base(p)
        {
            this.Kind = EnumObjectKind.Picture;
            this.BackColor = Color.FromArgb(255,255,255);
        }

        ~RObjGraphic()
        {
            Dispose(false);
        }

        /// <summary>リソースを開放します</summary>
        protected override void Dispose(bool disposing)
        {
		    // Only the first call does any work. The bitmap and base resources are released only
		    // on an explicit Dispose, not from the finalizer, where disposing is false.
		    if (!this.isDisposed) {
			    if (disposing) {
                    if (this.bmp != null)
                    {
                        this.bmp.Dispose();
                    }
                    base.Dispose(disposing);
			    }
		    }
            this.isDisposed = true;
        }
        
        /// <summary>値が等しいかどうかを示す値を返します。</summary>
        public bool Equals(RObjGraphic other)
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
            ret &= other.FilePath == this.FilePath;
            ret &= other.ResizeType.Equals(this.ResizeType);

            return (ret);
        }

        /// <summary>値が等しいかどうかを示す値を返します。</summary>
        public override bool Equals(object obj)
        {
            // The runtime types must match exactly, so an instance of a derived type never equals
            // an RObjGraphic even when all compared fields agree.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((RObjGraphic)obj);
        }

        /// <summary>ハッシュコードを返します。</summary>
        public override int GetHashCode()
        {
            // Adds the same two fields that Equals compares on top of the base hash.
            return base.GetHashCode() ^ this.filePath.GetHashCode() ^ this.resizeType.GetHashCode();
        }

        /// <summary>データのコピーを行います。</summary>
        public override void Assign(RObjBase obj)
        {
            // Copies this item's values onto obj, which must be an RObjGraphic or the cast throws.
            // Setting FilePath on the target reloads that target's bitmap.
            base.Assign(obj);
            RObjGraphic objg = (RObjGraphic)obj;
            objg.FilePath = this.filePath;
            objg.ResizeType = this.resizeType;
        }

        /// <summary>データをシリアライズします。</summary>
        public override System.Collections.ArrayList SaveData()
        {
            System.Collections.ArrayList ret = base.SaveData();
            // These two entries follow the base entries and must stay in the order LoadData reads
            // them.
            ret.Add(this.filePath);
            ret.Add(this.resizeType);
            return ret;
        }

        /// <summary>データのシリアライズからデータを復帰します。</summary>
        public override int LoadData(string filever, System.Collections.ArrayList al)
        {
            // pos is the index of the first entry after the base data. Each read advances it, and
            // the final value is returned so a subclass can continue from there.
            int pos = base.LoadData(filever, al);
            this.filePath = (string)al[pos++];
            this.resizeType = (EnumDispType)al[pos++];
            // The version is compared as a string, so "1.50" sorts before "2.00" and marks the
            // file as older. The UseData setter already triggers a Layout-mode load.
            if (filever.CompareTo("2.00") < 0)
            {
                // 互換用 - 2.00以前のものはファイルから取得した参照のイメージです
                this.UseData = EnumUseData.DirectData;
            }
            // Loads once the fields are set, since filePath and resizeType were assigned directly
            // and skipped their property setters.
            LoadBitmap(RGraphPaperPanel.EnumDispMode.Layout);

            return pos;
        }

        #region 描画関係

        /// <summary>オブジェクトの描画</summary>
        public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            if (this.Parent == null){ return; }
            // In Layout mode, an item is drawn as a plain base item when the parent has picture
            // display turned off or no bitmap is held. Other modes go on to DrawPicture, which
            // returns when there is no bitmap.
            if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                // 編集で画像表示off、またはイメージなし
                if (!this.Parent.IsDispPicture || this.bmp == null)
                {
                    // 画像表示なしのとき
                    base.Paint(g, dpi, printerDpi, mode);
                    return;
                }
            }
            this.DrawBackGround(g, dpi, mode);
            this.DrawPicture(g, dpi, mode);
            base.DrawFrame(g, dpi, mode); // 枠
            base.DrawObjectFocus(g, dpi, mode);// 選択
        }

        /// <summary>背景の描画</summary>
        public override void DrawBackGround(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Outside Layout mode no background is painted, so printed and previewed pictures get
            // no item fill.
            if (mode == RGraphPaperPanel.EnumDispMode.Layout)
            {
                // 編集のみ
                base.DrawBackGround(g, dpi, mode);
            }
        }

        /// <summary>イメージの描画</summary>
        public virtual void DrawPicture(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            if (bmp == null)
            {
                // イメージなし
                return;
            }
            Rectangle rc;
            // Screen modes use ClientRectangle. For printing, the millimetre rectangle is
            // converted at the given dpi; width and height are the converted right and bottom
            // minus the converted left and top, and the result is shifted by OffsetX and OffsetY.
            if (mode != RGraphPaperPanel.EnumDispMode.Print)
            {
                rc = ClientRectangle;
            }
            else
            {
                int left = CustomClass.RResolution.Mm2PixAtDpi(this.MMLeft, dpi.Width);
                int top = CustomClass.RResolution.Mm2PixAtDpi(this.MMTop, dpi.Height);
                int width = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Right, dpi.Width) - left;
                int height = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Bottom, dpi.Height) - top;
                rc = new Rectangle(left + this.OffsetX, top + this.OffsetY, width, height);
            }

            // 元の座標を保持
            RectangleF rcOrg = g.ClipBounds;
            try
            {
                // アイテム座標でクリッピングを行う
                g.SetClip(RectangleF.Intersect(g.ClipBounds, rc));
                // GraphicAutoFit leaves rc as it is, so DrawImage stretches the bitmap over the
                // whole item. The other types resize rc but keep its top-left corner.
                if (this.resizeType != EnumDispType.GraphicAutoFit)
                {
                    if (this.resizeType == EnumDispType.GraphicAutoFitRateFixed)
                    {
                        // 幅オーバーの場合を計算
                        int cw = (int)Math.Floor((double)this.bmp.Width * rc.Height / this.bmp.Height);
                        // 高さオーバーの場合を計算
                        int ch = (int)Math.Floor((double)this.bmp.Height * rc.Width / this.bmp.Width);
                        // Example: a 100x200 bitmap in a 300x300 rc gives cw = 150 and ch = 600.
                        // The bitmap is portrait and 150 does not exceed 300, so the width becomes
                        // 150 and the image is drawn 150x300. A 200x100 bitmap gives cw = 600 and
                        // ch = 150, takes the landscape branch and is drawn 300x150.
                        if (this.bmp.Width < this.bmp.Height)
                        {
                            // 横縦が縦長の場合、縦にあわせる
                            if (cw > rc.Width)
                            {
                                rc.Height = ch;
                            }
                            else
                            {
                                rc.Width = cw;
                            }
                        }
                        else
                        {
                            // 横長の場合、横にあわせる
                            if (ch > rc.Height)
                            {
                                rc.Width = cw;
                            }
                            else
                            {
                                rc.Height = ch;
                            }
                        }

                    }
                    else
                    {
                        // Twice and TwiceAutoSize draw at the bitmap's actual size, and the clip
                        // cuts off whatever lies beyond the item.
                        Point size = GetDrawBmpSize(dpi, mode);
                        rc.Width = size.X;
                        rc.Height = size.Y;
                    }
                }

                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, rc);
            }
            finally
            {
                // クリッピングを元に戻す
                g.SetClip(rcOrg, System.Drawing.Drawing2D.CombineMode.Replace);
            }
        }

        /// <summary>イメージ描画サイズの取得</summary>
        private Point GetDrawBmpSize(SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Both branches overwrite the starting Width and Height, so bmp must be non-null. The
            // bitmap's pixel size is turned into millimetres at the display dpi, then back into
            // pixels: on screen at the display dpi scaled by Rate, for printing at the given dpi.
            Point ret = new Point(this.Width, Height);
            if (mode != RGraphPaperPanel.EnumDispMode.Print)
            {
                ret.X = CustomClass.RResolution.Mm2PixAtDpi(
                    CustomClass.RResolution.Pix2MmAtDpi(bmp.Width, this.GetDispDpi.Width),
                    this.GetDispDpi.Width,
                    Rate
                );
                ret.Y = CustomClass.RResolution.Mm2PixAtDpi(
                    CustomClass.RResolution.Pix2MmAtDpi(bmp.Height, this.GetDispDpi.Height),
                    this.GetDispDpi.Height,
                    Rate
                );
            }
            else
            {
                ret.X = CustomClass.RResolution.Mm2PixAtDpi(
                    CustomClass.RResolution.Pix2MmAtDpi(bmp.Width, this.GetDispDpi.Width),
                    dpi.Width
                );
                ret.Y = CustomClass.RResolution.Mm2PixAtDpi(
                    CustomClass.RResolution.Pix2MmAtDpi(bmp.Height, this.GetDispDpi.Height),
                    dpi.Height
                );
            }
            return (ret);
        }

        #endregion 描画関係

        /// <summary>リソースの再取得</summary>
        public void LoadBitmap(RGraphPaperPanel.EnumDispMode mode)
        {
            // Outside Print mode the current bitmap is always disposed and dropped so it is read
            // again. In Print mode an existing bitmap is kept.
            if (mode != RGraphPaperPanel.EnumDispMode.Print)
            {
                if (bmp != null)
                {
                    // 再読込は常に
                    bmp.Dispose();
                    bmp = null;
                }
            }
            try
            {
                if (this.UseData == EnumUseData.DirectData)
                {
                    // A DirectData item reads FilePath only when no bitmap is held, so in Print
                    // mode a kept bitmap is reused.
                    if (bmp == null)
                    {
                        bmp = new Bitmap(this.FilePath);
                    }
                }
                else
                {
                    // Other sources load from the DrawData path only outside Layout mode, and only
                    // when that path is non-empty.
                    if (mode != RGraphPaperPanel.EnumDispMode.Layout)
                    {
                        if ((this.DrawData != null) && (this.DrawData != ""))
                        {
                            bmp = new Bitmap(this.DrawData);
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing file or an unreadable image, leaves the item with
                // no bitmap instead of throwing, and the drawing code treats null as no image.
                bmp = null;
            }
        }
        
    }
}
