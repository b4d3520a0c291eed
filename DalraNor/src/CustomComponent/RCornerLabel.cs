/*
 * A Label drawn with rounded corners: each paint builds a rounded-rectangle path from the control
 * size and the corner diameter and clips the control to it through Region, so CornerR changes and
 * resizes take effect on the next paint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomComponent
{
	/// <summary>
	/// RCornerLabel の概要の説明です。
	/// </summary>
	public class RCornerLabel : System.Windows.Forms.Label
	{
		#region バージョン文字列
		private const string version = "1.00";
		#endregion
		#region コンストラクタ
		public RCornerLabel()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}
		#endregion
		#region Privateフィールド，プロパティ
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the corner diameter, not the radius; the default 10 gives CornerR 5.
		/// </summary>
		private int cornerR = 10;
		#endregion
		#region Publicプロパティ
		/// <summary>バージョン</summary>
		public string Version
		{
			get { return version; }
		}

		/// <summary>角丸の半径</summary>
		[ Category ( "Appearance" ), Browsable ( true ), Description ( "角の丸さを指定します。（半径）" ) ]
		public int CornerR
		{
			get { return cornerR / 2;}
			set
			{
				if (value > 0)
				{
					// Stored doubled, e.g. CornerR 8 gives arcs drawn in 16×16 boxes.
					cornerR = value * 2;
				}
				else
				{
					throw new System.ArgumentException("0 以上の値を入れてください。", "Corner R");
				}
				// Repaints at once so OnPaint rebuilds the clipping region.
				this.Refresh();
			}
		}
		#endregion
		#region OnPaint 処理
		/// <summary>OnPaint 処理</summary>
		protected override void OnPaint ( PaintEventArgs e )
		{
			using ( GraphicsPath gp = new GraphicsPath() )
			{
				//コントロールと角丸の幅と高さを求める
				int w = this.Width - cornerR;
				// w and h are where the right and bottom arc boxes start; for a 100×40 label with
				// diameter 10 they are 90 and 30.
				int h = this.Height - cornerR;

				//パスに図形を追加する
				gp.AddArc ( 0, 0, cornerR, cornerR, 180f, 90f );
				gp.AddArc ( w, 0, cornerR, cornerR, 270f, 90f );
				gp.AddArc ( w, h, cornerR, cornerR, 0f, 90f );
				gp.AddArc ( 0, h, cornerR, cornerR, 90f, 90f );
				gp.CloseFigure();

				//コントロールに丸いパスを結合
				this.Region = new Region ( gp );
			}

			base.OnPaint(e);
		}
		#endregion
		#region アンマネージ リソースの解放
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
