/*
 * Provides GS1 DataBar input as a WinForms control, with a 13-digit numeric field for the (01)
 * part and a free-text composite field. Each change to the digit field calls CalcCheckDigit, which
 * shows the check digit from RPrineRio.CalcCheckDigit in lblCheckDigit. A full entry with the
 * caret at the end also moves focus to the composite field. Three buttons insert marker characters
 * into the composite field through InsertData2Text. VerifyInputData checks the length and, for
 * LIMITED, the first digit. It then joins both parts with "|" and uses BarcodeOption to choose the
 * barcode type and option for RPrineRio.SBarVerifyData, throwing on any nonzero result. Of the
 * code-setting members, only BarcodeOption is stored.
 */
using System;
using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// GS1 DATA BAR入力コントロールクラス
    /// </summary>
    public class RBarcodeInputGS1DataBar : System.Windows.Forms.UserControl, IBarcodeInput
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RBarcodeInputGS1DataBar()
        {
            // Has to come first, because it creates txtData1, txtData2 and lblCheckDigit and
            // attaches txtData_TextChanged, which the following lines depend on.
            InitializeComponent();

            // The default code type is TRUNCATED, which VerifyInputData verifies exactly like
            // OMNIDIR.
            BarcodeOption = (int)EnumGS1DATABAR.BARCODE_TRUNCATED;
            // Overrides the Right alignment set in InitializeComponent.
            txtData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

            // Clears the sample value "1234567890123" and the placeholder check digit "9" that
            // InitializeComponent leaves in the controls.
            DataClear();
            // Emptying txtData1 in DataClear also fires txtData_TextChanged, so CalcCheckDigit
            // sees a length of 0 and blanks the label as well.
            DataClear2();
        }

        #endregion

        //バージョン
        private const string version = "2.00";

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
        public int BarcodeOption { get; set; }

        /// <summary>
        /// チェックデジットの種類を取得・設定します。
        /// </summary>
        public int CheckDigit
        {
            get
            {
                // The check digit type is fixed at 1, and assignments are discarded.
                return 1;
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
                // StartCode and StopCode are both fixed at -1, and assignments to either are
                // discarded.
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
                // Reads always return 0, and the setter discards the value.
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
                // The length limit that matters is txtData1.MaxLength (13), which both
                // CalcCheckDigit and VerifyInputData rely on.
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
                // Returns only the typed digits. The check digit shown in lblCheckDigit is not
                // appended, and VerifyInputData sends the digits alone before the "|".
                return txtData1.Text;
            }
            set
            {

                // CalcCheckDigit is called explicitly below, in addition to the
                // txtData_TextChanged path, so the label matches the new value after every
                // assignment.
                txtData1.Text = value;

                //チェックデジット計算
                this.CalcCheckDigit();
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
                // Unlike Data1, assigning the composite text triggers no recalculation, because
                // txtData2 has no TextChanged handler.
                txtData2.Text = value;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// data1の値が変化したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            //チェックデジット計算
            this.CalcCheckDigit();

            //最大桁まで入力されたらCompositeへ移動
            if (txtData1.Text.Length == txtData1.MaxLength && txtData1.SelectionStart == txtData1.MaxLength)
            {
                // Focus moves to the composite field only when all 13 digits are entered and the
                // caret is at the end. Editing earlier digits of a full entry does not jump.
                txtData2.Focus();
            }
        }

        /// <summary>
        /// 「クリア」ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // DataClear empties both the digits and the check digit label, and focus then returns
            // to the (01) field for re-entry.
            this.DataClear();
            txtData1.Focus();
        }

        /// <summary>
        /// データをクリアします。
        /// </summary>
        private void DataClear()
        {
            txtData1.Text = "";
            lblCheckDigit.Text = "";
        }

        /// <summary>
        /// 「クリア」ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            // Only the composite field is cleared. The (01) digits and their check digit stay.
            this.DataClear2();
            txtData2.Focus();
        }

        /// <summary>
        /// data2の値をクリアします。
        /// </summary>
        private void DataClear2()
        {
            txtData2.Text = "";
        }

        /// <summary>
        /// 「FNC1[#]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertFnc1_Click(object sender, EventArgs e)
        {
            // The three insert buttons differ only in the character they pass: "#" for FNC1, "^"
            // for the symbol separator and "$" for a line break in the visible text.
            this.InsertData2Text("#");
        }

        /// <summary>
        /// 「シンボルセパレータ[^]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertSep_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("^");
        }

        /// <summary>
        /// 「可視文字の改行[$]挿入」パターンボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertDollar_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("$");
        }

        /// <summary>
        /// Data2に文字を挿入
        /// </summary>
        /// <param name="insData"></param>
        private void InsertData2Text(string insData)
        {
            // Replaces the selection in txtData2 with insData, or inserts it at the caret. For
            // example, with text "AB", the caret at 2 and no selection, "^" gives "AB^" with the
            // caret at 3.
            string strData = "";
            int pos = 0;

            // With the caret at 0 the prefix stays empty, so the marker becomes the first
            // character.
            if (txtData2.SelectionStart > 0)
            {
                strData = txtData2.Text.Substring(0, txtData2.SelectionStart);
            }
            strData += insData;
            pos = strData.Length;
            // SelectionStart and SelectionLength are read before Text is reassigned, because that
            // assignment resets them. With the caret at the end, this appends an empty string.
            strData += txtData2.Text.Substring(txtData2.SelectionStart + txtData2.SelectionLength);

            txtData2.Text = strData;
            // Puts the caret right after the marker, so repeated clicks insert marks one after
            // another.
            txtData2.SelectionStart = pos;
            txtData2.SelectionLength = 0;
        }
        #endregion

        #region 関数
        /// <summary>
        /// チェックデジットを計算します。
        /// </summary>
        private void CalcCheckDigit()
        {
            //チェックデジット計算
            if (this.Data1.Length == 13)
            {
                // The digit is shown only for exactly 13 digits, which matches txtData1.MaxLength.
                // The 2 is passed as the library's option argument.
                lblCheckDigit.Text = RPrineRio.CalcCheckDigit(EnumBarcodes.GS1DATABAR, 2, this.Data1);
            }
            else
            {
                // Shorter or empty input blanks the label rather than showing a partial result.
                lblCheckDigit.Text = "";
            }
        }

        /// <summary>
        /// データ検証します。
        /// </summary>
        public void VerifyInputData()
        {
            //一次元桁数チェック
            if (txtData1.Text.Length != txtData1.MaxLength)
            {
                // The length must equal MaxLength (13). An empty entry fails here, so the
                // Substring(0, 1) in the next check always has a character to read.
                txtData1.Focus();
                throw new Exception("(01)の桁数が不正です。");
            }

            //梱包インジケータチェック
            if (txtData1.Text.Substring(0, 1) != "0" && txtData1.Text.Substring(0, 1) != "1"
                && this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_LIMITED)
            {
                // This check is reached only with the LIMITED option, when the first digit is
                // neither "0" nor "1".
                txtData1.Focus();
                throw new Exception("(01)の先頭1桁(梱包インジケータ)は「0」または「1」で入力してください。");
            }

            // If BarcodeOption matches none of the branches below, code stays -100, and the entry
            // is reported as an error.
            int code = -100;
            // For example, Data1 "0123456789012" with an empty composite part gives
            // "0123456789012|". An empty composite part is still sent to the verifier.
            string data = this.Data1 + "|" + this.Data2;
            // OMNIDIR and TRUNCATED are verified identically. STACKED and LIMITED use their own
            // barcode type, but all three of these pass OMNIDIR as the option.
            if (this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_OMNIDIR ||
                this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_TRUNCATED)
            {
                //GS1 Databar
                code = RPrineRio.SBarVerifyData(EnumBarcodes.GS1DATABAR, (int)EnumGS1DATABAR.BARCODE_OMNIDIR, data);
            }
            else if (this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_EXPANDED)
            {
                //GS1 Databar Expanded
                code = RPrineRio.SBarVerifyData(EnumBarcodes.GS1DATABAR, (int)EnumGS1DATABAR.BARCODE_EXPANDED, data);
            }
            else if (this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_STACKED || this.BarcodeOption == (int)EnumGS1DataBarOption.StackedOmnidirectional)
            {
                //GS1 Databar Stacked
                code = RPrineRio.SBarVerifyData(EnumBarcodes.GS1STACKED, (int)EnumGS1DATABAR.BARCODE_OMNIDIR, data);
            }
            else if (this.BarcodeOption == (int)EnumGS1DATABAR.BARCODE_LIMITED)
            {
                //GS1 Databar Limited
                code = RPrineRio.SBarVerifyData(EnumBarcodes.GS1LIMITED, (int)EnumGS1DATABAR.BARCODE_OMNIDIR, data);
            }

            //検証エラーの場合
            if (code != 0)
            {
                // Focus always returns to the (01) field, whichever part the error code concerns.
                txtData1.Focus();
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
        /// Leaves the sample text "1234567890123" in txtData1 and "9" in lblCheckDigit, which the
        /// constructor clears. TextChanged is attached after Text is set, so the sample text does
        /// not trigger a calculation during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtData1 = new CustomComponent.RNumTextBox();
            this.btnInsertDollar = new CustomComponent.RGradientButton();
            this.btnInsertSep = new CustomComponent.RGradientButton();
            this.btnInsertFnc1 = new CustomComponent.RGradientButton();
            this.btnClear2 = new CustomComponent.RGradientButton();
            this.txtData2 = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "(01)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Composite";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(470, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(258, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "括弧 () は可視文字に表示されますが、バーコードには";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(470, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(237, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "含まれません。含めるには [ ] で入力してください。";
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(164, 22);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 2;
            this.lblCheckDigit.Text = "9";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(470, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "Compositeについて";
            // 
            // txtData1
            // 
            this.txtData1.DataValue = 1234567890123D;
            this.txtData1.DataValueString = "1234567890123";
            this.txtData1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData1.IsEmptyPermit = true;
            this.txtData1.IsValueVerify = false;
            this.txtData1.Location = new System.Drawing.Point(68, 19);
            this.txtData1.MaxLength = 13;
            this.txtData1.MaxValue = 9999999999999D;
            this.txtData1.Name = "txtData1";
            this.txtData1.NumberFormat = "0";
            this.txtData1.Size = new System.Drawing.Size(90, 19);
            this.txtData1.TabIndex = 1;
            this.txtData1.Text = "1234567890123";
            this.txtData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData1.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnInsertDollar
            // 
            this.btnInsertDollar.AutoSize = true;
            this.btnInsertDollar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDollar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertDollar.Location = new System.Drawing.Point(316, 69);
            this.btnInsertDollar.Name = "btnInsertDollar";
            this.btnInsertDollar.Size = new System.Drawing.Size(143, 23);
            this.btnInsertDollar.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertDollar.TabIndex = 9;
            this.btnInsertDollar.Text = "可視文字の改行[ $ ]挿入";
            this.btnInsertDollar.UseVisualStyleBackColor = true;
            this.btnInsertDollar.Click += new System.EventHandler(this.btnInsertDollar_Click);
            // 
            // btnInsertSep
            // 
            this.btnInsertSep.AutoSize = true;
            this.btnInsertSep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertSep.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertSep.Location = new System.Drawing.Point(164, 69);
            this.btnInsertSep.Name = "btnInsertSep";
            this.btnInsertSep.Size = new System.Drawing.Size(146, 23);
            this.btnInsertSep.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertSep.TabIndex = 8;
            this.btnInsertSep.Text = "シンボルセパレータ[ ^ ]挿入";
            this.btnInsertSep.UseVisualStyleBackColor = true;
            this.btnInsertSep.Click += new System.EventHandler(this.btnInsertSep_Click);
            // 
            // btnInsertFnc1
            // 
            this.btnInsertFnc1.AutoSize = true;
            this.btnInsertFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertFnc1.Location = new System.Drawing.Point(68, 69);
            this.btnInsertFnc1.Name = "btnInsertFnc1";
            this.btnInsertFnc1.Size = new System.Drawing.Size(90, 23);
            this.btnInsertFnc1.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnInsertFnc1.TabIndex = 7;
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
            this.btnClear2.Location = new System.Drawing.Point(689, 42);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(39, 23);
            this.btnClear2.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnClear2.TabIndex = 6;
            this.btnClear2.Text = "クリア";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // txtData2
            // 
            this.txtData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData2.Location = new System.Drawing.Point(68, 44);
            this.txtData2.MaxLength = 1000;
            this.txtData2.Name = "txtData2";
            this.txtData2.Size = new System.Drawing.Size(615, 19);
            this.txtData2.TabIndex = 5;
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(181, 17);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputGS1DataBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtData1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnInsertDollar);
            this.Controls.Add(this.btnInsertSep);
            this.Controls.Add(this.btnInsertFnc1);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClear2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtData2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputGS1DataBar";
            this.Size = new System.Drawing.Size(738, 97);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomComponent.RGradientButton btnClear;
        private System.Windows.Forms.Label label1;
        private CustomComponent.RTextBox txtData2;
        private System.Windows.Forms.Label label2;
        private CustomComponent.RGradientButton btnClear2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCheckDigit;
        private CustomComponent.RGradientButton btnInsertDollar;
        private CustomComponent.RGradientButton btnInsertSep;
        private CustomComponent.RGradientButton btnInsertFnc1;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// An RNumTextBox with MaxLength 13 and MaxValue 9999999999999, so its length matches the
        /// 13-digit rule in CalcCheckDigit and VerifyInputData.
        /// </summary>
        private CustomComponent.RNumTextBox txtData1;

        #endregion
    }
}
