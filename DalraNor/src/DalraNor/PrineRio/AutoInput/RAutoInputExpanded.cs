/*
 * A user control that pairs a serial-number input (the embedded autoNum control) with a free-text
 * Composite field for the GS1 Expanded barcode. The header, start number, digit count, increment,
 * count and copy properties read and write autoNum directly, so this control stores none of them.
 * Three buttons put the characters #, ^ and $ at the caret of the Composite box through
 * InsertData2Text. VerifyInputData has the library check the first serial value joined to the
 * Composite text, then hands the end-number check to autoNum.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput
{
    /// <summary>
    /// 拡張型(Expanded)の連番入力。先頭文字(AI付きデータ)と連番はRAutoInputNum、その下にComposite。
    /// </summary>
    public partial class RAutoInputExpanded : System.Windows.Forms.UserControl, IAutoInputBarcode
    {
        /// <summary>
        /// セグメント数（初期値は22）
        /// </summary>
        private int seguments = 22;

        /// <summary>
        /// バーコードのオプション情報を出力
        /// (このバーコードには含まれないのでダミーデータ)
        /// </summary>
        public int BarcodeOption { get { return -1; } set { } }
        /// <summary>
        /// チェックデジットを出力
        /// (1で固定。設定値は無視する)
        /// </summary>
        public int CheckDigit { get { return 1; } set { } }
        /// <summary>
        /// スタートコードを出力
        /// (このバーコードには含まれないのでダミーデータ)
        /// </summary>
        public int StartCode { get { return -1; } set { } }
        /// <summary>
        /// 終了コードを出力
        /// (このバーコードには含まれないのでダミーデータ)
        /// </summary>
        public int StopCode { get { return -1; } set { } }
        /// <summary>
        /// ヘッド文字列
        /// </summary>
        public string HeadStr
        {
            // Pass-through to autoNum, like the five number properties below.
            get { return this.autoNum.HeadStr; }
            set { this.autoNum.HeadStr = value; }
        }
        /// <summary>
        /// 開始番号
        /// </summary>
        public int StartNum
        {
            get { return this.autoNum.StartNum; }
            set { this.autoNum.StartNum = value; }
        }
        /// <summary>
        /// 連番桁数
        /// </summary>
        public int Format
        {
            get { return this.autoNum.Format; }
            set { this.autoNum.Format = value; }
        }
        /// <summary>
        /// 増加値
        /// </summary>
        public int IncNum
        {
            get { return this.autoNum.IncNum; }
            set { this.autoNum.IncNum = value; }
        }
        /// <summary>
        /// 追加数
        /// </summary>
        public int AddNum
        {
            get { return this.autoNum.AddNum; }
            set { this.autoNum.AddNum = value; }
        }
        /// <summary>
        /// コピー数
        /// </summary>
        public int CopyNum
        {
            get { return this.autoNum.CopyNum; }
            set { this.autoNum.CopyNum = value; }
        }
        /// <summary>
        /// セグメント数
        /// 入力データ検査のときにSBarVerifyDataのオプションとして渡す（初期値は22）
        /// </summary>
        public virtual int Seguments
        {
            // VerifyInputData reads the field and not this property, so overriding Seguments does
            // not change what gets verified.
            get { return seguments; }
            set { seguments = value; }
        }
        /// <summary>
        /// データ２（Composite）
        /// </summary>
        public virtual string Data2
        {
            // Reads the text box live, so the value is whatever is on screen at the moment of the
            // call.
            get { return this.txtData2.Text; }
            set { this.txtData2.Text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RAutoInputExpanded()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 計算値をセットする
        /// </summary>
        public void SetCalcNum()
        {
            // Forwards to autoNum, which holds the serial settings.
            this.autoNum.SetCalcNum();
        }

        /// <summary>
        /// “クリア”ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            // Focus goes back to the box so the user can type new Composite text straight away.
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
            // Rebuilds the text as the part before the selection, then the marker, then the part
            // after the selection, so any selected text is replaced. Example: text AB12 with start
            // 1 and length 2 gives A plus # = A#, caret position 2, plus the tail 2, which makes
            // A#2 with the caret after #.
            string frontStr = "";
            if (this.txtData2.SelectionStart > 0)
            {
                frontStr = this.txtData2.Text.Substring(0, this.txtData2.SelectionStart);
            }
            frontStr += insData;
            int toSelectPos = frontStr.Length;
            frontStr += this.txtData2.Text.Substring(this.txtData2.SelectionStart + this.txtData2.SelectionLength);

            this.txtData2.Text = frontStr;
            this.txtData2.SelectionStart = toSelectPos;
            // A zero length leaves a plain caret instead of a selection.
            this.txtData2.SelectionLength = 0;
        }

        /// <summary>
        /// 入力データ検査。最初の連番だけをCompositeと"|"でつないで検査し、終了番号も検査する。
        /// </summary>
        public void VerifyInputData()
        {
            // Only the first serial value is joined to the Composite text with |. With start data
            // S and an empty Composite, the library receives S|. The segment count goes in as the
            // option argument.
            int retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1EXPANDED, this.seguments, this.autoNum.GetStartData + "|" + this.Data2);
            if (retVal != 0)
            {
                throw new System.Exception(RPrineRio.GetErrorMessge(retVal));
            }
            // Reached only when the library returned 0, because any other code has already thrown.
            this.autoNum.VerifyInputData();
        }
    }
}
