/*
 * Collects a JAN-13 code with a five-digit add-on in two numeric boxes and shows the check digit
 * of the 12-digit main part. Each edit of the main box recomputes the label through
 * RPrineRio.CalcCheckDigit with the current option, and filling that box moves focus to the add-on
 * box. Data1 joins the boxes with a space only when both are complete, and its setter splits such
 * a string back into them. VerifyInputData checks both lengths first, then runs the library
 * verification, and throws with a message on the first failure.
 */
using System;
using System.Windows.Forms;
using CustomComponent;
using DalraNor.PrineRio;


namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// RBarcodeInputJan13Addon5 の概要の説明です。
	/// </summary>
	public class RBarcodeInputJan13Addon5 : System.Windows.Forms.UserControl, IBarcodeInput {

		private const string version = "2.00";

		/// <summary>
		/// Passed to both CalcCheckDigit and SBarVerifyData. Setting CheckDigit recomputes the
		/// label.
		/// </summary>
		private int checkDigit = 2;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private CustomComponent.RNumTextBox txtAddon;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private CustomComponent.RNumTextBox txtData;



		/// <summary>
		/// InitializeComponent runs first because the alignment change and DataClear touch controls
		/// that exist only after it.
		/// </summary>
		public RBarcodeInputJan13Addon5() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// The designer sets Right alignment with sample text. DataClear then empties both
			// boxes and the "9" placeholder.
			txtData.TextAlign = HorizontalAlignment.Left;
			DataClear();
		}
		public string Version{ get{ return version;} }
		public int BarcodeOption { get { return -1; } set { } }
		/// <summary>
		/// The setter redraws the label at once, so a host can change the option after data is
		/// loaded and see the new digit.
		/// </summary>
		public int CheckDigit {
			get { return 	checkDigit;}
			set { 
				checkDigit = value;
				CalcCheckDigit();
			}
		}
		public int StartCode { get { return -1; } set { } }
		public int StopCode { get{ return -1;} set {} }
		public virtual int Seguments { get { return 0; } set { } }
		public virtual int DataInputLength { get { return 0; } set { } }

		/// <summary>使用前に初期化して下さい。</summary>
		public virtual string Data1 {
			get {
				// Returns "" until both boxes are full. A complete value is 12 digits, a space and
				// 5 digits, e.g. "123456789012 12345", 18 characters.
				if(txtData.Text.Length != 12) return "";
				if (txtAddon.Text.Length != 5) return "";
				return txtData.Text + " " + txtAddon.Text;
			}
			set {
				// An 18-character value needs its space at index 12. A 19-character value needs it
				// at index 13, and its first 12 characters and the five after the space are taken.
				// Anything else clears both boxes and the label.
				if((value.Length == 18) && (value[12]== ' ')){
					txtData.Text = value.Substring(0, 12);
					txtAddon.Text = value.Substring(13,5);
				} else if((value.Length == 19) && (value[13]== ' ')){
					// For "1234567890128 12345" the main box gets "123456789012" and the add-on
					// box "12345". The thirteenth character, here "8", is dropped.
					txtData.Text = value.Substring(0, 12);
					txtAddon.Text = value.Substring(14,5);
				}else{
					DataClear();
				}
				CalcCheckDigit();

			}
		}
		public virtual string Data2 { get { return ""; } set {} }

		private void btnClear_Click(object sender, System.EventArgs e){
			DataClear();
			txtData.Focus();
		}
		/// <summary>
		/// ユーザーインターフェースをクリアします。
		/// </summary>
		private void DataClear(){
			txtData.Text  = "";
			txtAddon.Text = "";
			lblCheckDigit.Text = "";
		}

		private void txtData_TextChanged(object sender, System.EventArgs e){
			CalcCheckDigit();
			// Jumps to the add-on box only when the twelfth digit arrives with the caret at the
			// end, so editing inside a full entry keeps focus.
			if((txtData.Text.Length == txtData.MaxLength) && (txtData.SelectionStart == txtData.MaxLength)){
				txtAddon.Focus();
			}
		}
		/// <summary>
		/// チェックデジットを計算し表示します。
		/// </summary>
		public void CalcCheckDigit(){
			// Reads txtData directly because Data1 stays "" until the add-on is also complete.
			if(txtData.Text.Length == 12){
				// The library returns the digit as a string, which is shown as it is. The add-on
				// box plays no part in this calculation.
				lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.JAN13ADDON, checkDigit, txtData.Text);
			}else{
				lblCheckDigit.Text = "";
			}
		}
		/// <summary>
		/// 入力したデータをチェックします。
		/// 入力したデータが不正なときはThrowします。
		/// </summary>
		public void VerifyInputData(){
			string msg;
			int	err;
			//JAN13の桁数チェック:
			if(txtData.Text.Length != txtData.MaxLength){
				// Each length failure focuses the box at fault before throwing, so a caller
				// catching the exception only needs to show its message.
				txtData.Focus();
				throw new System.Exception("JANの桁数が不正です。");
			}
			//アドオンの桁数チェック:
			if(txtAddon.Text.Length != txtAddon.MaxLength){
				txtAddon.Focus();
				throw new System.Exception("アドオンの桁数が不正です。");
			}
			// Both lengths were checked above, so Data1 is the full spaced string here, not "".
			err = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.JAN13ADDON, checkDigit, Data1); 
			if(err != RPrineRio.SBAR_SUCCESS){
				// Library errors always return focus to the main box, whichever part the error
				// concerns.
				txtData.Focus();
				msg = RPrineRio.GetErrorMessge(err);
				throw new System.Exception(msg);
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ){
			// The designer container is disposed only on an explicit Dispose call, not from a
			// finalizer. base.Dispose runs in both cases.
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.btnClear = new CustomComponent.RGradientButton();
            this.txtAddon = new CustomComponent.RNumTextBox();
            this.txtData = new CustomComponent.RNumTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(109, 29);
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
            this.btnClear.Location = new System.Drawing.Point(172, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtAddon
            // 
            this.txtAddon.DataValue = 99999D;
            this.txtAddon.DataValueString = "99999";
            this.txtAddon.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAddon.IsEmptyPermit = true;
            this.txtAddon.IsValueVerify = false;
            this.txtAddon.Location = new System.Drawing.Point(126, 26);
            this.txtAddon.MaxLength = 5;
            this.txtAddon.MaxValue = 99999D;
            this.txtAddon.Name = "txtAddon";
            this.txtAddon.NumberFormat = "0";
            this.txtAddon.Size = new System.Drawing.Size(40, 19);
            this.txtAddon.TabIndex = 2;
            this.txtAddon.Text = "99999";
            this.txtAddon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtData
            // 
            this.txtData.DataValue = 1234567890123D;
            this.txtData.DataValueString = "1234567890123";
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.IsEmptyPermit = true;
            this.txtData.IsValueVerify = false;
            this.txtData.Location = new System.Drawing.Point(13, 26);
            this.txtData.MaxLength = 12;
            this.txtData.MaxValue = 9999999999999D;
            this.txtData.Name = "txtData";
            this.txtData.NumberFormat = "0";
            this.txtData.Size = new System.Drawing.Size(90, 19);
            this.txtData.TabIndex = 0;
            this.txtData.Text = "1234567890123";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "JAN";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "アドオン";
            // 
            // RBarcodeInputJan13Addon5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtAddon);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputJan13Addon5";
            this.Size = new System.Drawing.Size(234, 52);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
