/*
 * Provides an input panel for a JAN-13 barcode with a 5-digit add-on. It has a 12-digit data box,
 * a 5-digit add-on box, a copy count and a clear button. Typing in either box recalculates the
 * check digit shown beside the data, and filling a box moves focus on through the tab order.
 * HeadStr joins the two boxes into one space-separated string and splits such a string back into
 * them. VerifyInputData checks both lengths before passing that string to RPrineRio for barcode
 * validation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CustomComponent;

namespace DalraNor.PrineRio.AutoInput
{
	public class RAutoInputJan13Addon5 : System.Windows.Forms.UserControl, IAutoInputBarcode
	{
		private const string version = "2.00";	//バージョン	

		#region メンバ変数＆プロパティ

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private CustomComponent.RNumTextBox txtAddon;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private System.Windows.Forms.GroupBox groupBox4;
		private CustomComponent.RNumTextBox txtCopyNum;
		private System.Windows.Forms.Label label11;
		private CustomComponent.RNumTextBox txtData;
		private System.Windows.Forms.Label label1;

		public string Version
		{
			get{ return	version; }
		}

		public int BarcodeOption
		{
			get{ return -1; }
			set{}
		}
		//チェックデジット
		private int	checkDigit		= 2;
		public int	CheckDigit
		{
			get
			{
				return	checkDigit;
			}
			set
			{
				checkDigit	= value;
				CalcCheckDigit();

			}
		}
		public int StartCode
		{
			get{ return -1; }
			set{}
		}
		public int StopCode
		{
			get{ return -1; }
			set{}
		}
		public string HeadStr
		{
			get
			{
				// Returns empty unless both boxes are full, so a partial entry never yields a
				// half-formed string; full boxes give 18 characters, e.g. "123456789012 99999".
				if( txtData.Text.Length != 12 ) return "";
				if( txtAddon.Text.Length != 5 ) return "";
				return txtData.Text + " " + txtAddon.Text;
			}
			set
			{
				// An 18-character value with the space at index 12 splits directly. A 19-character
				// value with the space at index 13 keeps its first 12 characters and drops the
				// 13th before the space. Anything else, including a plain 12-digit string, clears
				// every field and resets the copy count to 1.
				if( value.Length == 18 && value[12] == ' ')
				{
					txtData.Text	= value.Substring( 0, 12 );
					txtAddon.Text	= value.Substring( 13, 5 );
					CalcCheckDigit();
				}
				else if( value.Length == 19 && value[13] == ' ')
				{
					txtData.Text	= value.Substring( 0, 12 );
					txtAddon.Text	= value.Substring( 14, 5 );
					CalcCheckDigit();
				}
				else
				{
					this.DataClear();
				}
			}
		}
		public int StartNum
		{
			get{ return -1; }
			set{}
		}
		public int Format
		{
			get{ return -1; }
			set{}
		}
		public int IncNum
		{
			get{ return 1; }
			set{}
		}
		public int AddNum
		{
			get{ return 1; }
			set{}
		}
		public int	CopyNum
		{
			get
			{
				// DataValue is a double; the cast truncates any fraction.
				return	(int)txtCopyNum.DataValue;
			}
			set
			{
				txtCopyNum.DataValue	= Convert.ToDouble( value );
			}
		}
		public virtual int Seguments
		{
			get{ return 0; }
			set{}
		}
		public virtual string Data2
		{
			get{ return ""; }
			set{}
		}

		#endregion

		#region RAutoInputJan13Addon5  初期化処理
		//-------------------------------------------------------
		//コンストラクタ
		//-------------------------------------------------------
		public RAutoInputJan13Addon5()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.txtData.TextAlign	= HorizontalAlignment.Left;
			// Replaces the sample text set by InitializeComponent with empty boxes and a copy
			// count of 1.
			DataClear();
		}
		#endregion

		#region RAutoInputJan13Addon5  コントロールイベント処理
		//-------------------------------------------------------
		//ボタンのイベント
		//-------------------------------------------------------
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			DataClear();
			this.txtData.Focus();
		}

		private void DataClear()
		{
			this.txtData.Text	= "";
			this.lblCheckDigit.Text	= "";
			this.txtAddon.Text	= "";
			this.txtCopyNum.DataValue = 1;
		}

		//-------------------------------------------------------
		//文字列が変わったとき
		//-------------------------------------------------------
		private void txtData_TextChanged(object sender, System.EventArgs e)
		{
			// Handles TextChanged of both the data box and the add-on box, so sender decides which
			// box is checked for length.
			this.CalcCheckDigit();

			TextBox tb	= (TextBox)sender;

			//文字数がMaxに達したら次のフォームへ
			if( tb.Text.Length == tb.MaxLength )
			{
				// Moves focus to the next selectable control in tab order, so a full 12-digit
				// entry continues in the add-on box without a Tab key press.
				this.ProcessTabKey( true );
			}
		}
		#endregion

		#region RAutoInputJan13Addon5 公開メソッド
		//-------------------------------------------------------
		//表示しているバーコードデータのチェックデジットを計算する
		//-------------------------------------------------------
		public void CalcCheckDigit()
		{
			string sData1 = this.txtData.Text;

			// The digit is computed only once all 12 data digits are present; otherwise the label
			// is blanked so a stale digit is not shown.
			if( sData1.Length == 12 )
			{
				this.lblCheckDigit.Text	= RPrineRio.CalcCheckDigit( REnum.EnumBarcodes.JAN13, this.checkDigit, sData1 );
			}
			else
			{
				this.lblCheckDigit.Text = "";
			}
		}

		public void SetCalcNum()
		{
		}

		/// <summary>
		/// データのチェックを行います(入力フォームからの呼び出し用)
		/// </summary>
		public void VerifyInputData()
		{
			// Both lengths are compared with the boxes' MaxLength, 12 and 5, so HeadStr below is
			// never empty when reached.
			if( this.txtData.Text.Length != this.txtData.MaxLength )
			{
				this.txtData.Focus();
				throw new Exception("JANの桁数が不正です。");
			}
			if( this.txtAddon.Text.Length != this.txtAddon.MaxLength )
			{
				this.txtAddon.Focus();
				throw new Exception("アドオンの桁数が不正です。");
			}

			int rt;
			rt = RPrineRio.SBarVerifyData( REnum.EnumBarcodes.JAN13ADDON, this.CheckDigit, this.HeadStr
				);
			// A nonzero code from SBarVerifyData is turned into its message; focus goes to the
			// data box whichever part failed.
			if( rt != 0 )
			{
				this.txtData.Focus();
				throw new Exception( RPrineRio.GetErrorMessge( rt ) );
			}
		}
		#endregion

		#region RAutoInputJan13Addon5 Windows フォーム デザイナ

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label4 = new System.Windows.Forms.Label();
			this.lblCheckDigit = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtData = new CustomComponent.RNumTextBox();
			this.txtAddon = new CustomComponent.RNumTextBox();
			this.btnClear = new CustomComponent.RGradientButton();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(116, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "アドオン";
			// 
			// lblCheckDigit
			// 
			this.lblCheckDigit.AutoSize = true;
			this.lblCheckDigit.Location = new System.Drawing.Point(101, 28);
			this.lblCheckDigit.Name = "lblCheckDigit";
			this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
			this.lblCheckDigit.TabIndex = 1;
			this.lblCheckDigit.Text = "9";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtCopyNum);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Location = new System.Drawing.Point(169, -4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(77, 57);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			// 
			// txtCopyNum
			// 
			this.txtCopyNum.DataValue = 1;
			this.txtCopyNum.DataValueString = "1";
			this.txtCopyNum.DefaultValue = 1;
			this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtCopyNum.Location = new System.Drawing.Point(9, 29);
			this.txtCopyNum.MaxLength = 2;
			this.txtCopyNum.MaxValue = 99;
			this.txtCopyNum.MinValue = 1;
			this.txtCopyNum.Name = "txtCopyNum";
			this.txtCopyNum.NumberFormat = "##0";
			this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
			this.txtCopyNum.TabIndex = 1;
			this.txtCopyNum.Text = "1";
			this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(7, 14);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = "コピー数";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 12);
			this.label1.TabIndex = 36;
			this.label1.Text = "JAN";
			// 
			// txtData
			// 
			this.txtData.DataValue = 123456789012;
			this.txtData.DataValueString = "123456789012";
			this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtData.IsEmptyPermit = true;
			this.txtData.IsValueVerify = false;
			this.txtData.Location = new System.Drawing.Point(13, 25);
			this.txtData.MaxLength = 12;
			this.txtData.MaxValue = 999999999999;
			this.txtData.Name = "txtData";
			this.txtData.NumberFormat = "0";
			this.txtData.Size = new System.Drawing.Size(82, 19);
			this.txtData.TabIndex = 0;
			this.txtData.Text = "123456789012";
			this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
			// 
			// txtAddon
			// 
			this.txtAddon.DataValue = 99999;
			this.txtAddon.DataValueString = "99999";
			this.txtAddon.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddon.IsEmptyPermit = true;
			this.txtAddon.IsValueVerify = false;
			this.txtAddon.Location = new System.Drawing.Point(118, 25);
			this.txtAddon.MaxLength = 5;
			this.txtAddon.MaxValue = 99999;
			this.txtAddon.Name = "txtAddon";
			this.txtAddon.NumberFormat = "0";
			this.txtAddon.Size = new System.Drawing.Size(40, 19);
			this.txtAddon.TabIndex = 2;
			this.txtAddon.Text = "99999";
			this.txtAddon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddon.TextChanged += new System.EventHandler(this.txtData_TextChanged);
			// 
			// btnClear
			// 
			this.btnClear.AutoSize = true;
			this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnClear.Location = new System.Drawing.Point(252, 23);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(39, 23);
			this.btnClear.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// RAutoInputJan13Addon5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtAddon);
			this.Controls.Add(this.lblCheckDigit);
			this.Controls.Add(this.btnClear);
			this.Name = "RAutoInputJan13Addon5";
			this.Size = new System.Drawing.Size(540, 70);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
