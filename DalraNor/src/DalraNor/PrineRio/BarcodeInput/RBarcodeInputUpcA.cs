/*
 * Provides a UPC-A entry page: the user types into an 11-digit numeric box, and each change
 * recomputes the check digit shown beside it through RPrineRio.CalcCheckDigit, using the stored
 * check digit type. VerifyInputData requires all 11 digits and then defers to
 * RPrineRio.SBarVerifyData, turning a nonzero result into an exception carrying its message. The
 * other IBarcodeInput members return fixed values and ignore writes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CustomComponent;

namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// UPC‒A のバーコード入力エリア。簡易チェック機能付き。
	/// </summary>
	public class RBarcodeInputUpcA : UserControl, IBarcodeInput {
		private const string version = "2.00";
		/// <summary>
		/// Check digit type passed to RPrineRio. It starts at 2 until RBarcodeInput.CheckDigit
		/// writes a translated value.
		/// </summary>
		private int checkDigit=2;
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private CustomComponent.RNumTextBox txtData;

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
		/// チェックデジットタイプ。
		/// </summary>
		public int CheckDigit{
			get {
				return checkDigit;
			}
			set {
				checkDigit=value;
				// Recomputes at once so the label follows the new type without waiting for a text
				// change.
				CalcCheckDigit();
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

		public virtual string Data1{
			get {
				return txtData.Text;
			}
			set {
				// Assigning Text raises TextChanged only when the text differs, so the explicit
				// call also refreshes the label for an unchanged value.
				txtData.Text=value;
				CalcCheckDigit();
			}
		}

		public virtual string Data2{
			get {
				return "";
			}
			set {
			}
		}

		public RBarcodeInputUpcA() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// InitializeComponent leaves sample digits right-aligned. The constructor switches to
			// left alignment, and DataClear then empties both the box and the label.
			txtData.TextAlign=HorizontalAlignment.Left;
			DataClear();
		}

		private void btnClear_Click(object sender, System.EventArgs e) {
			DataClear();
			txtData.Focus();
		}
		
		private void DataClear() {
			txtData.Text="";
			lblCheckDigit.Text="";
		}

		private void txtData_TextChanged(object sender, System.EventArgs e){
			CalcCheckDigit();
		}

		/// <summary>
		/// CheckDigitプロパティとData1プロパティの値からチェックデジットを計算し画面にセットする。
		/// </summary>
		public void CalcCheckDigit() {
			// Only text exactly DATA_LENGTH_UPCA_WITHOUT_CD characters long gets a digit; shorter
			// or longer input blanks the label.
			if(Data1.Length==REnum.DATA_LENGTH_UPCA_WITHOUT_CD){
				lblCheckDigit.Text=RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.UPC_A,checkDigit,Data1);
			}else{
				lblCheckDigit.Text="";
			}
		}

		/// <summary>
		/// 入力データ、およびコードタイプを簡易チェックする。
		/// エラー時は例外を発生させる。
		/// </summary>
		public void VerifyInputData(){
			// Length is compared with MaxLength, which InitializeComponent sets to 11, before the
			// data goes to RPrineRio. Focus returns to the box so the user can correct it.
			if(txtData.Text.Length!=txtData.MaxLength) {
				txtData.Focus();
				throw new Exception("桁数が不正です。");
			}
			int rc=RPrineRio.SBarVerifyData(REnum.EnumBarcodes.UPC_A,checkDigit,Data1);
			if(rc!=0) {
				txtData.Focus();
				throw new Exception(RPrineRio.GetErrorMessge(rc));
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
			this.lblCheckDigit = new System.Windows.Forms.Label();
			this.btnClear = new CustomComponent.RGradientButton();
			this.txtData = new CustomComponent.RNumTextBox();
			this.SuspendLayout();
			// 
			// lblCheckDigit
			// 
			this.lblCheckDigit.AutoSize = true;
			this.lblCheckDigit.Location = new System.Drawing.Point(96, 8);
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
			this.btnClear.Location = new System.Drawing.Point(113, 3);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(39, 23);
			this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnClear.TabIndex = 2;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtData
			// 
			this.txtData.DataValue = 12345678901D;
			this.txtData.DataValueString = "12345678901";
			this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtData.IsEmptyPermit = true;
			this.txtData.IsValueVerify = false;
			this.txtData.Location = new System.Drawing.Point(13, 5);
			this.txtData.MaxLength = 11;
			this.txtData.MaxValue = 99999999999D;
			this.txtData.Name = "txtData";
			this.txtData.NumberFormat = "0";
			this.txtData.Size = new System.Drawing.Size(77, 19);
			this.txtData.TabIndex = 0;
			this.txtData.Text = "12345678901";
			this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
			// 
			// RBarcodeInputUpcA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.lblCheckDigit);
			this.Controls.Add(this.btnClear);
			this.Name = "RBarcodeInputUpcA";
			this.Size = new System.Drawing.Size(235, 52);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
