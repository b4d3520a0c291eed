using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// 医療用GS1-128の連番入力。先頭文字(AI付きデータ)と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputMedical128 : RAutoInputNum, IAutoInputBarcode
	{
		/// <summary>
		/// EnumMedical128Ops: VER2 verifies as medical GS1-128, VER3 as GS1-128 (auto).
		/// </summary>
		public int BarcodeOption { get; set; }
		public int CheckDigit { get { return 1; } set { } }
		public int StartCode { get { return -1; } set { } }
		public int StopCode { get { return -1; } set { } }
		public virtual int Seguments { get { return 0; } set { } }
		public virtual string Data2 { get { return ""; } set { } }

		/// <summary>
		/// Only the first code of the run is verified. Return codes 0, -304 and -305 pass; any
		/// other code throws with the library's message.
		/// </summary>
		public new void VerifyInputData()
		{
			string msg;
			int rc = RPrineRio.SBarVerifyData(this.BarcodeOption == (int)REnum.EnumMedical128Ops.VER3 ? REnum.EnumBarcodes.AUTO128 : REnum.EnumBarcodes.MEDICAL128,
				1, this.GetStartData, out msg);
			if (rc != 0 && rc != -304 && rc != -305)
			{
				throw new Exception(RPrineRio.GetErrorMessge(rc, msg));
			}
			base.VerifyInputData();
		}
	}
}
