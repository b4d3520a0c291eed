/*
 * A TextBox that accepts only numeric input and normalizes its text into NumberFormat, clamped to
 * MinValue and MaxValue. Keystrokes and pastes are filtered as they arrive; ChangeText re-parses,
 * clamps and reformats the text when Enter is pressed or focus leaves. Changing the range or
 * format recomputes MaxLength from the widest formatted bound and rewrites the current value.
 * IsValueVerify set to false turns off clamping, MaxLength updates and ChangeText, though
 * DataValue still formats what it is given.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace CustomComponent
{
	/// <summary>
	/// RNumTextBox クラスの概要説明です。
	/// </summary>
	public class RNumTextBox : System.Windows.Forms.TextBox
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

		#region PropertyValue
		#endregion

		#region プロパティ
		#region メモリテーブル
		#endregion

		/// <summary>管理バージョンです。</summary>
		[Category("カスタム")]
		[Description("管理バージョンです。")]
		[DefaultValue("1.01")]
		public string Version
		{
			get { return version; }
		}
		private const string version = "1.01";

		/// <summary>Enterキーでフォーカス移動させるかを判断します。</summary>
		[Category("カスタム")]
		[Description("Enterキーでフォーカス移動させるかを判断します。")]
		[DefaultValue(true)]
		public bool IsEnter { get; set; }

		/// <summary>空文字が入力可能かを判断します。</summary>
		[Category("カスタム")]
		[Description("空文字が入力可能かを判断します。")]
		[DefaultValue(false)]
		public bool IsEmptyPermit { get; set; }

		/// <summary>マイナスが入力可能かを判断します。</summary>
		[Category("カスタム")]
		[Description("マイナスが入力可能かを判断します。")]
		[DefaultValue(false)]
		public bool IsMinus { get; set; }

		/// <summary>入力値がエラーの場合に設定される値です。</summary>
		[Category("カスタム")]
		[Description("入力値がエラーの場合に設定される値です。")]
		[DefaultValue(0.0)]
		public double DefaultValue { get; set; }

		/// <summary>入力値を数値変換するかを判断します。falseの場合はゼロサプレス、有効範囲チェックは行われません。</summary>
		[Category("カスタム")]
		[Description("入力値を数値変換するかを判断します。falseの場合はゼロサプレス、有効範囲チェックは行われません。")]
		[DefaultValue(true)]
		public bool IsValueVerify { get; set; }

		private double maxValue = 999.99;
		/// <summary>入力可能な最大値です。</summary>
		[Category("カスタム")]
		[Description("入力可能な最大値です。")]
		[DefaultValue(999.99)]
		public double MaxValue
		{
			get { return maxValue; }
			set
			{
				// Assigning the same value again does nothing; a change resizes MaxLength and
				// rewrites the text within the new range.
				if (!value.Equals(maxValue))
				{
					maxValue = value;
					SetMaxLength();
					this.Invalidate();
				}
			}
		}

		private double minValue = 0;
		/// <summary>入力可能な最小値です。</summary>
		[Category("カスタム")]
		[Description("入力可能な最小値です。")]
		[DefaultValue(0.0)]
		public double MinValue
		{
			get { return minValue; }
			set
			{
				if (!value.Equals(minValue))
				{
					minValue = value;
					SetMaxLength();
					this.Invalidate();
				}
			}
		}

		private string numFormat = "#,##0.00";
		/// <summary>表示フォーマットです。</summary>
		[Category("カスタム")]
		[Description("表示フォーマットです。")]
		[DefaultValue("#,##0.00")]
		public string NumberFormat
		{
			get { return numFormat; }
			set
			{
				numFormat = value;
				SetMaxLength();
				// The current text is reformatted in the new format after MaxLength has been set
				// for it.
				ChangeText();
				this.Invalidate();
			}
		}

		/// <summary>数値型の設定値です。</summary>
		[Category("カスタム")]
		[Description("数値型の設定値です。")]
		public double DataValue
		{
			get
			{
				try
				{
					// Currency style accepts group separators, so "1,234.50" reads back as 1234.5;
					// text that fails to parse, empty included, yields DefaultValue.
					return double.Parse(this.Text,
						System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					return DefaultValue;
				}
			}
			set
			{
				// Clamping applies only while IsValueVerify is set: with MinValue 0, assigning -5
				// writes "0.00" under the default format.
				if (value < minValue && IsValueVerify)
				{
					this.Text = minValue.ToString(numFormat);
				}
				else if (value > maxValue && IsValueVerify)
				{
					this.Text = maxValue.ToString(numFormat);
				}
				else
				{
					this.Text = value.ToString(numFormat);
				}
				this.Invalidate();
			}
		}

		/// <summary>文字列型の設定値です。NumberFormatプロパティで整形されていない値です。</summary>
		[Category("カスタム")]
		[Description("文字列型の設定値です。NumberFormatプロパティで整形されていない値です。")]
		public string DataValueString
		{
			get { return DataValue.ToString(); }
			set
			{
				try
				{
					// Text that fails to parse falls back to DefaultValue before formatting.
					DataValue = double.Parse(value);
				}
				catch
				{
					DataValue = DefaultValue;
				}
				ChangeText();
			}
		}
		#endregion

		#region コンストラクタ
		public RNumTextBox()
			: base()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			this.ImeMode = ImeMode.Disable;
			this.TextAlign = HorizontalAlignment.Right;
			IsEnter = true;
			IsEmptyPermit = false;
			IsMinus = false;
			DefaultValue = 0;
			IsValueVerify = true;
			// IsEmptyPermit was just set false, so the text starts as DefaultValue formatted,
			// "0.00".
			if (IsEmptyPermit)
			{
				this.Text = "";
			}
			else
			{
				this.Text = DefaultValue.ToString(numFormat);
			}
			SetMaxLength();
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
				IDataObject idata = Clipboard.GetDataObject();
				// クリップボードからデータを取得できるか確認する
				if (idata != null && idata.GetDataPresent(DataFormats.Text))
				{
					// クリップボードのデータを取得する
					string str = (string)idata.GetData(DataFormats.Text);
					string minus_str = "";
					if (IsMinus)
					{
						minus_str = "[+-]?";
					}
					string decimal_str = "";
					if (IsPeriod())
					{
						decimal_str = "\\." + "[0-9]+";
					}
					// With IsMinus and a format containing '.', the pattern is
					// ^[+-]?[0-9]+\.[0-9]+$; a fractional part is then required, so "12" is
					// rejected while "12.0" passes, and group separators never match.
					string pattern = "^" + minus_str + "[0-9]+" + decimal_str + "$";
					// クリップボードのデータが、数値形式でなければ何もしない
					if (!Regex.IsMatch(str, pattern))
					{
						// Returning without base.WndProc drops the paste; clipboard data with no
						// text falls through to the default paste.
						return;
					}
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>KeyDown と KeyPress イベントのプレビューを処理します。</summary>
		/// <param name="keyData">Keys の値の 1 つです。</param>
		/// <returns>イベントが現在のコントロールで処理される場合は true。それ以外の場合は false。</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Return:
				case Keys.Shift | Keys.Return:
					// Enter normalizes the text before focus moves away.
					ChangeText();
					break;
			}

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
			// Walks up the parent chain to the nearest Form, returning null when none is found.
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
					// Focus moves forward, or backward when Shift is held; Handled is set only
					// when a form was found.
					f.SelectNextControl(this, ((Control.ModifierKeys & Keys.Shift) != Keys.Shift),
						true, true, true);
					e.Handled = true;
				}
			}
		}

		/// <summary>KeyPress イベントを発生させます。</summary>
		/// <param name="e">キー入力に関する情報を含む KeyPressEventArgs。</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// With Ctrl held every character passes, so shortcuts reach the base control;
			// otherwise only digits, backspace, '.' when NumberFormat has a decimal point and '-'
			// when IsMinus is set get through.
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
			{
				if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != '.' || !IsPeriod())
					{
						if (e.KeyChar != '-' || !IsMinus)
						{
							if (e.KeyChar != '\b')
							{
								e.Handled = true;
							}
						}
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

		/// <summary>OnLeaveのオーバーライド/オブジェクトがフォーカースを失ったとき</summary>
		/// <param name="pe">引数</param>
		protected override void OnLeave(EventArgs pe)
		{
			// The text is normalized before the base Leave handlers run, so they see the clamped
			// value.
			this.ChangeText();
			base.OnLeave(pe);
		}
		#endregion

		#region その他メソッド
		/// <summary>小数指定／表示フォーマット チェック</summary>
		/// <returns>有効ならtrue</returns>
		private bool IsPeriod()
		{
			return numFormat.IndexOf('.') >= 0;
		}

		/// <summary>最大値、最小値、表示フォーマットの各桁数を調べて最大桁を MaxLength にセット</summary>
		private void SetMaxLength()
		{
			if (!IsValueVerify) { return; }
			// MaxLength is the longer formatted bound: 999.99 gives "999.99" (6) and 0 gives
			// "0.00" (4), so 6; separators and a minus sign count toward it.
			int maxValueLength = maxValue.ToString(numFormat).Length;
			int minValueLength = minValue.ToString(numFormat).Length;
			if (maxValueLength < minValueLength)
			{
				this.MaxLength = minValueLength;
			}
			else
			{
				this.MaxLength = maxValueLength;
			}
			// Reassigning DataValue re-parses, clamps and reformats the current text under the new
			// settings.
			DataValue = DataValue;
		}

		/// <summary>設定値範囲チェック</summary>
		private void ChangeText()
		{
			if (!IsValueVerify) { return; }
			try
			{
				// Default parsing accepts group separators, so "1,500" with MaxValue 999.99
				// becomes "999.99"; unparsable text such as "abc" becomes empty or DefaultValue
				// depending on IsEmptyPermit.
				double d = double.Parse(this.Text);
				if (d < minValue)
				{
					d = minValue;
				}
				else if (d > maxValue)
				{
					d = maxValue;
				}
				this.Text = d.ToString(numFormat);
			}
			catch
			{
				if (IsEmptyPermit)
				{
					this.Text = "";
				}
				else
				{
					this.Text = DefaultValue.ToString(numFormat);
				}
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
		/// <summary>
		/// デザイナに必要なメソッドです。コードエディタでこのメソッドを実行すると
		/// きは、修正してはいけません。
		/// </summary>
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
