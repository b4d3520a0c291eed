/*
 * Provides a control for entering a 43-digit value for CONVENIENCE128 codes. The digits are split
 * across seven numeric boxes with MaxLength 2, 6, 21, 1, 6, 1 and 6, which sum to 43. Data1 joins
 * the boxes in that order and splits a 43-character value back into them. Each edit recomputes the
 * check digit only once all 43 digits are present. Filling a box to its MaxLength moves focus on
 * with the Tab key logic. VerifyInputData calls SBarVerifyData and, for error -102, focuses the
 * first box that is not full before throwing.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 
    /// 　コンビニ用のCODE128入力コンポーネント用コントロールクラス
    /// 
    /// </summary>

    public partial class RBarcodeInputConvenience : UserControl, IBarcodeInput
    {
        //バージョン
        private const string version = "1.00";

        #region "バージョン"
        /// <summary>バージョン</summary>
        public string Version { get { return version; } }
        #endregion

        #region "バーコードオプション（コンビニでは使用しない）"
        /// <summary>バーコードオプション（コンビニでは使用しない）</summary>
        public int BarcodeOption { get { return -1; } set { } }
        #endregion

        #region "チェックディジット（コンビニ用では使用しない）"
        /// <summary>チェックディジット（コンビニ用では使用しない）</summary>
        public int CheckDigit { get { return -1; } set { } }
        #endregion

        #region "スタートコード（コンビニ用では使用しない）"
        /// <summary>スタートコード</summary>
        public int StartCode { get { return -1; } set { } }
        #endregion

        #region "ストップ（コンビニ用では使用しない）"
        /// <summary>ストップ</summary>
        public int StopCode { get { return -1; } set { } }
        #endregion

        /// <summary>
        /// DataClear replaces the designer's placeholder values (such as "999999") with empty boxes
        /// and clears the label.
        /// </summary>
        public RBarcodeInputConvenience()
        {
            //コンポーネントの初期化
            InitializeComponent();

            //テキストボックスのクリア
            this.DataClear();
        }

        /// <summary>
        ///  データボックスクリアボタンを押した時の処理
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //テキストボックスのクリア
            this.DataClear();
        }

        #region "エラーチェック"

        /// <summary>
        /// 入力したバーコードのデータチェック
        /// エラーがあった場合に場合はExceptionをスローする。
        /// </summary>
        public void VerifyInputData()
        {
            // The fixed value 1 is passed here, while the check digit calculation in
            // txtData_TextChanged passes 2.
            int ret = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.CONVENIENCE128,
                                                1,
                                                this.Data1);

            // Error -102 is handled by looking for the first short box; every other error focuses
            // txtData1, and the exception is thrown in both cases.
            if (ret != 0)
            {
                //エラーの種類によってフォーカスを移動するテキストボックスを変更する
                if (ret == -102)
                {
                    //桁数が足りない最初の欄にフォーカスを設定
                    if (this.txtData1.Text.Length != this.txtData1.MaxLength)
                    {
                        // Boxes are checked in data order, 1 through 7; if every box is full, no
                        // focus change happens for -102.
                        this.txtData1.Focus();
                    }
                    else if (this.txtData2.Text.Length != this.txtData2.MaxLength)
                    {
                        this.txtData2.Focus();
                    }
                    else if (this.txtData3.Text.Length != this.txtData3.MaxLength)
                    {
                        this.txtData3.Focus();
                    }
                    else if (this.txtData4.Text.Length != this.txtData4.MaxLength)
                    {
                        this.txtData4.Focus();
                    }
                    else if (this.txtData5.Text.Length != this.txtData5.MaxLength)
                    {
                        this.txtData5.Focus();
                    }
                    else if (this.txtData6.Text.Length != this.txtData6.MaxLength)
                    {
                        this.txtData6.Focus();
                    }
                    else if (this.txtData7.Text.Length != this.txtData7.MaxLength)
                    {
                        // txtData7 is the last box, so reaching here means boxes 1 through 6 are
                        // all full.
                        this.txtData7.Focus();
                    }

                }
                else
                {
                    //それ以外のエラーは、常に最初の欄にフォーカスを設定
                    this.txtData1.Focus();
                }

                //エラーメッセージを表示する
                
                throw new Exception(RPrineRio.GetErrorMessge(ret));
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// データボックスの内容更新時の処理
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // 43 is the sum of the seven MaxLengths; for example, with box 3 holding 20 of its 21
            // digits, Data1 is 42 long and the label is blanked.
            if (this.Data1.Length == 43)
            {
                //全桁が入力された場合は、チェック桁を計算する
                this.lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.CONVENIENCE128, 2, 
                                                                    this.Data1);
            }
            else
            {
                //全桁が入力されていない場合は、空をセットする
                this.lblCheckDigit.Text = "";
            }

            //テキストボックスが入力された文字数が最大値になった場合に、次のコントロールへフォーカスを移動する
            TextBox txt = (TextBox)sender;
            // An empty box never matches, because every MaxLength is at least 1. Filling boxes
            // through the Data1 setter also reaches this point, so that assignment moves focus
            // too.
            if (txt.Text.Length == txt.MaxLength)
            {
                // ProcessTabKey(true) moves to the next control in tab order, which follows the
                // box order and then reaches the clear button.
                this.ProcessTabKey(true);
            }

        }

        /// <summary>
        /// データボックスの初期化
        /// </summary>
        private void DataClear()
        {
            //入力欄をクリア
            this.txtData1.Text = "";
            // Each assignment raises TextChanged; with the total under 43 digits, that handler
            // blanks the label each time.
            this.txtData2.Text = "";
            this.txtData3.Text = "";
            this.txtData4.Text = "";
            this.txtData5.Text = "";
            this.txtData6.Text = "";
            this.txtData7.Text = "";

            //チェック桁をクリア
            this.lblCheckDigit.Text = "";

            //先頭の編集欄にフォーカスを移動
            this.txtData1.Focus();
        }

        #endregion

        /// <summary>
        /// データ その１
        /// </summary>
        public virtual String Data1
        {
            // Empty or partly filled boxes shorten the result, so any length below 43 means digits
            // are missing.
            get { return this.txtData1.Text + this.txtData2.Text +
                         this.txtData3.Text + this.txtData4.Text + 
                         this.txtData5.Text + this.txtData6.Text + 
                         this.txtData7.Text; }

            // A null value throws on value.Length, because it is dereferenced before any check.
            set
            {
                // Splits by MaxLength: characters 0-1, 2-7, 8-28, 29, 30-35, 36 and 37-42 go to
                // boxes 1 to 7.
                if (value.Length == 43)
                {
                    int pos = 0;
                    this.txtData1.Text = value.Substring(pos,this.txtData1.MaxLength);
                    pos += this.txtData1.MaxLength;
                    this.txtData2.Text = value.Substring(pos, this.txtData2.MaxLength);
                    pos += this.txtData2.MaxLength;
                    this.txtData3.Text = value.Substring(pos, this.txtData3.MaxLength);
                    pos += this.txtData3.MaxLength;
                    this.txtData4.Text = value.Substring(pos, this.txtData4.MaxLength);
                    pos += this.txtData4.MaxLength;
                    this.txtData5.Text = value.Substring(pos, this.txtData5.MaxLength);
                    pos += this.txtData5.MaxLength;
                    this.txtData6.Text = value.Substring(pos, this.txtData6.MaxLength);
                    pos += this.txtData6.MaxLength;
                    this.txtData7.Text = value.Substring(pos, this.txtData7.MaxLength);
                }
                else
                {
                    // Any other length, including an empty string, clears all seven boxes.
                    this.txtData1.Text = "";
                    this.txtData2.Text = "";
                    this.txtData3.Text = "";
                    this.txtData4.Text = "";
                    this.txtData5.Text = "";
                    this.txtData6.Text = "";
                    this.txtData7.Text = "";
                }
            }
        }

        /// <summary>
        /// データ その２
        /// </summary>
        public virtual String Data2
        {
            // This layout uses a single data field; reads return empty and writes are dropped.
            get { return ""; }
            set { }
        }

        /// <summary>
        /// セグメント
        /// </summary>
        public virtual int Seguments
        {
            // Reads always return 0 and writes are ignored.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// データ入力長さ
        /// </summary>
        public virtual int DataInputLength
        {
            // Reads always return 0 and writes are ignored; the 43-digit length is checked in
            // code, not reported here.
            get
            {
                return 0;
            }
            set
            {

            }
        }
    }
}
