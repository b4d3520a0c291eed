/*
 * Provides a Windows Forms control for entering ITF barcode data: a numeric text box, a label that
 * shows the computed check digit, and a clear button. Editing the text and changing CheckDigit
 * both run CaclCheckDigit. That method passes ITF, the current check-digit mode and the text to
 * RPrineRio to get the digit to display. VerifyInputData runs the same inputs through RPrineRio's
 * verification and turns a non-zero result into an exception. BarcodeOption, StartCode, StopCode,
 * Seguments, DataInputLength and Data2 return fixed values and discard assignments.
 */
using System;
using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 一次元入力コントロールクラス
    /// </summary>
    public class RBarcodeInputITF : System.Windows.Forms.UserControl, IBarcodeInput
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RBarcodeInputITF()
        {
            // This must run before anything else, because DataClear and the event handlers use
            // txtData and lblCheckDigit, which stay null until they are created here.
            InitializeComponent();

            // Clearing replaces the placeholder "9" that the designer puts in lblCheckDigit, so
            // the control starts with a blank check digit.
            this.DataClear();
        }

        #endregion

        //バージョン
        private const string version = "1.00";

        #region プロパティ
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }
        }


        /// <summary>
        /// コードタイプを取得・設定します。
        /// </summary>
        public int BarcodeOption
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// The default mode 1 is passed as-is to both the calculation and the verification in
        /// RPrineRio.
        /// </summary>
        private int checkDigit = 1;
        /// <summary>
        /// チェックデジットの種類を取得・設定します。
        /// </summary>
        public int CheckDigit
        {
            get
            {
                return checkDigit;
            }
            set
            {
                checkDigit = value;

                // Recalculating here updates the label for the new mode at once, instead of
                // waiting for the next text edit.
                this.CaclCheckDigit();
            }
        }

        /// <summary>
        /// スタートコードを取得・設定します。
        /// </summary>
        public int StartCode
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// ストップコードを取得・設定します。
        /// </summary>
        public int StopCode
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }


        /// <summary>
        /// 段数を取得・設定します。
        /// </summary>
        public virtual int Seguments
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }


        /// <summary>
        /// 最大入力桁数を取得・設定します。
        /// </summary>
        public virtual int DataInputLength
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// データ１を取得・設定します。
        /// </summary>
        public virtual string Data1
        {
            get
            {
                return txtData.Text;
            }
            set
            {

                // Assigning a different text raises txtData_TextChanged, so the check-digit label
                // follows programmatic changes too.
                txtData.Text = value;
            }
        }

        /// <summary>
        /// Compositeデータを取得・設定します。
        /// </summary>
        public virtual string Data2
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        #endregion


        #region イベント
        /// <summary>
        /// 「クリア」ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.DataClear();
            // Focus goes back to the input so the user can type again right away.
            txtData.Focus();
        }

        /// <summary>
        /// data1の値が変化したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            //チェックデジット計算
            this.CaclCheckDigit();
        }
        #endregion
        
        #region 関数
        /// <summary>
        /// データをクリアします。
        /// </summary>
        private void DataClear()
        {
            txtData.Text = "";
            lblCheckDigit.Text = "";
        }


        /// <summary>
        /// チェックデジットを計算します。
        /// </summary>
        public void CaclCheckDigit()
        {
            // When the input is empty the label is blanked, and RPrineRio is not asked to
            // calculate anything.
            if (this.Data1.Length > 0)
            {
                lblCheckDigit.Text = RPrineRio.CalcCheckDigit(EnumBarcodes.ITF, checkDigit, this.Data1);
            }
            else
            {
                lblCheckDigit.Text = "";
            }
        }

        /// <summary>
        /// データ検証します。
        /// </summary>
        public void VerifyInputData()
        {
            // A return value of 0 means the data passed; any other value is an error code that
            // GetErrorMessge turns into text.
            int code = RPrineRio.SBarVerifyData(EnumBarcodes.ITF, checkDigit, this.Data1);
            if (code != 0)
            {
                // The box gets focus before the throw, so a caller that catches the exception
                // leaves the cursor on the field that failed.
                txtData.Focus();
                throw new Exception(RPrineRio.GetErrorMessge(code));
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The input takes digits only, with the IME off and at most 200 characters, and its
        /// TextChanged event is wired to the check-digit recalculation. The two fixed labels tell
        /// the user that odd-length data gets a leading zero and that the check digit counts as a
        /// digit.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.IsNumber = true;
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
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "奇数桁の場合、先頭にゼロが自動付加されます。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "チェックデジット値も１桁として計算します。";
            // 
            // RBarcodeInputITF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputITF";
            this.Size = new System.Drawing.Size(458, 71);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These fields are assigned only in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblCheckDigit;
        private CustomComponent.RTextBox txtData;
        private CustomComponent.RGradientButton btnClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}
