/*
 * A user control for entering a header digit string and a sequential number range, exposing the
 * entered values through interface properties backed by its numeric text boxes. Edits to the start
 * number, increment, add count or copy count run SetCalcNum, which fills the read-only end number
 * and total count, and move focus to the next field once a box is full. The digit-count field sets
 * the zero-padding of the start and end numbers. VerifyInputData checks both lengths against the
 * header, then sends header plus start number to the library check.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput {
    public partial class RAutoInputUpcA : UserControl, IAutoInputBarcode {
        private int checkDigit = 2;

        private const string version = "2.00";
        public string Version { get { return version; } }

        /// <summary>
        /// Members this control does not use return fixed values, and their setters discard what
        /// they are given.
        /// </summary>
        public int BarcodeOption { set { return; } get { return -1; } }

        public int CheckDigit {
            get {
                return checkDigit;
            }
            set {
                checkDigit = value;
            }
        }

        public int StartCode { set { return; } get { return -1; } }
        public int StopCode { set { return; } get { return -1; } }

        public String HeadStr {
            get {
                return txtData.Text;
            }
            set {
                txtData.Text = value;
            }
        }

        /// <summary>
        /// DataValue is a double, so the cast truncates any fractional part.
        /// </summary>
        public int StartNum {
            get {
                return (int)txtStartNum.DataValue;
            }
            set {
                txtStartNum.DataValue = value;
            }
        }
        public int Format {
            get {
                return (int)txtFormat.DataValue;
            }
            set {
                txtFormat.DataValue = value;
            }
        }

        public int IncNum {
            get {
                return (int)txtIncNum.DataValue;
            }
            set {
                txtIncNum.DataValue = value;
            }
        }

        public int AddNum {
            get {
                return (int)txtAddNum.DataValue;
            }
            set {
                txtAddNum.DataValue = value;
            }
        }

        public int CopyNum {
            get {
                return (int)txtCopyNum.DataValue;
            }
            set {
                txtCopyNum.DataValue = value;
            }
        }

        public virtual int Seguments { set { return; } get { return 0; } }
        public virtual String Data2 { set { return; } get { return ""; } }

        /// <summary>
        /// The designer leaves sample text in txtData, so it is cleared here; the padding is reset
        /// to five zeros to match the five-digit default.
        /// </summary>
        public RAutoInputUpcA() {

            InitializeComponent();

            txtData.TextAlign = HorizontalAlignment.Left;
            txtData.Text = "";

            txtFormat.DataValue = 5;
            txtStartNum.NumberFormat = "00000";
            txtEndNum.NumberFormat = "00000";

        }

        /// <summary>
        /// The digit count becomes a zero-padding format: 5 gives "00000", so a start number of 42
        /// shows as "00042". Values wider than the format still show in full, for example 123456
        /// under "00000".
        /// </summary>
        private void txtFormat_TextChanged(object sender, EventArgs e) {

            String wnum = new string('0', (Int32)txtFormat.DataValue);
            txtStartNum.NumberFormat = wnum;
            txtEndNum.NumberFormat = wnum;

        }

        private void txtNum_TextChanged(object sender, EventArgs e) {
            SetCalcNum();

            // The cast requires every control wired to this handler to derive from TextBox. When
            // the text reaches MaxLength, focus moves forward in tab order.
            TextBox wtxt = (TextBox)sender;
            if (wtxt.Text.Length == wtxt.MaxLength) {
                ProcessTabKey(true);
            }

        }

        /// <summary>
        /// Example: start 100, increment 2, add count 5 and copy count 3 give end 100 + 2 × 4 = 108
        /// and total 15. An add count of 1 makes the end equal the start.
        /// </summary>
        public void SetCalcNum() {

            txtSumNum.DataValue = txtAddNum.DataValue * txtCopyNum.DataValue;

            if ((Int32)txtAddNum.DataValue == 1) {
                txtEndNum.DataValue = txtStartNum.DataValue;
            }
            else {
                txtEndNum.DataValue = txtStartNum.DataValue + txtIncNum.DataValue * (txtAddNum.DataValue - 1);
            }
        }

        /// <summary>
        /// 入力チェック
        /// エラーなら例外を発行する
        /// </summary>
        public void VerifyInputData() {

            // The lengths are checked on the displayed, zero-padded text, so the digit-count
            // setting decides whether header plus number reaches the required length.
            if (txtData.Text.Length + txtStartNum.Text.Length != REnum.DATA_LENGTH_UPCA_WITHOUT_CD) {
                txtStartNum.Focus();
                throw new Exception("開始番号の桁数が不正です。");
            }

            if (txtData.Text.Length + txtEndNum.Text.Length != REnum.DATA_LENGTH_UPCA_WITHOUT_CD) {
                txtEndNum.Focus();
                throw new Exception("終了番号の桁数が不正です。");
            }


            // Only the start number is passed to the library check; the end number is checked only
            // for length.
            string wIN = txtData.Text + txtStartNum.Text;
            int ret = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.UPC_A, this.CheckDigit, wIN);
            if (ret != 0) {
                txtData.Focus();
                throw new Exception(RPrineRio.GetErrorMessge(ret));
            }

        }

    }
}
