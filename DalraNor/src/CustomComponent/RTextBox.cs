/*
 * A TextBox that moves focus on Enter, selects all its text on entry and on Ctrl+A, and filters
 * typed and pasted input. With IsNumber set, keys and pastes accept digits only; otherwise, when
 * ImeMode is Disable, pastes containing characters that take two bytes in Shift_JIS are dropped.
 * CaretVisible set to false removes the caret each time the control gets focus.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace CustomComponent
{
	/// <summary>RTextBox クラスの概要説明です。</summary>
	public class RTextBox : TextBox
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
		#endregion
		private const string version = "1.01";

		/// <summary>管理バージョンです。</summary>
		[Category("カスタム"), Description("管理バージョンです。"),
			DefaultValue("1.01")]
		public string Version
		{
			get { return version; }
		}

		/// <summary>Enterキーでフォーカス移動させるかを判断します。</summary>
		[Category("カスタム"), Description("Enterキーでフォーカス移動させるかを判断します。"),
			DefaultValue(true)]
		public bool IsEnter { get; set; }

		/// <summary>数字入力のみ可能にするか判断します。</summary>
		[Category("カスタム"), Description("数字入力のみ可能にするか判断します。"),
			DefaultValue(false)]
		public bool IsNumber { get; set; }

		/// <summary>
		/// Win32 call that destroys the current caret, used from OnGotFocus.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyCaret();
		/// <summary>キャレットの表示を判断します。</summary>
		[Category("カスタム"), Description("キャレットの表示を判断します。"),
			DefaultValue(true)]
		public bool CaretVisible { get; set; }
		#endregion

		#region コンストラクタ
		public RTextBox() : base()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			IsEnter = true;
			IsNumber = false;
			CaretVisible = true;
		}
		#endregion

		#region オーバーライドメソッド
		/// <summary>メッセージデータを前処理し、WinFormsコントロールが受信する前に ウィンドウ メッセージを処理します。</summary>
		/// <param name="m"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			const int WM_PASTE = 0x302;
			// Windowsのペースト処理
			if (m.Msg == WM_PASTE)
			{
				// クリップボードを取得する
				string str = string.Empty;
				IDataObject idata = Clipboard.GetDataObject();
				// クリップボードからデータを取得できるか確認する
				if (idata != null && idata.GetDataPresent(DataFormats.Text))
				{
					// クリップボードのデータを取得する
					str = (string)idata.GetData(DataFormats.Text);
				}
				// Empty clipboard text, including non-text data, goes straight to the default
				// paste.
				if (str != string.Empty)
				{
					if (IsNumber)
					{
						// クリップボードのデータが、数値形式でなければ何もしない
						string pattern = "^[0-9]+$";
						// Only unsigned whole numbers pass, so "-1" or "1.5" are dropped.
						if (!Regex.IsMatch(str, pattern))
						{
							return;
						}
					}
					else
					{
						// The ImeMode check applies only when IsNumber is off.
						if (ImeMode == ImeMode.Disable && (isHankaku(str) == false))
						{
							return;
						}
					}
				}

			}
			base.WndProc(ref m);
		}

		// 半角文字のみかをチェックする
		private bool isHankaku(string value)
		{
			// A string is single-byte only when its Shift_JIS byte count equals its length: "ABC"
			// gives 3 bytes for 3 characters, while "あ" gives 2 bytes for 1 and is rejected.
			return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(value) == value.Length;
		}
		
		/// <summary>KeyDown と KeyPress イベントのプレビューを処理します。</summary>
		/// <param name="keyData">Keys の値の 1 つです。</param>
		/// <returns>イベントが現在のコントロールで処理される場合は true。それ以外の場合は false。</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.A | Keys.Control:
					this.SelectionStart = 0;
					this.SelectionLength = this.Text.Length;
					// Returning true consumes Ctrl+A after selecting the whole text.
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private Form GetParentForm()
		{
			Control c = this.Parent;
			while (!(c is Form))
			{
				c = c.Parent;
				if (c == null)
				{
					return null;
				}
			}
			return (Form)c;
		}

		/// <summary>KeyDown イベントを発生させます。</summary>
		/// <param name="e">KeyDown イベントのデータを格納している KeyEventArgs。</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (IsEnter && e.KeyCode == Keys.Enter)
			{
				Form f = GetParentForm();
				if (f != null)
				{
					// Plain Enter moves focus forward and Shift+Enter backward.
					f.SelectNextControl(this, ((Control.ModifierKeys & Keys.Shift) != Keys.Shift),
						true, true, true);
				}
			}
		}

		/// <summary>KeyPress イベントを発生させます。</summary>
		/// <param name="e">キー入力に関する情報を含む KeyPressEventArgs。</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Filtering applies only with IsNumber, and Ctrl combinations always pass so shortcuts
			// still work.
			if (IsNumber == true && (Control.ModifierKeys & Keys.Control) != Keys.Control)
			{
				if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != '\b')
					{
						e.Handled = true;
					}
				}
			}
			base.OnKeyPress(e);
		}

		/// <summary>Enter イベントを発生させます。</summary>
		/// <param name="e">イベントの引数/EventArg。</param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.SelectAll();
		}

		/// <summary>GotFocus/OnGotFocus メソッド</summary>
		/// <param name="e">EventArgs/EventArgs</param>
		protected override void OnGotFocus(EventArgs e)
		{
			if (!CaretVisible)
			{
				// Runs on every focus gain while CaretVisible is false.
				DestroyCaret();
			}
			base.OnGotFocus(e);
		}
		#endregion

		#region その他メソッド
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
			this.SuspendLayout();
			// 
			// RTextBox
			// 
			this.ResumeLayout(false);
		}
		#endregion

		#endregion

		#region デストラクタ
		#endregion
	}
}
