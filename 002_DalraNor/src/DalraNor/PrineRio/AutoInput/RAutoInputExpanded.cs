using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput
{
    /// <summary>
    /// 拡張型(Expanded)の連番入力。先頭文字(AI付きデータ)と連番はRAutoInputNum、その下にComposite。
    /// </summary>
    public partial class RAutoInputExpanded : System.Windows.Forms.UserControl, IAutoInputBarcode
    {
        private int seguments = 22;

        public int BarcodeOption { get { return -1; } set { } }
        public int CheckDigit { get { return 1; } set { } }
        public int StartCode { get { return -1; } set { } }
        public int StopCode { get { return -1; } set { } }
        public string HeadStr
        {
            get { return this.autoNum.HeadStr; }
            set { this.autoNum.HeadStr = value; }
        }
        public int StartNum
        {
            get { return this.autoNum.StartNum; }
            set { this.autoNum.StartNum = value; }
        }
        public int Format
        {
            get { return this.autoNum.Format; }
            set { this.autoNum.Format = value; }
        }
        public int IncNum
        {
            get { return this.autoNum.IncNum; }
            set { this.autoNum.IncNum = value; }
        }
        public int AddNum
        {
            get { return this.autoNum.AddNum; }
            set { this.autoNum.AddNum = value; }
        }
        public int CopyNum
        {
            get { return this.autoNum.CopyNum; }
            set { this.autoNum.CopyNum = value; }
        }
        /// <summary>
        /// Passed to SBarVerifyData as the option argument. The default is 22.
        /// </summary>
        public virtual int Seguments
        {
            get { return seguments; }
            set { seguments = value; }
        }
        public virtual string Data2
        {
            get { return this.txtData2.Text; }
            set { this.txtData2.Text = value; }
        }

        public RAutoInputExpanded()
        {
            InitializeComponent();
        }

        public void SetCalcNum()
        {
            this.autoNum.SetCalcNum();
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
            this.txtData2.Text = "";
            this.txtData2.Focus();
        }

        private void btnInsertFnc1_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("#");
        }

        private void btnInsertSep_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("^");
        }

        private void btnInsertDollar_Click(object sender, EventArgs e)
        {
            this.InsertData2Text("$");
        }

        /// <summary>
        /// データ２に文字列を挿入
        /// </summary>
        private void InsertData2Text(string insData)
        {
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
            this.txtData2.SelectionLength = 0;
        }

        /// <summary>
        /// 入力データ検査。最初の連番だけをCompositeと"|"でつないで検査し、終了番号も検査する。
        /// </summary>
        public void VerifyInputData()
        {
            int retVal = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.GS1EXPANDED, this.seguments, this.autoNum.GetStartData + "|" + this.Data2);
            if (retVal != 0)
            {
                throw new System.Exception(RPrineRio.GetErrorMessge(retVal));
            }
            this.autoNum.VerifyInputData();
        }
    }
}
