/*
 * A user control for entering a fixed-length data string and a copy count, showing the computed
 * check digit in a label. Editing the data, setting HeadStr or setting CheckDigit all recompute
 * the label through CalcCheckDigit, which blanks it unless the data has exactly the required
 * length. The control has no numbering, so IncNum and AddNum return 1, the other numbering members
 * return fixed values, and their setters do nothing. VerifyInputData enforces the exact length and
 * then the library check, throwing with focus on the data field.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput {
    public partial class RAutoInputUpcE : UserControl, IAutoInputBarcode {

        private int checkDigit = 2;

        private const string version = "2.00";
        public string Version { get { return version; } }
        public int BarcodeOption { set { return; } get { return -1; } }

        public int CheckDigit {
            get {
                return checkDigit;
            }
            set {
                // The label is recomputed so it reflects the new check digit mode right away.
                checkDigit = value;
                CalcCheckDigit();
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
                CalcCheckDigit();
            }
        }

        public int StartNum { set { return; } get { return -1; } }
        public int Format { set { return; } get { return -1; } }

        public int IncNum { set { return; } get { return 1; } }

        public int AddNum { set { return; } get { return 1; } }

        public int CopyNum {
            get {
                return (int)txtCopyNum.DataValue;
            }
            set {
                txtCopyNum.DataValue = value;
            }
        }

        public virtual int Seguments { set { return; } get { return 0; } }
        public virtual String Data { get { return txtData.Text; } }

        public virtual String Data2 { set { return; } get { return ""; } }


        /// <summary>
        /// DataClear removes the designer's sample data, so the control starts empty.
        /// </summary>
        public RAutoInputUpcE() {

            InitializeComponent();

            txtData.TextAlign = HorizontalAlignment.Left;
            DataClear();

        }

        private void btnClear_Click(object sender, EventArgs e) {
            DataClear();
            txtData.Focus();
        }

        /// <summary>
        /// Resets the data, the displayed check digit and the copy count to its minimum of 1.
        /// </summary>
        private void DataClear() {

            txtData.Text = "";
            lblCheckDigit.Text = "";
            txtCopyNum.DataValue = 1;

        }

        #region CalcCheckDigit チェックデジットの計算
        private void txtData_TextChanged(object sender, EventArgs e) {

            CalcCheckDigit();

            // Once the data box is full, focus jumps straight to the copy count.
            if (txtData.Text.Length == txtData.MaxLength) {
                txtCopyNum.Focus();
            }

        }

        public void CalcCheckDigit() {

            if (Data.Length == REnum.DATA_LENGTH_UPCE_WITHOUT_CD) {
                lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.UPC_E, this.CheckDigit, Data);
            }
            else {
                lblCheckDigit.Text = "";
            }
        }
        #endregion CalcCheckDigit

        /// <summary>
        /// Does nothing, because this control has no end number or total to derive.
        /// </summary>
        public void SetCalcNum() {

            return;

        }

        /// <summary>
        /// 入力チェック
        /// エラーなら例外を発行する
        /// </summary>
        public void VerifyInputData() {

            // Shorter or longer data is rejected before the library is called.
            if (txtData.Text.Length != REnum.DATA_LENGTH_UPCE_WITHOUT_CD) {
                txtData.Focus();
                throw new Exception("桁数が不正です。");
            }

            string wIN = txtData.Text;
            int ret = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.UPC_E, this.CheckDigit, wIN);
            if (ret != 0) {
                txtData.Focus();
                throw new Exception(RPrineRio.GetErrorMessge(ret));
            }

        }
    }
}
