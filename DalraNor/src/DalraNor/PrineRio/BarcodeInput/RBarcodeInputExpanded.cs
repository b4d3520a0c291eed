/*
 * Collects the two text parts of a GS1 Expanded barcode in a WinForms user control: a primary part
 * in txtData and a composite part in txtData2. The Clear buttons empty one field each. Three
 * buttons write a single marker character into the composite field at the caret through
 * InsertData2Text. VerifyInputData rejects an empty primary part, joins both parts with "|", and
 * passes the result with seguments to RPrineRio.SBarVerifyData as GS1EXPANDED, turning a nonzero
 * result into an exception with the library's message. Of the other IBarcodeInput members, only
 * Data1, Data2 and Seguments hold values; the rest return -1 or 0 and discard assignments.
 */
using System;
using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 一次元＋二次元[Composite]の入力コントロールクラス
    /// </summary>
    public class RBarcodeInputExpanded : System.Windows.Forms.UserControl, IBarcodeInput
    {
        //バージョン
        private const string version = "1.00";
        #region コンストラクタ

        //段数
        private int seguments = 22;

        /// <summary>
        /// Passed to SBarVerifyData as the option argument when verifying. The default is 22, and
        /// the setter stores any value without a range check.
        /// </summary>
        public virtual int Seguments
        {
            // Read by VerifyInputData through the field seguments, so a new value takes effect at
            // the next verification.
            get { return seguments; }
            set { seguments = value; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RBarcodeInputExpanded()
        {
            // Must run before the constructor touches txtData and txtData2, because those fields
            // are created inside InitializeComponent.
            InitializeComponent();

            // Starts both fields empty, and Data1 and Data2 read these Text values directly.
            txtData.Text = "";
            txtData2.Text = "";
        }

        #endregion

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
                // This control has no code type. Reads always return -1, and the setter discards
                // the value.
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// チェックデジットの種類を取得・設定します。
        /// </summary>
        public int CheckDigit
        {
            get
            {
                // Fixed at -1 like BarcodeOption, and assignments are discarded, as they are for
                // StartCode and StopCode.
                return -1;
            }
            set
            {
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
        /// 最大入力桁数を取得・設定します。
        /// </summary>
        public virtual int DataInputLength
        {
            get
            {
                // The length limit actually in force is txtData.MaxLength, which
                // InitializeComponent sets to 1000, as it does for txtData2.
                return 0;
            }
            set
            {
            }
        }


        /// <summary>
        /// 一次元データを取得・設定します。
        /// </summary>
        public virtual string Data1
        {
            get
            {
                // No copy is kept, so VerifyInputData checks exactly what is shown in txtData.
                return txtData.Text;
            }
            set
            {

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
                return txtData2.Text;
            }
            set
            {
                // Stored as typed, including any "#", "^" or "$" markers, which reach the verifier
                // inside the joined string.
                txtData2.Text = value;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 「クリア」ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Only the primary field is cleared. The composite text stays until btnClear2 is
            // pressed.
            txtData.Text = "";
            txtData.Focus();
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
            txtData2.Text = "";
            txtData2.Focus();
        }

        /// <summary>
        /// 「FNC1[#]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertFnc1_Click(object sender, System.EventArgs e)
        {
            // Each insert button passes one character. The button texts describe "#" as FNC1, "^"
            // as a symbol separator and "$" as a line break in the visible text.
            this.InsertData2Text("#");
        }

        /// <summary>
        /// 「シンボルセパレータ[^]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertSep_Click(object sender, System.EventArgs e)
        {
            this.InsertData2Text("^");
        }

        /// <summary>
        /// 「可視文字の改行[$]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertDollar_Click(object sender, System.EventArgs e)
        {
            this.InsertData2Text("$");
        }

        /// <summary>
        /// Data2に文字を挿入
        /// </summary>
        /// <param name="insData"></param>
        private void InsertData2Text(string insData)
        {
            // Replaces the current selection in txtData2 with the marker, or inserts it at the
            // caret. For example, with text "0123", SelectionStart 2 and SelectionLength 1, the
            // result is "01#3" with the caret at 3.
            string strData = "";
            // pos records where the caret goes after the marker is inserted.
            int pos = 0;

            // When the caret is at 0, no prefix is taken and the marker goes first.
            if (txtData2.SelectionStart > 0)
            {
                strData = txtData2.Text.Substring(0, txtData2.SelectionStart);
            }
            strData += insData;
            pos = strData.Length;
            // The selection is read here, before Text is reassigned, because assigning Text resets
            // SelectionStart and SelectionLength.
            strData += txtData2.Text.Substring(txtData2.SelectionStart + txtData2.SelectionLength);

            txtData2.Text = strData;
            // Puts the caret just after the inserted marker, so repeated clicks insert markers one
            // after another.
            txtData2.SelectionStart = pos;
            txtData2.SelectionLength = 0;
        }

        #endregion

        #region 関数
        /// <summary>
        /// データ検証します。
        /// </summary>
        public void VerifyInputData()
        {
            // Only the primary part is checked locally. An empty composite part is passed on to
            // the verifier.
            if (txtData.Text.Length <= 0)
            {
                txtData.Focus();
                throw new System.Exception("一次元の桁数が不正です。");
            }
            // The verifier receives both parts in one string, separated by "|". With an empty
            // composite part, "0123" becomes "0123|".
            string data = txtData.Text + "|" + this.Data2;
            // The first argument fixes the barcode type for this control, and seguments is passed
            // as the option without any range check.
            int code = RPrineRio.SBarVerifyData(EnumBarcodes.GS1EXPANDED, this.seguments, data);
            // Any nonzero code is an error. Focus moves to the primary field before the exception,
            // so a caller that catches it leaves the cursor there.
            if (code != 0)
            {
                txtData.Focus();
                throw new System.Exception(RPrineRio.GetErrorMessge(code));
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
            // components is never assigned in InitializeComponent, so it stays null and only
            // base.Dispose runs. That call disposes the child controls held in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and wires the Click handlers. txtData and txtData2 are null
        /// until this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RTextBox();
            this.btnInsertDollar = new CustomComponent.RGradientButton();
            this.btnInsertSep = new CustomComponent.RGradientButton();
            this.btnInsertFnc1 = new CustomComponent.RGradientButton();
            this.btnClear2 = new CustomComponent.RGradientButton();
            this.txtData2 = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(64, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "Compositeについて";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "含めるには [ ] で入力してください。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(166, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(327, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "括弧 () は可視文字に表示されますが、バーコードには含まれません。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Composite";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "一次元";
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.Location = new System.Drawing.Point(68, 5);
            this.txtData.MaxLength = 1000;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(615, 19);
            this.txtData.TabIndex = 1;
            // 
            // btnInsertDollar
            // 
            this.btnInsertDollar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDollar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertDollar.Location = new System.Drawing.Point(328, 52);
            this.btnInsertDollar.Name = "btnInsertDollar";
            this.btnInsertDollar.Size = new System.Drawing.Size(150, 23);
            this.btnInsertDollar.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertDollar.TabIndex = 8;
            this.btnInsertDollar.Text = "可視文字の改行[ $ ]挿入";
            this.btnInsertDollar.UseVisualStyleBackColor = true;
            this.btnInsertDollar.Click += new System.EventHandler(this.btnInsertDollar_Click);
            // 
            // btnInsertSep
            // 
            this.btnInsertSep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertSep.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertSep.Location = new System.Drawing.Point(166, 52);
            this.btnInsertSep.Name = "btnInsertSep";
            this.btnInsertSep.Size = new System.Drawing.Size(156, 23);
            this.btnInsertSep.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertSep.TabIndex = 7;
            this.btnInsertSep.Text = "シンボルセパレータ[ ^ ]挿入";
            this.btnInsertSep.UseVisualStyleBackColor = true;
            this.btnInsertSep.Click += new System.EventHandler(this.btnInsertSep_Click);
            // 
            // btnInsertFnc1
            // 
            this.btnInsertFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertFnc1.Location = new System.Drawing.Point(68, 52);
            this.btnInsertFnc1.Name = "btnInsertFnc1";
            this.btnInsertFnc1.Size = new System.Drawing.Size(92, 23);
            this.btnInsertFnc1.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertFnc1.TabIndex = 6;
            this.btnInsertFnc1.Text = "FNC1[ # ]挿入";
            this.btnInsertFnc1.UseVisualStyleBackColor = true;
            this.btnInsertFnc1.Click += new System.EventHandler(this.btnInsertFnc1_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear2.AutoSize = true;
            this.btnClear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear2.Location = new System.Drawing.Point(689, 28);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(39, 23);
            this.btnClear2.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnClear2.TabIndex = 5;
            this.btnClear2.Text = "クリア";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // txtData2
            // 
            this.txtData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData2.Location = new System.Drawing.Point(68, 30);
            this.txtData2.MaxLength = 1000;
            this.txtData2.Name = "txtData2";
            this.txtData2.Size = new System.Drawing.Size(615, 19);
            this.txtData2.TabIndex = 4;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(689, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputExpanded
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnInsertDollar);
            this.Controls.Add(this.btnInsertSep);
            this.Controls.Add(this.btnInsertFnc1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClear2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtData2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputExpanded";
            this.Size = new System.Drawing.Size(738, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label9;
        private CustomComponent.RGradientButton btnInsertDollar;
        private CustomComponent.RGradientButton btnInsertSep;
        private CustomComponent.RGradientButton btnInsertFnc1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private CustomComponent.RGradientButton btnClear2;
        private System.Windows.Forms.Label label2;
        private CustomComponent.RTextBox txtData2;
        private System.Windows.Forms.Label label1;
        private CustomComponent.RGradientButton btnClear;
        /// <summary>
        /// txtData holds the primary part and txtData2 the composite part. These two fields alone
        /// back Data1, Data2 and VerifyInputData.
        /// </summary>
        private CustomComponent.RTextBox txtData;

        #endregion
    }
}
