using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// 医療用GS1-128の連番入力。先頭文字(AI付きデータ)と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputMedical128 : RAutoInputNum, IAutoInputBarcode
	{
		/// <summary>
		/// バーコードのオプション情報を出力（EnumMedical128Ops）
		/// VER2は医療用GS1-128、VER3はGS1-128(自動)として検査する
		/// </summary>
		public int BarcodeOption { get; set; }
		/// <summary>
		/// チェックデジットを出力
		/// (1で固定。設定値は無視する)
		/// </summary>
		public int CheckDigit { get { return 1; } set { } }
		/// <summary>
		/// スタートコードを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int StartCode { get { return -1; } set { } }
		/// <summary>
		/// 終了コードを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int StopCode { get { return -1; } set { } }
		/// <summary>
		/// CODE128用
		/// バーコードの切り替え情報
		/// </summary>
		public virtual int Seguments { get { return 0; } set { } }
		/// <summary>
		/// データ２
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public virtual string Data2 { get { return ""; } set { } }

		/// <summary>
		/// 入力情報のチェック
		/// 連番の最初のコードだけを検査する。戻り値が0、-304、-305のときは通し、
		/// それ以外はライブラリのメッセージで例外を発行する。そのあと終了番号を検査する。
		/// </summary>
		public new void VerifyInputData()
		{
			string msg;
			int rc = RPrineRio.SBarVerifyData(this.BarcodeOption == (int)REnum.EnumMedical128Ops.VER3 ? REnum.EnumBarcodes.AUTO128 : REnum.EnumBarcodes.MEDICAL128,
				1, this.GetStartData, out msg);
			if (rc != RPrineRio.SBAR_SUCCESS && rc != RPrineRio.SBAR_ERR_NON_AI01 && rc != RPrineRio.SBAR_ERR_DATA_LEN48)
			{
				throw new Exception(RPrineRio.GetErrorMessge(rc, msg));
			}
			base.VerifyInputData();
		}
	}
}
