/*
 * A Windows Forms control that takes medical GS1-128 barcode data through the IBarcodeInput
 * interface. One text box holds the data, and Data1 reads and writes it directly. The other
 * interface properties return fixed values and ignore any value set on them. VerifyInputData sends
 * the text to RPrineRio.SBarVerifyData and throws when the check fails. The Clear button empties
 * the box.
 */
using System;
using System.ComponentModel;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 医療用GS1-128入力コントロールクラス
    /// </summary>
    public class RBarcodeInputMedical128 : System.Windows.Forms.UserControl, IBarcodeInput
    {
        /// <summary>バージョン</summary>
        [Browsable(false)]
        public string Version { get { return version; } }
        /// <summary>バージョン</summary>
        const string version = "1.00";

        #region プロパティ

        /// <summary>
        /// バーコードオプション（EnumMedical128Ops）
        /// VER2は医療用GS1-128、VER3はGS1-128(自動)として検査する
        /// </summary>
        [Browsable(false)]
        public int BarcodeOption { get; set; }
        /// <summary>チェックディジット（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public int CheckDigit { get { return -1; } set { } }
        /// <summary>スタートコード（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public int StartCode { get { return -1; } set { } }
        /// <summary>ストップコード（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public int StopCode { get { return -1; } set { } }
        /// <summary>セグメント（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public virtual int Seguments { get { return 0; } set { } }
        /// <summary>データ入力長さ（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public virtual int DataInputLength { get { return 0; } set { } }
        /// <summary>データ その１</summary>
        [Browsable(false)]
        public virtual string Data1 { get { return txtData.Text; } set { txtData.Text = value; } }
        /// <summary>データ その２（医療用GS1-128では使用しない）</summary>
        [Browsable(false)]
        public virtual string Data2 { get { return ""; } set { } }

        #endregion

        #region 内部変数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only data holder: Data1 and VerifyInputData both read its Text, so there is no
        /// separate copy to keep in sync.
        /// </summary>
        private CustomComponent.RTextBox txtData;
        private CustomComponent.RGradientButton btnClear;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// 入力できる文字数をRPrineRio.DATA_MAX_MEDICAL128にする
        /// </summary>
        public RBarcodeInputMedical128()
        {
            // Must run first, because txtData is created here and the next line would otherwise
            // dereference null.
            InitializeComponent();
            // MaxLength only limits typing in the box; text assigned through Data1 in code is not
            // cut to this length.
            txtData.MaxLength = RPrineRio.DATA_MAX_MEDICAL128;
        }

        /// <summary>
        /// クリアボタンの処理
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Data1 reads this same Text, so after Clear the control reports an empty string.
            txtData.Text = "";
            // Returns the caret to the box so the user can start typing again at once.
            txtData.Focus();
        }

        /// <summary>
        /// 入力したバーコードのデータチェック
        /// エラーがあった場合はExceptionをスローする。
        /// </summary>
        public void VerifyInputData()
        {
            // Filled by the library call and used only to build the exception text.
            string msg;
            // Return codes 0, -304 and -305 pass; any other code throws with the library's message.
            int rtn = RPrineRio.SBarVerifyData(BarcodeOption == (int)REnum.EnumMedical128Ops.VER3 ? REnum.EnumBarcodes.AUTO128 : REnum.EnumBarcodes.MEDICAL128,
                1, txtData.Text, out msg);
            // Success and two specific error codes are all accepted, so VerifyInputData returns
            // normally for any of those three results.
            if(rtn != RPrineRio.SBAR_SUCCESS && rtn != RPrineRio.SBAR_ERR_NON_AI01 && rtn != RPrineRio.SBAR_ERR_DATA_LEN48)
            {
                // Focus moves before the throw so that, once the caller shows the error, the user
                // is already in the box that needs correcting.
                txtData.Focus();
                // The thrown message is built by RPrineRio from both the return code and the
                // library's own text.
                throw new Exception(RPrineRio.GetErrorMessge(rtn, msg));
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so it stays null and this check
                // skips the call.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes child controls in Controls, which releases txtData and
            // btnClear.
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        { 
            this.txtData = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.Location = new System.Drawing.Point(13, 5);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(497, 19);
            this.txtData.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(516, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputMedical128
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputMedical128";
            this.Size = new System.Drawing.Size(563, 56);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
