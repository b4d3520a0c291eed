/*
 * Collects a postcode, a second address line and a copy count for a postal barcode, and hands them
 * to callers through IAutoInputBarcode properties that read and write the controls directly. The
 * constructor and the clear button put the three fields into the same starting state. Before the
 * values are used, a caller runs VerifyInputData, which passes the postcode text to RYuBar and
 * throws its message as an exception when the check fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomComponent;

namespace DalraNor.PrineRio.AutoInput {
	/// <summary>
	/// Entry panel for the postal barcode. Only HeadStr (postcode), Data2 (second address line) and
	/// CopyNum are backed by controls; the other interface members return fixed values and ignore
	/// writes.
	/// </summary>
	public class RAutoInputYuBar : System.Windows.Forms.UserControl , IAutoInputBarcode {
		#region バージョン
		/// <summary>
		/// Returned unchanged by Version; nothing else in this class reads it.
		/// </summary>
		private const string version = "1.00";
		#endregion

		#region Designer生成コード
		private System.ComponentModel.IContainer components;

		private RTextBox txtAddress2;
		private GroupBox groupBox4;
		private RNumTextBox txtCopyNum;
		private Label label11;
		private Label label2;
		private RGradientButton btnClear;
		private RNumTextBox txtPostNo;
		private Label label1;
		#endregion

		#region プロパティ
		public string Version {
			get{ return version; }
		}
		#endregion 

		#region プロパティ - IAutoInputBarcodeメンバ

		#region int BarcodeOption
		/// <summary>*** 未使用 ***</summary>
		private int barcodeOption = 1;
		/// <summary>
		/// Unlike the other placeholder members, this one keeps what is written and returns it,
		/// starting at 1.
		/// </summary>
		public int BarcodeOption {
			get { return barcodeOption; }
			set { barcodeOption = value; }
		}
		#endregion

		#region int CheckDigit
		/// <summary>*** 未使用 ***</summary>
		public int CheckDigit {
			get{ return -1; }
			set{}
		}
		#endregion

		#region int StartCode
		/// <summary>*** 未使用 ***</summary>
		public int StartCode {
			get{ return -1; }
			set{ }
		}
		#endregion

		#region int StopCode
		/// <summary>*** 未使用 ***</summary>
		public int StopCode {
			get{ return -1; }
			set{ }
		}
		#endregion

		#region string HeadStr
		/// <summary>
		/// Returns the raw box text, so it is an empty string after construction or clearing rather
		/// than "0".
		/// </summary>
		public string HeadStr {
			get{ return this.txtPostNo.Text; }
			set{ this.txtPostNo.Text = value; }
		}
		#endregion

		#region int StartNum
		public int StartNum {
			get{ return -1; }
			set{ }
		}
		#endregion

		#region int Format
		/// <summary>*** 未使用 ***</summary>
		public int Format {
			get{ return 1; }
			set{}
		}
		#endregion

		#region int IncNum
		/// <summary>*** 未使用 ***</summary>
		public int IncNum {
			get{ return 1; }
			set{}
		}
		#endregion

		#region int AddNum
		/// <summary>*** 未使用 ***</summary>
		public int AddNum {
			get{ return 1; }
			set{}
		}
		#endregion

		#region int CopyNum
		public int CopyNum {
			// The designer limits this box to 1 to 99. The double is cast to int, dropping any
			// fraction.
			get{ return (int)this.txtCopyNum.DataValue; }
			set{ this.txtCopyNum.DataValue = value; }
		}
		#endregion

		#region int Seguments
		/// <summary>
		/// Virtual, like Data2, so a derived panel can override it; here it reads as 0 and drops
		/// writes.
		/// </summary>
		public virtual int Seguments {
			get{ return 0; }
			set{ }
		}
		#endregion

		#region string Data2
		/// <summary>
		/// The text is passed through as typed; VerifyInputData checks only the postcode, never
		/// this line.
		/// </summary>
		public virtual string Data2 {
			get{ return this.txtAddress2.Text; }
			set{ this.txtAddress2.Text = value; }
		}
		#endregion
		#endregion		

		#region コンストラクタ
		public RAutoInputYuBar() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// The designer leaves "0", right-aligned, in the postcode box; this starts it empty
			// and left-aligned, which IsEmptyPermit allows.
			this.txtPostNo.Text			= "";
			this.txtPostNo.TextAlign	= HorizontalAlignment.Left;
			this.txtAddress2.Text		= "";
			// btnClear_Click restores these same three starting values, so a change to one default
			// must be made in both places.
			this.txtCopyNum.DataValue	= 1;
		}
		#endregion

		#region ボタン押下
		/// <summary>
		/// This restores the state the constructor sets, then returns the cursor to the postcode
		/// box.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e) {
			this.txtPostNo.Text = "";
			this.txtAddress2.Text = "";
			this.txtCopyNum.DataValue = 1;
			
			// Focus returns to the postcode box, which has the lowest tab index of the input
			// fields.
			this.txtPostNo.Focus();
		}
		#endregion

		#region パブリックメソッド
		#region IAutoInputBarcodeインターフェイスが定義するパブリックメソッド

		#region void SetCalcNum()
		/// <summary>*** 未使用 ***</summary>
		public void SetCalcNum() {

		}
		#endregion

		#region void VerifyInputData()
		/// <summary>
		/// 入力データのベリファイを行います。
		/// パスしなかった場合は例外がThrowされます
		/// </summary>
		public void VerifyInputData() {
			#region 郵便番号コードチェック
			// Zero means the postcode passed. Any other code is turned into its message and thrown
			// after the postcode box takes focus, so the user lands on the field to correct.
			int errCode = RYuBar.YuBarVerifyData(this.txtPostNo.Text);
			if( errCode != 0 ){
				this.txtPostNo.Focus();
				throw new Exception( RYuBar.GetErrorMessge(errCode) );
			}
			#endregion
		}
		#endregion
		#endregion

		#region 継承メソッド
		#region void Dispose()
		/// <summary>
		/// Releases the designer container only on an explicit dispose, and calls the base class in
		/// either case.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null)	components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion
		#endregion

		#region コードデザイナが生成したコード
		/// <summary>
		/// Limits the postcode box to seven characters (MaxValue 9999999) and the copy box to two
		/// characters within 1 to 99, and wires the clear button's Click to btnClear_Click.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAddress2 = new CustomComponent.RTextBox();
			this.btnClear = new CustomComponent.RGradientButton();
			this.txtPostNo = new CustomComponent.RNumTextBox();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			this.groupBox4.Controls.Add(this.txtCopyNum);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Location = new System.Drawing.Point(475, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(77, 52);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			// 
			// txtCopyNum
			// 
			this.txtCopyNum.DataValue = 1;
			this.txtCopyNum.DataValueString = "1";
			this.txtCopyNum.DefaultValue = 1;
			this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtCopyNum.Location = new System.Drawing.Point(11, 25);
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
			this.label11.Location = new System.Drawing.Point(9, 11);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = "コピー数";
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "郵便番号";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddress2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtAddress2.Location = new System.Drawing.Point(80, 28);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(389, 19);
			this.txtAddress2.TabIndex = 3;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			this.btnClear.AutoSize = true;
			this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnClear.Location = new System.Drawing.Point(558, 25);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(39, 23);
			this.btnClear.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnClear.TabIndex = 5;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtPostNo
			// 
			this.txtPostNo.DataValue = 0;
			this.txtPostNo.DataValueString = "0";
			this.txtPostNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtPostNo.IsEmptyPermit = true;
			this.txtPostNo.IsValueVerify = false;
			this.txtPostNo.Location = new System.Drawing.Point(13, 28);
			this.txtPostNo.MaxLength = 7;
			this.txtPostNo.MaxValue = 9999999;
			this.txtPostNo.Name = "txtPostNo";
			this.txtPostNo.NumberFormat = "##0";
			this.txtPostNo.Size = new System.Drawing.Size(61, 19);
			this.txtPostNo.TabIndex = 1;
			this.txtPostNo.Text = "0";
			this.txtPostNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RAutoInputYuBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtAddress2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtPostNo);
			this.Controls.Add(this.label1);
			this.Name = "RAutoInputYuBar";
			this.Size = new System.Drawing.Size(599, 61);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
