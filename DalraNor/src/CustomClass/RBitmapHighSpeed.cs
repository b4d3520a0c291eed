/*
 * Gives direct pixel read and write access to a Bitmap by locking all of it as 24-bit RGB from
 * construction until EndAccess or Dispose. While locked, GetPixel and SetPixel compute a byte
 * address from Scan0 and Stride; once unlocked they fall back to the Bitmap's own GetPixel and
 * SetPixel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace CustomClass
{
	internal class RBitmapHighSpeed : IDisposable
	{
		#region IDispose実装

		/// <summary>破棄済みかどうか</summary>
		private bool isDisposed = false;

		/// <summary>デストラクタ</summary>
		~RBitmapHighSpeed()
		{
			Dispose(false);
		}

		/// <summary>このクラスによって使われた全てのリソースを解放する</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				// Unlocking happens only on explicit Dispose; the finalizer path just marks the
				// object.
				if (disposing)
				{
					//マネージドリソースの解放
					EndAccess();
				}

				isDisposed = true;
			}
		}

		/// <summary>このクラスによって使われた全てのリソースを解放する</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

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
		private Bitmap bmp;
		private BitmapData img;
		#endregion

		public Bitmap Bitmap
		{
			get { return this.bmp; }
			set { this.bmp = value; }
		}

		public BitmapData BitmapData
		{
			get { return this.img; }
		}
		#endregion
		#region コンストラクタ
		public RBitmapHighSpeed(Bitmap original)
		{
			bmp = original;
			BeginAccess();
		}
		#endregion

		#region オーバーライドメソッド
		#endregion
		#region その他メソッド
		public void BeginAccess()
		{
			// ビットマップ全体をロックして参照を取得する
			img = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
				ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
		}

		public void EndAccess()
		{
			// アンロックする
			if (img != null)
			{
				bmp.UnlockBits(img);
				img = null;
			}
		}

		unsafe public Color GetPixel(int x, int y)
		{
			// ロックしていない場合は API を使用する
			if (img == null)
			{
				return bmp.GetPixel(x, y);
			}

			byte* pixel = (byte*)img.Scan0;
			// Each pixel is 3 bytes and each row Stride bytes, so x=2, y=1 with a Stride of 12
			// lands at byte 2*3 + 12 = 18.
			pixel += (x) * (3) + (img.Stride * y);

			// 24bpp data is stored blue, green, red, and the returned color gets full alpha.
			byte blue = *pixel;
			byte green = *(pixel + 1);
			byte red = *(pixel + 2);

			return Color.FromArgb(red, green, blue);
		}

		unsafe public void SetPixel(int x, int y, Color c)
		{
			// ロックしていない場合は API を使用する
			if (img == null)
			{
				bmp.SetPixel(x, y, c);
				return;
			}

			// The alpha of c is not written, since the locked format has no alpha byte.
			byte* pixel = (byte*)img.Scan0;
			pixel += (x) * (3) + (img.Stride * y);

			*pixel = c.B;
			*(pixel + 1) = c.G;
			*(pixel + 2) = c.R;
		}
		#endregion

		#region メインフォーム定義
		#endregion

		#region フォーム初期化
		#endregion

		#region デストラクタ
		#endregion
	}
}
