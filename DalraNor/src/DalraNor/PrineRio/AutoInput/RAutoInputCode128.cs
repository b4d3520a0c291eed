using System;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// CODE128の連番入力。先頭文字と連番はRAutoInputNumのもの。
	/// </summary>
	public class RAutoInputCode128 : RAutoInputNum, IAutoInputBarcode
	{
		/// <summary>
		/// スタートコード（初期値は0）
		/// </summary>
		private int startCode = 0;

		/// <summary>
		/// バーコードのオプション情報を出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int BarcodeOption { get { return -1; } set { } }
		/// <summary>
		/// チェックデジットを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int CheckDigit { get { return -1; } set { } }
		/// <summary>
		/// スタートコードを出力
		/// 入力データ検査のときにライブラリへ渡す
		/// </summary>
		public int StartCode
		{
			get { return startCode; }
			set { startCode = value; }
		}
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
		/// 連番の最初のコードだけをライブラリで検査し、そのあと終了番号を検査する。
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
