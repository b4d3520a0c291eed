/*
 * Provides a CODE39 entry control where the user types data without the start/stop asterisks.
 * Every text change, and every change of the CheckDigit mode, recomputes the check digit through
 * RPrineRio.CalcCheckDigit and shows it in lblCheckDigit. For that calculation the data is wrapped
 * in asterisks. VerifyInputData sends the mode and the unwrapped text to SBarVerifyData; a nonzero
 * result focuses the box and throws the matching message.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 
    /// 　CODE39入力コンポーネント用コントロールクラス
    /// 
    /// </summary>

    public partial class RBarcodeInputCode39 : UserControl, IBarcodeInput
    {
        //バージョン
        private const string version = "1.00";

        #region "バージョン"
        /// <summary>バージョン</summary>
        public string Version { get { return version; } }
        #endregion

        #region "バーコードオプション（CODE39では使用しない）"
        /// <summary>バーコードオプション（CODE39では使用しない）</summary>
        public int BarcodeOption { get { return -1; } set { } }
        #endregion

        #region "チェックディジット"

        /// <summary>チェックディジット</summary>
        public int CheckDigit
        {
            // Setting the mode recomputes right away, so the label never shows a digit computed
            // under the old mode.
            get { return checkDigit; }
            set
            {
                //チェックディジットを更新
                this.checkDigit = value;

                //チェックデジットを再計算
                this.CaclCheckDigit();

            }
        }

        /// <summary>
        /// Defaults to 1; the value is passed unchanged to both CalcCheckDigit and SBarVerifyData.
        /// </summary>
        private int checkDigit = 1;
        #endregion

        #region "スタートコード（CODE39では使用しない）"
        /// <summary>スタートコード（CODE39では使用しない）</summary>
        public int StartCode{get { return -1; } set { }}
        #endregion

        #region "ストップコード（CODE39では使用しない）"
        /// <summary>ストップ（CODE39では使用しない）</summary>
        public int StopCode { get { return -1; } set { } }
        #endregion

        /// <summary>
        /// DataClear is needed after InitializeComponent because the designer leaves placeholder
        /// text "9" in the label, and the text box starts empty, so no TextChanged would clear it.
        /// </summary>
        public RBarcodeInputCode39()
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

            //編集フォーカスをテキストボックスに設定
            this.txtData.Focus();
        }

        #region "エラーチェック"

        /// <summary>
        /// 入力したバーコードのデータチェック
        /// エラーがあった場合に場合はExceptionをスローする。
        /// </summary>
        public void VerifyInputData()
        {
            // The data is passed here without asterisks, unlike the check digit calculation.
            int ret = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.CODE39,
                                                this.checkDigit,
                                                this.Data1);

            if (ret != 0)
            {
                //エラーメッセージを表示する
                txtData.Focus();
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
            //チェック桁の再計算
            this.CaclCheckDigit();
        }

        /// <summary>
        /// データボックスの初期化
        /// </summary>
        private void DataClear()
        {
            //入力欄をクリア
            this.txtData.Text = "";

            //チェック桁をクリア
            this.lblCheckDigit.Text = "";

        }

        /// <summary>
        /// チェックデジットの計算
        /// </summary>
        public void CaclCheckDigit()
        {
            //データボックスの内容からチェック桁を計算
            if (this.Data1.Length > 0)
            {
                // For data "ABC" the calculation receives "*ABC*" with the current checkDigit
                // mode, and its returned string is shown as is.
                this.lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.CODE39,this.checkDigit,
                                                                    "*" + this.Data1 + "*");
            }
            else
            {
                // Empty data shows no digit and skips the calculation entirely.
                this.lblCheckDigit.Text = "";
            }
        }
        #endregion


        /// <summary>
        /// データ その１
        /// </summary>
        public virtual String Data1
        {
            // Setting Data1 raises TextChanged when the text differs, which updates the check
            // digit label.
            get { return txtData.Text; }
            set { txtData.Text = value; }
        }

        /// <summary>
        /// データ その２
        /// </summary>
        public virtual String Data2
        {
            // CODE39 uses one data field; reads return empty and writes are dropped.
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
            // Reads always return 0 and writes are ignored.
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
