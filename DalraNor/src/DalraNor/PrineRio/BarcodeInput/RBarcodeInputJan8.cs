/*
 * A WinForms input control for 7-digit JAN8 data that shows a check digit as the user types and
 * validates the entry on request. Text changes and the Data1 and CheckDigit setters all lead to
 * CalcCheckDigit, which asks the library for a digit using the stored checkDigit option.
 * VerifyInputData checks the length, then passes the same option to the library validator.
 */
using System;
using System.Windows.Forms;
using CustomComponent;
using DalraNor.PrineRio;

namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// RBarcodeInputJan8 の概要の説明です。
	/// </summary>
	public class RBarcodeInputJan8 : System.Windows.Forms.UserControl, IBarcodeInput {

		private const string version = "2.00";

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private CustomComponent.RNumTextBox txtData;
		/// <summary>
		/// Check-digit option passed to both library calls; it starts at 2 and changes only through
		/// CheckDigit.
		/// </summary>
		private int checkDigit = 2;



		public RBarcodeInputJan8() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			txtData.TextAlign = HorizontalAlignment.Left;
			DataClear();
		}
		public string Version{ get{ return version;} }
		public int BarcodeOption { get { return -1; } set { } }
		public int CheckDigit {
			get { return 	checkDigit;}
			set { 
				checkDigit = value;
				// Refreshing the label here makes a new option show at once without retyping the
				// data.
				CalcCheckDigit();
			}
		}
		/// <summary>
		/// Fixed IBarcodeInput values for JAN8; the setters ignore their input.
		/// </summary>
		public int StartCode { get { return -1; } set { } }
		public int StopCode { get{ return -1;} set {} }
		public virtual int Seguments { get { return 0; } set { } }
		public virtual int DataInputLength { get { return 0; } set { } }

		/// <summary>使用前に初期化して下さい。</summary>
		public virtual string Data1{
			get { return txtData.Text; }
			set { 
				txtData.Text = value;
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
			txtData.Text = "";
			lblCheckDigit.Text = "";
		}

		private void txtData_TextChanged(object sender, System.EventArgs e){
			CalcCheckDigit();
		}
		/// <summary>
		/// チェックデジットを計算し表示します。
		/// </summary>
		public void CalcCheckDigit(){
			// A digit is computed only at exactly 7 characters; with 6 characters the label stays
			// blank.
			if(Data1.Length == 7){
				lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.JAN8, checkDigit, Data1);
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
			//JAN8の桁数チェック:
			if(txtData.Text.Length != txtData.MaxLength){
				txtData.Focus();
				throw new System.Exception("桁数が不正です。");
			}
			err = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.JAN8, checkDigit, Data1); 
			if(err != RPrineRio.SBAR_SUCCESS){
				txtData.Focus();
				msg = RPrineRio.GetErrorMessge(err);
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
            this.btnClear = new CustomComponent.RGradientButton();
            this.txtData = new CustomComponent.RNumTextBox();
            this.SuspendLayout();
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(71, 8);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 14;
            this.lblCheckDigit.Text = "9";
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(88, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtData
            // 
            this.txtData.DataValue = 1234567D;
            this.txtData.DataValueString = "1234567";
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.IsEmptyPermit = true;
            this.txtData.IsValueVerify = false;
            this.txtData.Location = new System.Drawing.Point(13, 5);
            this.txtData.MaxLength = 7;
            this.txtData.MaxValue = 9999999D;
            this.txtData.Name = "txtData";
            this.txtData.NumberFormat = "0";
            this.txtData.Size = new System.Drawing.Size(52, 19);
            this.txtData.TabIndex = 16;
            this.txtData.Text = "1234567";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // RBarcodeInputJan8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputJan8";
            this.Size = new System.Drawing.Size(235, 52);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
