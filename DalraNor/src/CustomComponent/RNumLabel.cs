/*
 * A label that displays a number formatted with NumberFormat and clamped to MinValue..MaxValue.
 * DataValue writes the clamped, formatted text and reads it back. Setting NumberFormat reparses
 * and reformats the current text through ChangeText. Text that cannot be parsed is read as, or
 * replaced by, MinValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>
	/// RNumLabel の概要の説明です。
	/// </summary>
	public class RNumLabel : Label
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
		/// 最大値
		/// </summary>
		public double MaxValue
		{
			get
			{
				return maxValue;
			}
			set
			{
				// Changing a bound only repaints; text already shown is not re-clamped until
				// DataValue or NumberFormat is set.
				if(!value.Equals(maxValue))
				{
					maxValue = value;
					this.Invalidate();
				}
			}
		}
		double maxValue = 999.99D;

		/// <summary>
		/// 最小値
		/// </summary>
		public double MinValue
		{
			get
			{
				return minValue;
			}
			set
			{
				if(!value.Equals(minValue))
				{
					minValue = value;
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
				numFormat = value;
				ChangeText();
				this.Invalidate();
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
		public double DataValue
		{
			get
			{
				try
				{
					// Currency style accepts grouped text such as 1,234.00; a failed parse,
					// including empty text, reads as minValue instead of throwing.
					return double.Parse(this.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{ return minValue; }
			}
			set
			{
				// For example, with the defaults 1500 shows as 999.99 and -2 shows as 0.00.
				if(value < minValue)
				{ this.Text = minValue.ToString(numFormat); }
				else if(value > maxValue)
				{ this.Text = maxValue.ToString(numFormat); }
				else
				{ this.Text = value.ToString(numFormat); }
				this.Invalidate();
			}
		}

		/// <summary>
		/// コンポーネント デザイナで必要とするデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// RNumLabelの新しいインスタンスを初期化します。
		/// </summary>
		public RNumLabel()
		{
			// この呼び出しは、Windows Form デザイナで必要です。
			InitializeComponent();

		}
		private void ChangeText()
		{
			try
			{
				// The default parse style still accepts group separators, so text like 1,234.00
				// survives a format change. Empty text falls to the catch and, with the default
				// bounds, shows 0.00.
				double dChange = double.Parse(this.Text);

				if(dChange < minValue)
				{ dChange = minValue; }
				else if(dChange > maxValue)
				{ dChange = maxValue; }

				this.Text = dChange.ToString(numFormat);
			}
			catch
			{
				this.Text = minValue.ToString(numFormat);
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
