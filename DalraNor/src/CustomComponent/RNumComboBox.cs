/*
 * A numeric combo box whose text is kept as a number in NumberFormat, clamped to
 * MinValue..MaxValue. Keystrokes are filtered as they are typed, and ChangeText does the full
 * check on Enter and on leave, falling back to DefaultValue or to empty text. DataValue reads the
 * text as a double and writes a clamped, formatted value, selecting a matching item if there is
 * one. Range or format changes reformat the current value through SetMaxLength.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>
	/// RNumComboBox の概要の説明です。
	/// </summary>
	public class RNumComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// 管理バージョン
		/// </summary>
		private const string version = "1.00";

		/// <summary>
		/// 管理バージョンを取得します。
		/// </summary>
		public string Version
		{
			get{return version;}
		}

		/// <summary>
		/// NULLを許可するか
		/// </summary>
		public bool IsEmptyPermit
		{
			set { isEmptyPermit = value; }
			get { return isEmptyPermit; }
		}
		private bool isEmptyPermit = false;

		/// <summary>
		/// 負の数を認めるか
		/// </summary>
		public bool IsMinus
		{
			set { isMinus = value; }
			get { return isMinus; }
		}
		private bool isMinus = false;

		/// <summary>
		/// デフォルト値
		/// </summary>
		public double DefaultValue
		{
			set{ defaultValue = value; }
			get{ return defaultValue; }
		}
		private double defaultValue = 10D;
		
		/// <summary>
		/// 最大値
		/// </summary>
		public double MaxValue
		{
			get { return maxValue; }
			set
			{
				if(!value.Equals(maxValue))
				{
					maxValue = value;
					SetMaxLength();
					this.Invalidate();
				}
			}
		}
		private double maxValue = 999.99D;

		/// <summary>
		/// 最小値
		/// </summary>
		public double MinValue
		{
			get { return minValue; }
			set
			{
				if(!value.Equals(minValue))
				{
					minValue = value;
					SetMaxLength();
					this.Invalidate();
				}
			}
		}
		private double minValue = 0D;
		
		/// <summary>
		/// 表示フォーマット
		/// </summary>
		public string NumberFormat
		{
			set
			{
				if(!value.Equals(numFormat))
				{
					numFormat = value;
					SetMaxLength();
					ChangeText();
					this.Invalidate();
				}
			}
			get
			{
				return numFormat;
			}
		}
		private string numFormat = "#,##0.00";

		
		/// <summary>
		/// 数値属性
		/// </summary>
		virtual public double DataValue
		{
			get
			{
				try
				{
					// Currency style accepts group separators, so formatted text such as 1,234.00
					// reads back; text that fails to parse, including empty text, yields
					// defaultValue.
					return double.Parse(this.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{ return defaultValue; }
			}
			set
			{
				string outText;
				if(value < minValue)
				{ outText = minValue.ToString(numFormat); }
				else if(value > maxValue)
				{ outText = maxValue.ToString(numFormat); }
				else
				{ outText = value.ToString(numFormat); }

				// IndexOf gives -1 when no item's text equals the formatted value, which clears
				// the selection before the text is written.
				this.SelectedIndex = this.Items.IndexOf(outText);
				this.Text = outText;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// RNumComboBoxの新しいインスタンスを初期化します。
		/// </summary>
		public RNumComboBox()
		{
			InitializeComponent();

			this.ImeMode = System.Windows.Forms.ImeMode.Disable;

			// SetMaxLength runs DataValue = DataValue while Text is still empty, so the getter's
			// fallback gives 10 and the text becomes 10.00; isEmptyPermit still holds false here,
			// so the else branch applies.
			SetMaxLength();
			if(isEmptyPermit)
			{ this.Text = ""; }
			else
			{ this.Text = defaultValue.ToString(numFormat); }

		}

		#region override
		/// <summary>
		/// コントロールに対するショートカットキーの操作を処理します。
		/// </summary>
		/// <param name="keyData">処理するキー</param>
		/// <returns>キー操作が処理された場合は true、それ以外の場合は false</returns>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Ctrl+A で Select するショートカットを追加
			if(keyData == (System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)){
				this.SelectionStart  = 0;
				this.SelectionLength = this.Text.Length;
				// Returning true marks Ctrl+A as handled so it is not processed further.
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// With Ctrl held, no character is suppressed here.
			if((Control.ModifierKeys & Keys.Control) !=  Keys.Control)
			{
				if(e.KeyChar < '0' || e.KeyChar > '9')
				{
					// Digits always pass. A '.' passes only when the format has a decimal point, a
					// '-' only when IsMinus is set, and backspace always passes. Enter normalizes
					// the text but is not suppressed. Repeated '.' or '-' are left for
					// ChangeText's parse to reject.
					if(e.KeyChar == '.' && IsPeriod())
					{ }
					else if(e.KeyChar == '-' && isMinus)
					{ }
					else if(e.KeyChar == (char)System.Windows.Forms.Keys.Back)
					{ }
					else if(e.KeyChar == '\r')
					{ ChangeText() ; }
					else
					{ e.Handled = true; }
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnLeave(System.EventArgs pe)
		{
			// Normalizing before base.OnLeave means Leave handlers see the clamped, formatted
			// text.
			ChangeText();

			base.OnLeave (pe);
		}
		#endregion

		private bool IsPeriod()
		{
			if(numFormat.IndexOf('.') >= 0)
			{ return true; }
			return false;
		}
		private void SetMaxLength()
		{
			int maxLen = maxValue.ToString(numFormat).Length;
			int minLen = minValue.ToString(numFormat).Length;
			// With the defaults, 999.99 formats to six characters and 0 to four, so MaxLength
			// becomes 6.
			if(maxLen < minLen)
			{ this.MaxLength = minLen; }
			else
			{ this.MaxLength = maxLen; }
			// Reassigning DataValue re-clamps and reformats the current text to the new range and
			// format.
			this.DataValue = this.DataValue;
		}
		private void ChangeText()
		{
			try
			{
				// Empty or non-numeric text throws here and lands in the catch.
				double dChange = double.Parse(this.Text);

				if(dChange < minValue)
				{ dChange = minValue; }
				else if(dChange > maxValue)
				{ dChange = maxValue; }

				string txtChange = dChange.ToString(numFormat);
				// Clamping alone does not stop negatives: with MinValue -5 and IsMinus false, -3
				// formats as -3.00 and is replaced by the fallback.
				if(!isMinus && txtChange.IndexOf('-') >= 0)
				{ throw new Exception("error :-"); }

				if(!IsPeriod() && txtChange.IndexOf('.') >= 0)
				{ throw new Exception("error :."); }

				this.Text = dChange.ToString(numFormat);
			}
			catch
			{
				// The fallback DefaultValue is formatted but not clamped to the range.
				if(isEmptyPermit)
				{ this.Text = ""; }
				else
				{ this.Text = defaultValue.ToString(numFormat); }
			}
		}

		#region その他の関数
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
