using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// SSCCの連番入力。先頭文字と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputSSCC : RAutoInputNum, IAutoInputBarcode
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RAutoInputSSCC()
		{
			// Five serial digits by default, as for ITF-14.
			this.Format = 5;
		}

		/// <summary>
		/// バーコードのオプション情報を出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int BarcodeOption { get { return -1; } set { } }
		/// <summary>
		/// チェックデジットを出力
		/// (2で固定。設定値は無視する)
		/// </summary>
		public int CheckDigit { get { return 2; } set { } }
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
		/// 先頭文字に0詰めの開始番号、終了番号を付けたものがそれぞれ17桁であること
		/// (18桁目はチェックデジット)。最初のコードだけを先頭に"(00)"を付けて検査する。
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
			if (rc != RPrineRio.SBAR_SUCCESS && rc != RPrineRio.SBAR_ERR_NON_AI01 && rc != RPrineRio.SBAR_ERR_DATA_LEN48)
			{
				throw new Exception(RPrineRio.GetErrorMessge(rc, msg));
			}
		}
	}
}
