/*
 * Provides an entry page for a postal barcode made of a 7-digit postal number and a free-text
 * second address line. Data1 maps to the number box and Data2 to the address box. A Data1 value of
 * the wrong length clears both boxes instead of raising an error. VerifyInputData checks only the
 * postal number, through RYuBar.YuBarVerifyData. The check digit, start, stop and option members
 * stay at -1, and segments and input length stay at 0, whatever is written to them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CustomComponent;
using DalraNor.PrineRio;
using REnum=DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// 郵便バーコード（郵便番号＋住所2）の入力エリア。簡易チェック機能付き。
	/// </summary>
	public class RBarcodeYuBar : UserControl, IBarcodeInput {
		private const string version = "1.00";
		private System.ComponentModel.IContainer components=null;
		private CustomComponent.RNumTextBox txtPostNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private CustomComponent.RTextBox txtAddress2;
		private CustomComponent.RGradientButton btnClear;

		public string Version{
			get{return version;}
		}
		
		/// <summary>
		/// このプロパティの値は常に-1となる。
		/// </summary>
		public int BarcodeOption{
			get	{
				return -1;
			}
			set {
			}
		}

		/// <summary>
		/// このプロパティの値は常に-1となる。
		/// </summary>
		public int CheckDigit{
			get {
				return -1;
			}
			set {
			}
		}
		/// <summary>
		/// このプロパティの値は常に-1となる。
		/// </summary>
		public int StartCode{
			get{
				return -1;
			}
			set {
			}
		}

		/// <summary>
		/// このプロパティの値は常に-1となる。
		/// </summary>
		public int StopCode{
			get	{
				return -1;
			}
			set {
			}
		}

		public virtual int Seguments{
			get {
				return 0;
			}
			set {
			}
		}
	
		public virtual int DataInputLength{
			get {
				return 0;
			}
			set {
			}
		}
		/// <summary>
		/// 不正な値が代入された時は例外は発生せず郵便番号欄（txtPostNo.Text）は空になる。
		/// </summary>
		public virtual string Data1{
			get {
				return txtPostNo.Text;
			}
			set {
				// Any length other than DATA_LENGTH_YUBAR_DEF1 goes through DataClear, which also
				// empties the address line and moves focus to the number box. A null value throws
				// on Length.
				if(value.Length!=REnum.DATA_LENGTH_YUBAR_DEF1){
					DataClear();
					return;
				} // if
				
				txtPostNo.Text=value;
			}
		}

		/// <summary>
		/// 住所2の文字列を返す。
		/// </summary>
		public virtual string Data2{
			get {
				return txtAddress2.Text;
			}
			set {
				txtAddress2.Text = value;
			}
		}

		public RBarcodeYuBar() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// InitializeComponent leaves "0.00" right-aligned in the number box. The constructor
			// switches to left alignment, and DataClear empties both boxes.
			txtPostNo.TextAlign=HorizontalAlignment.Left;
			DataClear();
		}

		private void btnClear_Click(object sender, System.EventArgs e) {
			DataClear();
		}

		private void DataClear() {
			txtPostNo.Text="";
			txtAddress2.Text="";
			// Focus moves to the postal number after every clear, whether the clear comes from the
			// constructor, the Clear button or a rejected Data1.
			txtPostNo.Focus();
		}

		/// <summary>
		/// 入力データ、およびコードタイプを簡易チェックする。
		/// エラー時は例外を発生させる。
		/// </summary>
		public void VerifyInputData(){
			// The address line is not checked. A nonzero code becomes an exception carrying
			// RYuBar's message, and focus returns to the postal number.
			int rc=RYuBar.YuBarVerifyData(Data1);
			if(rc!=0) {
				txtPostNo.Focus();
				throw new Exception(RYuBar.GetErrorMessge(rc));
			}
		}

		/// <summary>
		/// 後始末.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnClear = new CustomComponent.RGradientButton();
			this.txtAddress2 = new CustomComponent.RTextBox();
			this.txtPostNo = new CustomComponent.RNumTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "郵便番号";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(78, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "住所2";
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.AutoSize = true;
			this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnClear.Location = new System.Drawing.Point(696, 53);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(39, 23);
			this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtAddress2
			// 
			this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddress2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtAddress2.Location = new System.Drawing.Point(80, 28);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(655, 19);
			this.txtAddress2.TabIndex = 3;
			// 
			// txtPostNo
			// 
			this.txtPostNo.DataValue = 0D;
			this.txtPostNo.DataValueString = "0";
			this.txtPostNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtPostNo.IsEmptyPermit = true;
			this.txtPostNo.IsValueVerify = false;
			this.txtPostNo.Location = new System.Drawing.Point(13, 28);
			this.txtPostNo.MaxLength = 7;
			this.txtPostNo.MaxValue = 9999999D;
			this.txtPostNo.Name = "txtPostNo";
			this.txtPostNo.NumberFormat = "##0";
			this.txtPostNo.Size = new System.Drawing.Size(61, 19);
			this.txtPostNo.TabIndex = 1;
			this.txtPostNo.Text = "0.00";
			this.txtPostNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RBarcodeYuBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtAddress2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPostNo);
			this.Controls.Add(this.label1);
			this.Name = "RBarcodeYuBar";
			this.Size = new System.Drawing.Size(738, 97);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
