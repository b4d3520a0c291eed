/*
 * A user control that gathers the inputs for auto-numbered GS1 DataBar printing: a head string, a
 * serial start number padded to a chosen digit count, an increment, how many numbered labels and
 * copies, and a composite data string. Edits to the head, start, increment, add and copy fields
 * call SetCalcNum to refresh the read-only total and end-number boxes. Changing the digit count
 * rewrites the zero-pad pattern of the start and end boxes. VerifyInputData checks the (01)
 * lengths, then hands the combined string to the native verifier chosen by BarcodeOption and
 * throws on any failure.
 */
using System;
using System.Windows.Forms;
using CustomComponent;

namespace DalraNor.PrineRio.AutoInput
{
    /// <summary>
    /// 連続シンボル用　データ自動連番印字－コントロール
    /// </summary>
    public partial class RAutoInputGS1DataBar : System.Windows.Forms.UserControl, IAutoInputBarcode
    {
        /// <summary>
        /// バージョン
        /// </summary>
        private const string version = "2.00";

        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            get { return version; }
        }

        #region IJRAutoInput メンバ
        #region プロパティ

        /// <summary>
        /// オムニ／リミテッド
        /// </summary>
        public int BarcodeOption
        {
            // The only settable option; VerifyInputData checks 0 and 1 as GS1DATABAR mode 0, 2 as
            // GS1DATABAR mode 2, 3 as GS1STACKED and 4 as GS1LIMITED, and any other value makes
            // verification throw.
            get;
            set;
        }

        /// <summary>
        /// チェックディジット
        /// </summary>
        public int CheckDigit
        {
            // Always reports 1 and discards assignments, so the check digit cannot be changed
            // through this control.
            get { return 1; }
            set { }
        }

        /// <summary>
        /// リミテッド・スタート
        /// </summary>
        public int StartCode
        {
            // Always -1; the setter ignores its value, as does StopCode's.
            get { return -1; }
            set { }
        }

        /// <summary>
        /// リミテッド・ストップ
        /// </summary>
        public int StopCode
        {
            get { return -1; }
            set { }
        }

        /// <summary>
        /// ヘッド文字列
        /// </summary>
        public string HeadStr
        {
            // Raw text of txtData1; VerifyInputData requires its length plus the padded start
            // number's length to be exactly 13.
            get { return this.txtData1.Text; }
            set { this.txtData1.Text = value; }
        }

        /// <summary>
        /// 開始番号
        /// </summary>
        public int StartNum
        {
            // DataValue is a double, so the cast truncates any fraction.
            get { return (int)this.txtStartNum.DataValue; }
            set { this.txtStartNum.DataValue = value; } 
        }

        /// <summary>
        /// 連番桁数
        /// </summary>
        public int Format
        {
            // Digit count that the start and end boxes are zero-padded to; the designer limits the
            // field to 1 through 6.
            get { return (int)this.txtFormat.DataValue; }
            set { this.txtFormat.DataValue = value; }
        }

        /// <summary>
        /// 増加値
        /// </summary>
        public int IncNum
        {
            get { return (int)this.txtIncNum.DataValue; }
            set { this.txtIncNum.DataValue = value; }
        }

        /// <summary>
        /// 追加数
        /// </summary>
        public int AddNum
        {
            get { return (int)this.txtAddNum.DataValue; }
            set { this.txtAddNum.DataValue = value; }
        }

        /// <summary>
        /// コピー数
        /// </summary>
        public int CopyNum
        {
            get { return (int)this.txtCopyNum.DataValue; }
            set { this.txtCopyNum.DataValue = value; }
        }

        /// <summary>
        /// セグメント数
        /// </summary>
        public virtual int Seguments
        {
            // Always 0 with an ignored setter; being virtual, a derived control can supply a real
            // value.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// データ２
        /// </summary>
        public virtual string Data2
        {
            // Composite part; VerifyInputData appends it after a "|" separator.
            get { return this.txtData2.Text; }
            set { this.txtData2.Text = value; }
        }
        #endregion

        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RAutoInputGS1DataBar()
        {
            InitializeComponent();

            // Left-aligns the head field and empties it, replacing the designer's sample digits,
            // then restores the 5-digit format and matching "00000" patterns.
            this.txtData1.TextAlign = HorizontalAlignment.Left;
            this.txtData1.Text = "";

            this.txtFormat.DataValue = 5;
            this.txtStartNum.NumberFormat = "00000";
            this.txtEndNum.NumberFormat = "00000";
        }
        #endregion

        #region イベント

        /// <summary>
        /// 連番桁数が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFormat_TextChanged(object sender, EventArgs e)
        {
            // Builds a pattern of N zeros, e.g. a digit count of 5 gives "00000", so a start of 42
            // displays as "00042".
            string strNum = new String('0', (int)this.txtFormat.DataValue);

            this.txtStartNum.NumberFormat = strNum;
            this.txtEndNum.NumberFormat = strNum;
        }

        /// <summary>
        /// テキストの入力が終了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TextChanged(object sender, EventArgs e)
        {   
            // 計算値をセット
            this.SetCalcNum();

            // テキストボックスの場合、入力桁数が最大数と等しかったらTabキーを押したことにする
            if (((TextBox)sender).Text.Length == ((TextBox)sender).MaxLength)
            {
                // A field filled to its MaxLength moves focus to the next control in tab order,
                // e.g. typing the 12th head digit jumps ahead.
                this.ProcessTabKey(true);
            }
        }

        /// <summary>
        /// 計算値をセットする
        /// </summary>
        public void SetCalcNum()
        {
            // 総印字枚数
            this.txtSumNum.DataValue = this.txtAddNum.DataValue * this.txtCopyNum.DataValue;

            // 終了値
            if ((int)this.txtAddNum.DataValue == 1)
            {
                // The total is add count times copies, e.g. 4 × 3 = 12; with one label the end
                // number equals the start.
                this.txtEndNum.DataValue = this.txtStartNum.DataValue;
            }
            else
            {
                // End is the last of AddNum numbers stepped by IncNum, e.g. start 100, increment
                // 5, add 4 gives 100 + 5 × 3 = 115.
                this.txtEndNum.DataValue = this.txtStartNum.DataValue + this.txtIncNum.DataValue * (this.txtAddNum.DataValue - 1);
            }
        }

        #endregion

        /// <summary>
        /// “クリア”ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            // Empties the composite field and returns focus there for fresh input.
            this.txtData2.Text = "";
            this.txtData2.Focus();
        }

