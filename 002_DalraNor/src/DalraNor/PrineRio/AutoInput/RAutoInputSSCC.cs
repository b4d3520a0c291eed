using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// SSCCの連番入力。先頭文字と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputSSCC : RAutoInputNum, IAutoInputBarcode
	{
		public RAutoInputSSCC()
		{
			// Five serial digits by default, as for ITF-14.
			this.Format = 5;
		}

		public int BarcodeOption { get { return -1; } set { } }
		public int CheckDigit { get { return 2; } set { } }
		public int StartCode { get { return -1; } set { } }
		public int StopCode { get { return -1; } set { } }
		public virtual int Seguments { get { return 0; } set { } }
		public virtual string Data2 { get { return ""; } set { } }

		/// <summary>
		/// The prefix plus the zero-padded start, and plus the end, must be 17 digits; the check
		/// digit is the eighteenth. Only the first code is verified, with "(00)" before it.
		/// </summary>
		public new void VerifyInputData()
		{
			if (this.GetStartData.Length != 17)
			{
				throw new Exception("開始番号の桁数が不正です。");
			}
			if (this.GetEndData.Length != 17)
			{
				throw new Exception("終了番号の桁数が不正です。");
			}
			string msg;
			int rc = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.MEDICAL128, 1, "(00)" + this.GetStartData, out msg);
			if (rc != 0 && rc != -304 && rc != -305)
			{
				throw new Exception(RPrineRio.GetErrorMessge(rc, msg));
			}
		}
	}
}
