/*
 * Provides a CODE128 data entry control. The text box holds the data as typed, the clear button
 * empties it, and a second button opens an RBarcodeCode128CtrlCode form. That form's ClickCtrlCode
 * event inserts the chosen code string at the caret, replacing any selected text. VerifyInputData
 * sends the stored start code and the text to RPrineRio.SBarVerifyData and throws on any nonzero
 * result. The code form lives as long as this control and is closed and disposed by _Dispose,
 * which the designer Dispose calls first.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.BarcodeInput
{
    /// <summary>
    /// 
    /// 　CODE128入力コンポーネント用コントロールクラス
    /// 
    /// </summary>
    public partial class RBarcodeInputCode128 : UserControl ,IBarcodeInput 
    {
        /// <summary>
        /// A single form instance is created with the control and reused on every button press; its
        /// event handler is attached once, in the constructor.
        /// </summary>
        private RBarcodeCode128CtrlCode frmCtrlCode = new RBarcodeCode128CtrlCode();

        private string[] ctrls = new string[]
        {
            "SP","NUL","SOH","STX","ETX","EOT","ENQ","ACK",
            "BEL","BS","HT","LF","VT","FF","CR","SO",
            "SI","DLE","DC1","DC2","DC3","DC4","NAK","SYN",
            "ETB","CAN","EM","SUB","ESC","FS","GS","RS",
            "US","SHIFT","DEL","FNC1","FNC2","FNC3","FNC4","CODEA",
            "CODEC","CODEB"
        };

        //バージョン
        private const string version = "1.00";

        #region "バージョン"
        /// <summary>バージョン</summary>
        public string Version { get { return version; } }
        #endregion

        #region "バーコードオプション（CODE128では使用しない）"
        /// <summary>バーコードオプション（CODE128では使用しない)</summary>
        public int BarcodeOption { get { return -1; } set { } }
        #endregion

        #region "チェックディジット（CODE128では使用しない）"
        /// <summary>チェックディジット（CODE128では使用しない)</summary>
        public int CheckDigit { get { return -1; } set { } }
        #endregion

        #region "スタートコード"

        /// <summary>
        /// The start code is stored as given, with no range check, and is used only when
        /// VerifyInputData passes it to SBarVerifyData.
        /// </summary>
        public int StartCode
        {
            get { return startCode; }
            set
            {
                //スタートコードを更新
                this.startCode = value;
            }
        }

        /// <summary>
        /// Defaults to 0 until a caller sets StartCode.
        /// </summary>
        private int startCode = 0;

        #endregion

        #region "ストップコード（CODE128では使用しない）"
        /// <summary>ストップ（CODE128では使用しない)</summary>
        public int StopCode { get { return -1; } set { } }
        #endregion

        public RBarcodeInputCode128()
        {
            // Must run before the text box is touched below, because txtData is created here.
            InitializeComponent();

            //コード入力フォームにイベントハンドラを取り付ける
            frmCtrlCode.ClickCtrlCode += new RBarcodeCode128CtrlCode.ClickCtrlCodeEventHandler(btnFrmCtrlCode_Click);

            //テキストボックスは空白
            this.txtData.Text = "";
        }


        protected void _Dispose(bool disposing)
        {
            //コード入力フォームを破棄
            if (this.frmCtrlCode != null)
            {
                // The form is closed before disposal so an open window is removed first; setting
                // the field to null makes a second _Dispose call do nothing.
                this.frmCtrlCode.Close();
                this.frmCtrlCode.Dispose();
                this.frmCtrlCode = null;
            }
        }

        /// <summary>
        ///  クリアボタンの処理
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtData.Text = "";
            // Focus returns to the box so typing can resume straight after clearing.
            this.txtData.Focus();
        }


        /// <summary>
        /// バーコードデータを入力するテキストボックスからフォーカスが
        /// 外れた場合に選択状態を解除する
        /// 
        /// </summary>
        private void txtData_Leave(object sender, EventArgs e)
        {
            // Leaves the caret position (SelectionStart) in place but drops the selected length,
            // so a later insertion from the code form goes in at the caret without replacing text.
            this.txtData.SelectionLength = 0;
        }

        /// <summary>
        /// 特殊ボタンの押下処理
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            if (!this.frmCtrlCode.Visible)
            {
                // Shown modeless with this control as owner; the Visible check avoids calling Show
                // again while the form is already open.
                frmCtrlCode.Show(this);
            }
        }

        /// <summary>
        /// コード入力フォーム内のコードのクリック処理
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// <param name="code"></param>
        private void btnFrmCtrlCode_Click(object sender, string code)
        {
            // Rebuilds the text as prefix + code + suffix. For example, with text "ABCDEF",
            // SelectionStart 2, SelectionLength 1 and code "X": prefix "AB", bc "ABX", cstart 3,
            // suffix "DEF", giving "ABXDEF" with the caret after X.
            int cstart = 0;
            string bc = "";

            //現在のテキストボックスカーソル位置より前のコードを取得
            if (this.txtData.SelectionStart > 0)
            {
                bc += this.txtData.Text.Substring(0, this.txtData.SelectionStart);
            }
            
            //選択した種類のコードをテキストに追加
            bc += code;

            //カーソルを移動
            cstart = bc.Length;

            //現在のテキストボックスカーソル位置にあるコードを取得
            bc += this.txtData.Text.Substring(this.txtData.SelectionStart + this.txtData.SelectionLength);

            //表示データを更新
            this.txtData.Text = bc;

            //カーソルを移動
            this.txtData.SelectionStart = cstart;
            // The caret is placed right after the inserted code, so repeated clicks append codes
            // in sequence.
            this.txtData.SelectionLength = 0;
        }

        #region "エラーチェック"

        /// <summary>
        /// 入力したバーコードのデータチェック
        /// エラーがあった場合に場合はExceptionをスローする。
        /// </summary>
        public void VerifyInputData()
        {
            // A return of 0 means the data is accepted; any other value is an error code for
            // GetErrorMessge.
            int ret = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.CODE128, 
                                                this.startCode,
                                                this.Data1);

            if (ret != 0)
            {
                //エラーメッセージを表示する
                txtData.Focus();
                // Focus is set before throwing, so the caller catching the exception finds the
                // offending box active.
                throw new Exception(RPrineRio.GetErrorMessge(ret));
            }
        }
        #endregion

        /// <summary>
        /// データ その１
        /// </summary>
        public virtual String Data1
        {
            // Data1 is the text box contents exactly, with no trimming or conversion.
            get { return txtData.Text; }
            set { txtData.Text = value; }
        }

        /// <summary>
        /// データ その２
        /// </summary>
        public virtual String Data2
        {
            // CODE128 here has a single data field, so reads return empty and writes are dropped.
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
            // Reads always return 0 and writes are ignored; the text box length is not reported
            // here.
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
