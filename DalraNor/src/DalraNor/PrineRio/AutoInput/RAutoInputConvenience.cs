/*
 * Provides an input panel for a 43-digit barcode split across seven numeric boxes, plus a copy
 * count. The boxes' texts are concatenated in fixed order into Data, which feeds both the live
 * check-digit label on each text change and the validation in VerifyInputData. HeadStr lets
 * callers read or load the same 43-character string, splitting it by each box's MaxLength. Members
 * with constant getters return fixed values and ignore assignments.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput
{
    public partial class RAutoInputConvenience : UserControl, IAutoInputBarcode
    {
        private const string version = "1.00";
        #region プロパティ
        /// <summary>
        /// バージョン情報
        /// </summary>
        public string Version
        {
            get { return version; }
        }

        private int barcodeOption = 1;
        public int BarcodeOption { get { return barcodeOption; } set { barcodeOption = value; } }

        public int CheckDigit { get { return -1; } set { } }

        public int StartCode { get { return -1; } set { } }

        public int StopCode { get { return -1; } set { } }
        #endregion

        #region 独自プロパティ
        public string HeadStr
        {
            // Concatenation in box order gives the same string as Data; a fully filled set is
            // 2+6+21+1+6+1+6 = 43 characters.
            get { return txtData1.Text + txtData2.Text + txtData3.Text + txtData4.Text + txtData5.Text + txtData6.Text + txtData7.Text; }
            set
            { 
                // Only a string of exactly 43 characters is split; any other length, including
                // empty, blanks every box, and a null value throws on the Length check.
                if (value.Length == 43)
                {
                    // i is the running offset: widths 2, 6, 21, 1, 6, 1, 6 put txtData3 at offsets
                    // 8 to 28 and txtData7 at 37 to 42. Each assignment that changes a box's text
                    // raises txtData_TextChanged, so the check digit is recomputed once the last
                    // box completes the 43 characters.
                    int i = 0;
                    txtData1.Text = value.Substring(i, txtData1.MaxLength); i += txtData1.MaxLength;
                    txtData2.Text = value.Substring(i, txtData2.MaxLength); i += txtData2.MaxLength;
                    txtData3.Text = value.Substring(i, txtData3.MaxLength); i += txtData3.MaxLength;
                    txtData4.Text = value.Substring(i, txtData4.MaxLength); i += txtData4.MaxLength;
                    txtData5.Text = value.Substring(i, txtData5.MaxLength); i += txtData5.MaxLength;
                    txtData6.Text = value.Substring(i, txtData6.MaxLength); i += txtData6.MaxLength;
                    txtData7.Text = value.Substring(i, txtData7.MaxLength);
                }
                else 
                {
                    txtData1.Text = "";
                    txtData2.Text = "";
                    txtData3.Text = "";
                    txtData4.Text = "";
                    txtData5.Text = "";
                    txtData6.Text = "";
                    txtData7.Text = "";
                }
            }
        }

        public int StartNum { get { return -1; } set { } }

        public int Format { get { return 1; } set { } }

        public int IncNum { get { return 1; } set { } }

        public int AddNum { get { return 1; } set { } }

        public int CopyNum
        {
            // The box holds a double limited by the designer to 1 through 99; the cast truncates
            // it to int.
            get { return (int)txtCopyNum.DataValue; }
            set { txtCopyNum.DataValue = value; }
        }

        public virtual int Seguments { get { return 0; } set { } }
        public virtual string Data
        {
            get { return txtData1.Text + txtData2.Text + txtData3.Text + txtData4.Text + txtData5.Text + txtData6.Text + txtData7.Text; }
        }

        /// <summary>
        /// NHS際に使用
        /// </summary>
        public virtual string Data2
        {
            get { return ""; }
            set { }
        }
        #endregion

        public RAutoInputConvenience()
        {
            InitializeComponent();
            // Replaces the sample digits the designer puts into each box, so the control starts
            // empty with a copy count of 1.
            DataClear();
        }

        /// <summary>
        /// クリアボタンを押した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DataClear();
        }

        /// <summary>
        /// 入力値が変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // The check digit is shown only when all seven boxes together hold 43 characters; for
            // example, if txtData3 has 20 digits the total is 42 and the label is blanked.
            if (Data.Length == 43)
            {
                lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.CONVENIENCE128, 2, Data);
            }
            else
            {
                lblCheckDigit.Text = "";
            }

            // The sender is cast to TextBox, so this handler can only be attached to text-box
            // controls.
            TextBox txt = (TextBox)sender;
            if (txt.Text.Length == txt.MaxLength)
            {
                // When a box reaches its MaxLength, focus moves to the next control in tab order,
                // so typing flows from box to box.
                ProcessTabKey(true);
            }
        }
        #region プライベートメソッド
        /// <summary>
        /// データのクリア
        /// </summary>
        private void DataClear()
        {
            // Each assignment that changes a box's text raises txtData_TextChanged; with empty
            // text the length check there fails, so focus does not advance.
            txtData1.Text = "";
            txtData2.Text = "";
            txtData3.Text = "";
            txtData4.Text = "";
            txtData5.Text = "";
            txtData6.Text = "";
            txtData7.Text = "";
            lblCheckDigit.Text = "";
            txtCopyNum.DataValue = 1;
            txtData1.Focus();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 印刷する前に計算しなければならない項目がある場合にコールする
        /// </summary>
        public void SetCalcNum()
        {
        }

        /// <summary>
        /// データのチェクを行う
        /// 正常な場合は何もおこらないが異常な場合はExceptionをスローする
        /// </summary>
        public void VerifyInputData()
        {
            // A non-zero result means the data failed the check, and the same code selects the
            // message passed to the exception.
            int result = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.CONVENIENCE128, 1, Data);
            if (result != 0)
            {
                // For -102, focus goes to the first box whose length differs from its MaxLength;
                // if every box matches, focus is left where it is.
                if (result == -102)
                {
                    if (txtData1.Text.Length != txtData1.MaxLength) { txtData1.Focus(); }
                    else if (txtData2.Text.Length != txtData2.MaxLength) { txtData2.Focus(); }
                    else if (txtData3.Text.Length != txtData3.MaxLength) { txtData3.Focus(); }
                    else if (txtData4.Text.Length != txtData4.MaxLength) { txtData4.Focus(); }
                    else if (txtData5.Text.Length != txtData5.MaxLength) { txtData5.Focus(); }
                    else if (txtData6.Text.Length != txtData6.MaxLength) { txtData6.Focus(); }
                    else if (txtData7.Text.Length != txtData7.MaxLength) { txtData7.Focus(); }
                }
                else { txtData1.Focus(); }
                // The exception is thrown after focus has moved, so the caller reports the error
                // with the relevant box already selected.
                throw new Exception(RPrineRio.GetErrorMessge(result));
            }
        }
        #endregion
    }
}
