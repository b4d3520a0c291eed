/*
 * Provides an input panel for a JAN-8 barcode: a 7-digit data box, a copy count and a clear
 * button. Each change to the data box recalculates the check digit shown beside it through
 * RPrineRio, and a full entry moves focus straight to the copy count. HeadStr passes the box text
 * through unchanged. VerifyInputData checks for exactly 7 characters before RPrineRio validates
 * the data.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CustomComponent;

namespace DalraNor.PrineRio.AutoInput
{
	public class RAutoInputJan8 : System.Windows.Forms.UserControl, IAutoInputBarcode
	{
		private const string version = "2.00";	//バージョン	

		#region メンバ変数＆プロパティ

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox4;
		private CustomComponent.RNumTextBox txtCopyNum;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private CustomComponent.RNumTextBox txtData;

		public string Version
		{
			get{ return	version; }
		}

		/// <summary>
		/// The setter discards any assigned value, so reads return -1; StartCode, StopCode,
		/// StartNum, Format, IncNum, AddNum and Seguments follow the same pattern with their own
		/// fixed values.
		/// </summary>
		public int BarcodeOption
		{
			get{ return -1; }
			set{}
		}
		//チェックデジット
		private int	checkDigit		= 2;
		/// <summary>
		/// Setting the option recomputes the shown check digit immediately through CalcCheckDigit.
		/// </summary>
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
				return	txtData.Text;
			}
			set
			{
				// No length or digit check here: any text is stored as is, and the label shows a
				// check digit only if it has exactly 7 characters.
				txtData.Text = value;
				CalcCheckDigit();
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
				// The double DataValue is truncated to int.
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
		public virtual string Data
		{
			get{ return this.txtData.Text; }
		}
		public virtual string Data2
		{
			get{ return ""; }
			set{}
		}

		#endregion

		#region RAutoInputJan8  初期化処理
		//-------------------------------------------------------
		//コンストラクタ
		//-------------------------------------------------------
		public RAutoInputJan8()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.txtData.TextAlign	= HorizontalAlignment.Left;
			// Replaces the designer's sample text with an empty box and resets the copy count to
			// 1.
			DataClear();
		}
		#endregion

		#region RAutoInputJan8  コントロールイベント処理
		//-------------------------------------------------------
		//ボタンのイベント
		//-------------------------------------------------------
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.DataClear();
			this.txtData.Focus();
		}

		private void DataClear()
		{
			this.txtData.Text	= "";
			this.lblCheckDigit.Text	= "";
			this.txtCopyNum.DataValue = 1;
		}

		//-------------------------------------------------------
		//文字列が変わったとき
		//-------------------------------------------------------
		private void txtData_TextChanged(object sender, System.EventArgs e)
		{
			this.CalcCheckDigit();

			//文字数がMaxに達したら次のフォームへ
			if( txtData.Text.Length == txtData.MaxLength )
			{
				this.txtCopyNum.Focus();
			}
		}
		#endregion

		#region RAutoInputJan8 公開メソッド
		//-------------------------------------------------------
		//表示しているバーコードデータのチェックデジットを計算する
		//-------------------------------------------------------
		public void CalcCheckDigit()
		{
			// Requires exactly 7 characters, matching the box's MaxLength; a shorter entry blanks
			// the label so no stale digit remains.
			if( this.Data.Length == 7 )
			{
				this.lblCheckDigit.Text	= RPrineRio.CalcCheckDigit( REnum.EnumBarcodes.JAN8, this.checkDigit, this.Data );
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
			// Length is checked first so SBarVerifyData only receives 7-character data; a nonzero
			// return is mapped to its error message and focus returns to the data box.
			if( this.txtData.Text.Length != 7 )
			{
				this.txtData.Focus();
				throw new Exception("桁数が不正です。");
			}

			string sData = this.txtData.Text;
			int	rt;
			rt = RPrineRio.SBarVerifyData( REnum.EnumBarcodes.JAN8, this.CheckDigit, sData );
			if( rt != 0 )
			{
				this.txtData.Focus();
				throw new Exception( RPrineRio.GetErrorMessge( rt ) );
			}
		}
		#endregion

		#region RAutoInputJan8 Windows フォーム デザイナ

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
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.lblCheckDigit = new System.Windows.Forms.Label();
			this.btnClear = new CustomComponent.RGradientButton();
			this.txtData = new CustomComponent.RNumTextBox();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtCopyNum);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Location = new System.Drawing.Point(88, -4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(77, 57);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			// 
			// txtCopyNum
			// 
			this.txtCopyNum.DataValue = 1;
			this.txtCopyNum.DataValueString = "1";
			this.txtCopyNum.DefaultValue = 1;
			this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtCopyNum.Location = new System.Drawing.Point(8, 28);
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
			this.label11.Location = new System.Drawing.Point(6, 14);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = "コピー数";
			// 
			// lblCheckDigit
			// 
			this.lblCheckDigit.AutoSize = true;
			this.lblCheckDigit.Location = new System.Drawing.Point(71, 27);
			this.lblCheckDigit.Name = "lblCheckDigit";
			this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
			this.lblCheckDigit.TabIndex = 1;
			this.lblCheckDigit.Text = "9";
			// 
			// btnClear
			// 
			this.btnClear.AutoSize = true;
			this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnClear.Location = new System.Drawing.Point(171, 22);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(39, 23);
			this.btnClear.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtData
			// 
			this.txtData.DataValue = 1234567;
			this.txtData.DataValueString = "1234567";
			this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtData.IsEmptyPermit = true;
			this.txtData.IsValueVerify = false;
			this.txtData.Location = new System.Drawing.Point(13, 24);
			this.txtData.MaxLength = 7;
			this.txtData.MaxValue = 9999999;
			this.txtData.Name = "txtData";
			this.txtData.NumberFormat = "0";
			this.txtData.Size = new System.Drawing.Size(52, 19);
			this.txtData.TabIndex = 0;
			this.txtData.Text = "1234567";
			this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
			// 
			// RAutoInputJan8
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.lblCheckDigit);
			this.Controls.Add(this.groupBox4);
			this.Name = "RAutoInputJan8";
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
