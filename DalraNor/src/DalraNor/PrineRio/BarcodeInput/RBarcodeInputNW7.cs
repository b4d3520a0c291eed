/*
 * Lets the user enter NW7 barcode data, up to 200 characters in a plain text box, and shows its
 * check digit beside it. Edits to the text and changes to CheckDigit, StartCode or StopCode all
 * run CaclCheckDigit. That method wraps the data in the chosen start and stop characters and
 * displays what RPrineRio.CalcCheckDigit returns. VerifyInputData sends the data to
 * RPrineRio.SBarVerifyData and turns any error code into an exception carrying the library's
 * message.
 */
using System;
using System.Windows.Forms;
using CustomComponent;
using DalraNor.PrineRio;

namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// RBarcodeInputNW7 の概要の説明です。
	/// </summary>
	public class RBarcodeInputNW7 : System.Windows.Forms.UserControl, IBarcodeInput {

		private const string version = "1.00";

		/// <summary>
		/// Both index a 15-character table in CaclCheckDigit, so they must be 0 to 14. Other values
		/// throw IndexOutOfRangeException, even from these setters, whenever data is present. Both
		/// default to 0.
		/// </summary>
		private int startCode;
		private int stopCode;
		/// <summary>
		/// Defaults to option 1, where the JAN panels default to 2, and goes unchanged to both the
		/// label calculation and the verification.
		/// </summary>
		private int checkDigit = 1;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblCheckDigit;
		private System.Windows.Forms.Label label1;
		private CustomComponent.RTextBox txtData;
		private CustomComponent.RGradientButton btnClear;


		/// <summary>
		/// The box starts empty, and DataClear removes the designer's "9" placeholder from the
		/// label.
		/// </summary>
		public RBarcodeInputNW7() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			DataClear();
		}
		public string Version{ get{ return version;} }
		public int BarcodeOption { get { return -1; } set { } }
				public int CheckDigit {
			get { return checkDigit;}
			set { 
				checkDigit = value;
				CaclCheckDigit();
			}
		}
		public int StartCode {
			get { return startCode; }
			set { startCode = value;
				CaclCheckDigit();
			}
		}
		public int StopCode {
			get{ return stopCode;}
			set {stopCode = value;
				CaclCheckDigit();
			}
		}
		public virtual int Seguments { get { return 0; } set { } }
		public virtual int DataInputLength { get { return 0; } set { } }

		/// <summary>使用前に初期化して下さい。</summary>
		public virtual string Data1 {
			// Holds the data without start and stop characters, as the label instructs, up to 200
			// characters.
			get { return txtData.Text; }
			set { 
				txtData.Text = value;
				CaclCheckDigit();
			}
		}
		public virtual string Data2 { get { return ""; } set {} }
		private void btnClear_Click(object sender, System.EventArgs e){
			DataClear();
			txtData.Focus();
		}
		/// <summary>
		/// Runs on every edit, so the label follows the text keystroke by keystroke and blanks when
		/// the box is emptied.
		/// </summary>
		private void txtData_TextChanged(object sender, System.EventArgs e){
			CaclCheckDigit();
		}
		/// <summary>
		/// ユーザーインターフェースをクリアします。
		/// </summary>
		private void DataClear(){
			txtData.Text = "";
			lblCheckDigit.Text = "";
		}

		public void CaclCheckDigit(){
			// Empty data skips the calculation, so start, stop and check-digit settings can be
			// changed in any order while the box is empty.
			if(Data1.Length > 0){
				// The chosen characters wrap the data. For example, StartCode 0, StopCode 8 and
				// data "123" send "a123A". Because Data1 is a string, each char plus string
				// addition concatenates rather than adding numbers.
				lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.NW7, 
									checkDigit, 
					("abcdtn*eABCDTNE"[startCode]) + Data1 + ("abcdtn*eABCDTNE"[stopCode]) );
			}else{
				lblCheckDigit.Text = "";
			}
		}
		/// <summary>
		/// 入力したデータをチェックします。
		/// 入力したデータが不正なときはThrowします。
		/// </summary>
		public void VerifyInputData(){
			int	err;
			// Verification always wraps the data with "a" on both sides, regardless of StartCode
			// and StopCode, and has no length check of its own.
			err = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.NW7, checkDigit, "a" + Data1 + "a"); //スタートストップは必須
			if(err != RPrineRio.SBAR_SUCCESS){
				// Focus returns to the box before throwing so the user can correct the entry after
				// reading the message.
				txtData.Focus();
				string msg = RPrineRio.GetErrorMessge(err);
				throw new System.Exception(msg);
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ){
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(399, 8);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 24;
            this.lblCheckDigit.Text = "9";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "スタートストップコードを除いたデータを入力してください。";
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.Location = new System.Drawing.Point(13, 5);
            this.txtData.MaxLength = 200;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(380, 19);
            this.txtData.TabIndex = 22;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(416, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputNW7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputNW7";
            this.Size = new System.Drawing.Size(458, 51);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