        /// <summary>
        /// “FNC1”ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertFnc1_Click(object sender, EventArgs e)
        {
            // Inserts the FNC1 marker at the caret through InsertData2Text; the separator and "$"
            // buttons work the same way.
            this.InsertData2Text("#");
        }

        /// <summary>
        /// “セパレート”ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertSep_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("^");
        }

        /// <summary>
        /// “$”ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertDollar_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("$");
        }

        /// <summary>
        /// データ２に文字列を挿入
        /// </summary>
        /// <param name="insData"></param>
        private void InsertData2Text(string insData)
        {
            // Replaces the current selection with insData and leaves the caret just after it, e.g.
            // "ABCD" with selection start 2 and length 1 becomes "AB#D" with the caret at 3.
            string frontStr = "";
            int toSelectPos = 0;

            // 次文字位置までの文字列
            if (this.txtData2.SelectionStart > 0)
            {
                // With the caret at position 0 nothing precedes the insert, so frontStr stays
                // empty.
                frontStr = this.txtData2.Text.Substring(0, this.txtData2.SelectionStart);
            }

            // 挿入文字列を加える
            frontStr += insData;

            // 次文字位置を保存
            toSelectPos = frontStr.Length;

            // 後続文字列を加える
            frontStr += this.txtData2.Text.Substring(this.txtData2.SelectionStart + this.txtData2.SelectionLength);

            // テキストにセット
            this.txtData2.Text = frontStr;
            // Assigning Text resets the selection, so the caret is placed again after the inserted
            // marker.
            this.txtData2.SelectionStart = toSelectPos;
            this.txtData2.SelectionLength = 0;
        }

        /// <summary>
        /// 入力データ検査
        /// </summary>
        public void VerifyInputData()
        {
            // 開始番号
            if ((txtData1.Text.Length + txtStartNum.Text.Length) != 13)
            {
                // Focus moves to the offending box before throwing; callers must catch the
                // exception to show its message.
                txtStartNum.Focus();
                throw new System.Exception("(01)の開始番号の桁数が不正です。");
            }

            // 終了番号
            if ((txtData1.Text.Length + txtEndNum.Text.Length) != 13)
            {
                txtEndNum.Focus();
                throw new System.Exception("(01)の終了番号の桁数が不正です。");
            }

            //リミテッドの場合、先頭1桁の検査
            if (txtData1.Text.Substring(0, 1) != "0" && txtData1.Text.Substring(0, 1) != "1"
                                                                    && this.BarcodeOption == 4)
            {
                // Because the start box holds at most 6 characters, a head that passed the checks
                // above is 7 to 12 characters long, so Substring(0, 1) has a character to read.
                txtData1.Focus();
                throw new System.Exception("(01)の先頭1桁(梱包インジケータ)は「0」または「1」で入力してください。");
            }

            // Sentinel kept when BarcodeOption is outside 0–4, so the nonzero check below then
            // throws.
            int retVal = -100;

            // Only the start number is verified, e.g. head "12345678" + "00042" + "|" + composite;
            // the end number's digits are checked only by length.
            string verifyStr = this.txtData1.Text + this.txtStartNum.Text + "|" + this.Data2;

            // オムニ
            if (BarcodeOption == 0 || BarcodeOption == 1)
            {
                retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1DATABAR, 0, verifyStr);
            } 
            // オムニトランケイテッド
            else if (this.BarcodeOption == 2)
            {
                retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1DATABAR, 2, verifyStr);
            } 
            //積層
            else if (this.BarcodeOption == 3)
            {
                retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1STACKED, 0, verifyStr);
            }
            //リミテッド
            else if (this.BarcodeOption == 4)
            {
                retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1LIMITED, 0, verifyStr);
            }

            // エラーが発生したら
            if (retVal != 0)
            {
                txtData1.Focus();
                // The message text comes from the native error code lookup.
                throw new System.Exception(RPrineRio.GetErrorMessge(retVal));
            }
        }
    }
}
