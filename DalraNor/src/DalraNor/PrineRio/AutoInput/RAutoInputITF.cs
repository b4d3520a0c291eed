/*
 * Backs the ITF input panel, where each numeric property reads or writes a designer box's
 * DataValue and truncates the double to int on read. Edits to the start, increment, add and copy
 * boxes run SetCalcNum, which refreshes the read-only total and end-number boxes. Edits to the
 * digit-count box reset the zero padding of the start and end boxes.
 */
using System;
using System.Windows.Forms;

using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.AutoInput {
	/// <summary>
	/// ITFのデータコントロール
	/// </summary>
	public partial class RAutoInputITF : UserControl, IAutoInputBarcode {

		private const string version = "1.00";
		/// <summary>
		/// バージョン情報を出力
		/// </summary>
		public string Version { get { return version; } }

		/// <summary>
		/// This value is only stored and returned here, and it starts at 1.
		/// </summary>
		private int barcodeOption = 1;
		/// <summary>
		/// バーコードのオプション情報を出力
		/// 0=ITF8桁、1＝ITF16桁
		/// </summary>
		public int BarcodeOption {
			get { return barcodeOption; }
			set { barcodeOption = value; }
		}

		/// <summary>
		/// チェックデジットを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int CheckDigit {
			// This property always returns -1 and its setter discards the value; StartCode and
			// StopCode work the same way.
			get { return -1; }
			set { ; }
		}
		/// <summary>
		/// スタートコードを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int StartCode {
			get { return -1; }
			set { ; }
		}
		/// <summary>
		/// 終了コードを出力
		/// (このバーコードには含まれないのでダミーデータ)
		/// </summary>
		public int StopCode {
			get { return -1; }
			set { ; }
		}
		/// <summary>
		/// HEAD文字出力
		/// </summary>
		public string HeadStr {
			get { return txtHeadStr.Text; }
			set { txtHeadStr.Text = value; }
		}
		/// <summary>
		/// 開始番号
		/// </summary>
		public int StartNum {
			get { return (int)txtStartNum.DataValue; }
			set { txtStartNum.DataValue = value; }
		}
		/// <summary>
		/// 桁数
		/// </summary>
		public int Format {
			get { return (int)txtFormat.DataValue; }
			set { txtFormat.DataValue = value; }
		}
		/// <summary>
		/// 増減値
		/// </summary>
		public int IncNum {
			get { return (int)txtIncNum.DataValue; }
			set { txtIncNum.DataValue = value; }
		}
		/// <summary>
		/// 追加数
		/// </summary>
		public int AddNum {
			get { return (int)txtAddNum.DataValue; }
			set { txtAddNum.DataValue = value; }
		}
		/// <summary>
		/// コピー数
		/// </summary>
		public int CopyNum {
			get { return (int)txtCopyNum.DataValue; }
			set { txtCopyNum.DataValue = value; }
		}

		/// <summary>
		/// CODE128用
		/// バーコードの切り替え情報
		/// </summary>
		public virtual int Seguments {
			get { return 0; }
			set { ; }
		}

		/// <summary>
		/// 実際にバーコードに登録される文字列取得
		/// ITFは無し
		/// </summary>
		public virtual string Data { get { return ""; } }

		public virtual string Data2 {
			get { return ""; }
			set { ; }
		}

		public RAutoInputITF() {
			InitializeComponent();
		}

		/// <summary>
		/// 桁数が変更されたら右詰めで表示する
		/// </summary>
		private void txtFormat_TextChanged(object sender, EventArgs e) {
			// A digit count of 3 builds "000", so a start number of 7 then shows as 007 in both
			// boxes.
			string sForm = new string('0', (int)txtFormat.DataValue);
			txtStartNum.NumberFormat = sForm;
			txtEndNum.NumberFormat = sForm;
		}
		/// <summary>
		/// 終了番号と合計枚数を再計算
		/// </summary>
		private void txtNum_TextChanged(object sender, EventArgs e) {
			// The start, increment, add and copy boxes all share this handler, so a change to any
			// one of them updates both derived boxes.
			SetCalcNum();
		} 

		/// <summary>
		/// 終了番号と合計枚数を再計算
		/// </summary>
		public void SetCalcNum() {
			// 合計枚数
			txtSumNum.DataValue = txtAddNum.DataValue * txtCopyNum.DataValue;
			// 終了番号
			if ((int)txtAddNum.DataValue == 1) {
				txtEndNum.DataValue = txtStartNum.DataValue;
			} else {
				// For example, start 10, increment 2 and add 5 give 10 + 2 × 4 = 18, and with copy
				// 3 the total above is 5 × 3 = 15. The add == 1 branch gives the same end number
				// as this formula would.
				txtEndNum.DataValue = 
									txtStartNum.DataValue + 
									txtIncNum.DataValue * (txtAddNum.DataValue - 1);
			}
		}

		/// <summary>
		/// 入力情報のチェック
		/// </summary>
		public void VerifyInputData() {
			int iStart = (int)txtStartNum.DataValue;
			int iIncrease = (int)txtIncNum.DataValue;
			int iAdd = (int)txtAddNum.DataValue;

			// The end number is recomputed from the int values of the three boxes. When the
			// end-number box holds a different value, focus moves to the add box and the exception
			// reports it as too many end-number digits.
			long iEndNum = iStart + (iIncrease * (iAdd - 1));
			if ((long)txtEndNum.DataValue != iEndNum) {
				txtAddNum.Focus();
				throw new Exception("終了番号の桁数がオーバーしているため" +
					"指定されたデータを作成できません。");
			}
		}

	}
}
