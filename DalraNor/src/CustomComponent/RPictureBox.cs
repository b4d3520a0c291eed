/*
 * A PictureBox that can show its image scaled to a chosen size and panned by dragging, and can
 * show a copy with one color made transparent. DrawResizeImage sets the display size,
 * DrawMoveImage and mouse drags shift the offset, and CorrectedPosition keeps the image covering
 * the control along any axis where it is larger. OnPaint uses this size and offset only while
 * IsResizeMoveDraw is set; otherwise normal PictureBox drawing applies. The transparency
 * properties swap Image between the assigned image and a recolored copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>RPictureBox クラスの概要説明です。</summary>
	public class RPictureBox : PictureBox
	{
		#region IDisposable メンバ
		#endregion

		#region　型／デリゲートの宣言
		#endregion

		#region　イベントの宣言
		#endregion

		#region 列挙値（かつてのCONST値）/VBでいうEnum構造体
		#endregion

		#region　構造体
		#endregion

		#region プロパティ
		#region メモリテーブル
		/// <summary>
		/// drawX and drawY are the top-left offset of the drawn image, zero or negative; drawWidth
		/// and drawHeight are its display size, zero until DrawResizeImage is called.
		/// </summary>
		private int drawX = 0;
		private int drawY = 0;
		private int drawWidth = 0;
		private int drawHeight = 0;
		private bool isPictureBoxMouseDown = false;
		private Point mousePoint;
		#endregion

		/// <summary>管理バージョンです。</summary>
		[Category("カスタム"), Description("管理バージョンです。"),
			DefaultValue("1.00")]
		public string Version
		{
			get { return version; }
		}
		private const string version = "1.00";

		private bool isResizeMoveDraw = false;
		/// <summary>リサイズ・移動した画像の描画有無を判断します。</summary>
		[Category("カスタム"), Description("リサイズ・移動した画像の描画有無を判断します。")]
		[DefaultValue(false)]
		public bool IsResizeMoveDraw
		{
			get { return isResizeMoveDraw; }
			set
			{
				if (isResizeMoveDraw != value)
				{
					isResizeMoveDraw = value;
					this.Invalidate();
				}
			}
		}

		Image bkImage;
		Bitmap bmpTransparent;
		bool isTransparent = false;
		/// <summary>透過の有無を判断します。</summary>
		[Category("カスタム"), Description("透過の有無を判断します。")]
		[DefaultValue(false)]
		public bool IsTransparent
		{
			get { return isTransparent; }
			set
			{
				isTransparent = value;
				Transparent();
			}
		}

		private Color transparentColor = Color.White;
		/// <summary>透過する色です。</summary>
		[Category("カスタム"), Description("透過する色です。")]
		[DefaultValue(typeof(Color), "White")]
		public Color TransparentColor
		{
			get { return transparentColor; }
			set
			{
				transparentColor = value;
				Transparent();
			}
		}
		#endregion

		#region コンストラクタ
		public RPictureBox()
			: base()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}
		#endregion

		#region オーバーライドメソッド

		/// <summary>描画を行います。サイズ指定による描画オプションを有効にした場合、
		/// 通常の描画ではなくサイズ変更に比例した描画を行います。</summary>
		/// <param name="width">指定サイズ(ピクセル単位)</param>
		/// <param name="height">指定サイズ(ピクセル単位)</param>
		public void DrawResizeImage(int width, int height)
		{
			if (Image == null) return;
			if (drawWidth != width || drawHeight != height)
			{
				int oldDrawWidth = drawWidth;
				int oldDrawHeight = drawHeight;
				drawWidth = width;
				drawHeight = height;
				// When the image fits across, it is pinned to the left; otherwise the offset
				// shifts so the image point under the control's center stays there.
				if (drawWidth <= this.Width)
				{
					drawX = 0;
				}
				else
				{
					int gap = oldDrawWidth - drawWidth;
					int center = this.Width / 2 - drawX;
					// Example: Width 200, old width 400 at drawX -100, new width 600: gap -200,
					// center 200, ratio 0.5, so drawX becomes -200 and the image middle stays at
					// the control middle.
					drawX = drawX + (int)(gap * ((float)center / oldDrawWidth));
				}
				if (drawHeight <= this.Height)
				{
					drawY = 0;
				}
				else
				{
					int gap = oldDrawHeight - drawHeight;
					int center = this.Height / 2 - drawY;
					drawY = drawY + (int)(gap * ((float)center / oldDrawHeight));
				}
				CorrectedPosition();
				this.Invalidate();
			}
		}

		/// <summary>描画を行います。サイズ指定による描画オプションを有効にした場合、
		/// 通常の描画ではなくサイズ変更に比例した描画を行います。</summary>
		/// <param name="size">指定サイズ(ピクセル単位)</param>
		public void DrawResizeImage(Size size)
		{
			this.DrawResizeImage(size.Width, size.Height);
		}

		/// <summary>DrawMoveImage()時の移動量をリセットします。</summary>
		public void ResetMovePosition()
		{
			drawX = 0;
			drawY = 0;
			this.Invalidate();
		}

		/// <summary>描画を行います。移動による描画オプションを有効にした場合、
		/// 通常の描画ではなく指定座標分の移動を行います。</summary>
		/// <param name="x">横方向の指定座標(ピクセル単位)</param>
		/// <param name="y">縦方向の指定座標(ピクセル単位)</param>
		public void DrawMoveImage(int x, int y)
		{
			if (Image == null) return;
			// Deltas accumulate into the offset, which is then clamped so no gap opens between the
			// image edge and the control edge.
			drawX += x;
			drawY += y;
			if (drawX > 0) drawX = 0;
			if (drawY > 0) drawY = 0;
			CorrectedPosition();
			this.Invalidate();
		}

		/// <summary>座標を補正します。</summary>
		private void CorrectedPosition()
		{
			// An axis where the image is no larger than the control is pinned at 0; otherwise the
			// offset stays between Width - drawWidth and 0, e.g. Width 200 and drawWidth 500 allow
			// -300 to 0.
			if (drawWidth <= this.Width)
			{
				drawX = 0;
			}
			else
			{
				if (drawX > 0)
				{
					drawX = 0;
				}
				else
				{
					if ((drawX + drawWidth) < this.Width)
					{
						drawX = this.Width - drawWidth;
					}
				}
			}
			if (drawHeight <= this.Height)
			{
				drawY = 0;
			}
			else
			{
				if (drawY > 0)
				{
					drawY = 0;
				}
				else
				{
					if ((drawY + drawHeight) < this.Height)
					{
						drawY = this.Height - drawHeight;
					}
				}
			}
		}

		/// <summary>描画を行います。移動による描画オプションを有効にした場合、
		/// 通常の描画ではなく指定座標分の移動を行います。</summary>
		/// <param name="point">指定座標(ピクセル単位)</param>
		public void DrawMoveImage(Point point)
		{
			this.DrawMoveImage(point.X, point.Y);
		}

		/// <summary>このコントロール上でマウス ボタンが押されたときに発生します。</summary>
		/// <param name="e">イベントのデータを格納している MouseEventArgs。</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			isPictureBoxMouseDown = true;
			// Cursor.Position is in screen coordinates, so drag deltas are unaffected by the
			// control's location.
			mousePoint = Cursor.Position;
		}

		/// <summary>このコントロール上でマウス ポインタが移動したときに発生します。</summary>
		/// <param name="e">イベントのデータを格納している MouseEventArgs。</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (isPictureBoxMouseDown == false) return;
			int x = Cursor.Position.X - mousePoint.X;
			int y = Cursor.Position.Y - mousePoint.Y;
			// Updating mousePoint makes each delta relative to the previous move, not to the press
			// point. Dragging changes the offset even while IsResizeMoveDraw is off.
			mousePoint = Cursor.Position;
			this.DrawMoveImage(x, y);
		}

		/// <summary>このコントロール上でマウス ボタンが解放されたときに発生します。</summary>
		/// <param name="e">イベントのデータを格納している MouseEventArgs。</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			isPictureBoxMouseDown = false;
		}

		/// <summary>描画処理を指定します。</summary>
		/// <param name="pe">イベントデータを含む PaintEventArgs。</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			if (isResizeMoveDraw && this.Image != null)
			{
				// The image is stretched to drawWidth by drawHeight at the current offset.
				pe.Graphics.DrawImage(this.Image, drawX, drawY, drawWidth, drawHeight);
			}
			else
			{
				base.OnPaint(pe);
			}
		}
		#endregion

		#region その他メソッド

		private void Transparent()
		{
			// While the transparent copy is shown, the assigned image stays in bkImage.
			if (this.Image != bmpTransparent) bkImage = this.Image;
			if (bkImage != null)
			{
				// A new copy is built from the assigned image on every call. MakeTransparent works
				// on that copy, not on the image that was assigned.
				bmpTransparent = new Bitmap(bkImage);
				bmpTransparent.MakeTransparent(transparentColor);
			}
			// Both transparency setters call this, so changing either rebuilds the copy from the
			// assigned image and reassigns Image.
			if (isTransparent)
			{
				this.Image = bmpTransparent;
			}
			else
			{
				this.Image = bkImage;
			}
		}
		#endregion

		#region メインフォーム定義
		#endregion

		#region フォーム初期化
		private System.ComponentModel.IContainer components;
		/// <summary>使用されているすべてのリソースをクリーンアップします。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>デザイナに必要なメソッドです。コードエディタでこのメソッドを実行するときは、修正してはいけません。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion

		#region デストラクタ
		#endregion
	}
}
