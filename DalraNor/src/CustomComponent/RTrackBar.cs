/*
 * A TrackBar whose mouse wheel moves Value by exactly SmallChange per wheel message, clamped to
 * Minimum and Maximum, and raises Scroll after each one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>RTrackBar クラスの概要説明です。</summary>
	public class RTrackBar : TrackBar
	{
		#region プロパティ
		/// <summary>管理バージョンです。</summary>
		[Category("カスタム"), Description("管理バージョンです。"),
			DefaultValue("1.00")]
		public string Version
		{
			get { return version; }
		}
		private const string version = "1.00";
		#endregion

		#region コンストラクタ
		public RTrackBar() : base()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}
		#endregion

		#region オーバーライドメソッド
		/// <summary>メッセージデータを前処理し、WinFormsコントロールが受信する前に
		/// ウィンドウ メッセージを処理します。</summary>
		/// <param name="m">Windowsメッセージ</param>
		protected override void WndProc(ref Message m)
		{
			const int MOUSEWHEEL = 0x20A;
			if (m.Msg == MOUSEWHEEL)
			{
				// The wheel delta sits in the high word of the low 32 bits, so this int has the
				// delta's sign: a delta of -120 makes wp negative and lowers Value, e.g. from 5 to
				// 4 with SmallChange 1.
				int wp = unchecked((int)m.WParam.ToInt64());
				if (wp < 0)
				{
					int value = this.Value - this.SmallChange;
					if (this.Minimum > value)
					{
						value = this.Minimum;
					}
					this.Value = value;
				}
				else if (wp > 0)
				{
					int value = this.Value + this.SmallChange;
					if (this.Maximum < value)
					{
						value = this.Maximum;
					}
					this.Value = value;
				}
				// Scroll is raised even when Value did not change, as at a limit or with a zero
				// delta, and returning skips the default wheel handling.
				this.OnScroll(new EventArgs());
				return;
			}
			base.WndProc(ref m);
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
		/// <summary>デザイナに必要なメソッドです。コードエディタで
		/// このメソッドを実行するときは、修正してはいけません。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion
	}
}
