using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// CODE128の連番入力。先頭文字と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputCode128 : RAutoInputNum, IAutoInputBarcode
	{
		private int startCode = 0;

		public int BarcodeOption { get { return -1; } set { } }
		public int CheckDigit { get { return -1; } set { } }
		public int StartCode
		{
			get { return startCode; }
			set { startCode = value; }
		}
		public int StopCode { get { return -1; } set { } }
		public virtual int Seguments { get { return 0; } set { } }
		public virtual string Data2 { get { return ""; } set { } }

		/// <summary>
		/// Only the first code of the run goes to the library check; then the end number is checked.
		/// </summary>
		public new void VerifyInputData()
		{
			int rc = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.CODE128, this.startCode, this.GetStartData);
			if (rc != 0)
			{
				throw new Exception(RPrineRio.GetErrorMessge(rc));
			}
			base.VerifyInputData();
		}
	}
}
