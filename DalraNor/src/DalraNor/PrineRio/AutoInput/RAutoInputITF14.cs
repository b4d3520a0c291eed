/*
 * Backs the ITF14 input panel, where the data is a leading field followed by a zero-padded serial
 * number. The properties map to the designer boxes in the same way as the ITF panel, and HeadStr
 * is bound to the leading field. Edits to the start, increment, add and copy boxes recompute the
 * total and end number, and a box filled to its MaxLength moves focus onward. VerifyInputData
 * checks that the leading field plus the start, and the leading field plus the end, are each 13
 * characters long, then passes the start data to the ITF14 validator.
 */
using System;
using System.Windows.Forms;

using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.AutoInput {
	/// <summary>
	/// ITF14のデータコントロール
	/// </summary>
	public partial class RAutoInputITF14 : UserControl, IAutoInputBarcode {
		
		private const string version = "2.00";
		/// <summary>
		/// バージョン情報を出力
		/// </summary>
		public string Version { get { return version; } }

		/// <summary>
		/// バーコードのオプション情報を出力
		/// </summary>
		public int BarcodeOption { 
			get { return -1; } 
			set { ; }
		}

		/// <summary>
		/// チェックデジットを出力
		/// </summary>
		public int CheckDigit {
			// This property returns the constant 2 and ignores writes, unlike the -1 values around
			// it.
			get { return 2; }
			set { ; }
		}
		/// <summary>
		/// スタートコードを出力
		/// </summary>
		public int StartCode {
			get { return -1; }
			set { ; }
		}
		/// <summary>
		/// 終了コードを出力
		/// </summary>
		public int StopCode { 
			get { return -1; }
			set { ; }
		}

		/// <summary>
		/// HEAD文字出力
		/// ITF14/16専用
		/// </summary>
		public string HeadStr { 
			get { return txtData1.Text; }
			set { txtData1.Text = value; }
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

		public virtual string Data2 {
			get { return ""; }
			set { ; }
		}

		public RAutoInputITF14() {
			InitializeComponent();
			// The designer fills this box with sample digits, so the constructor clears it,
			// left-aligns it and sets a five-digit serial width with matching padding.
			txtData1.TextAlign = HorizontalAlignment.Left;
			txtData1.Text = "";
			txtFormat.DataValue = 5;
			txtStartNum.NumberFormat = "00000";
			txtEndNum.NumberFormat = "00000";
		}

		/// <summary>
		/// 桁数が変更されたら右詰めで表示する
		/// </summary>
		private void txtFormat_TextChanged(object sender, EventArgs e) {
			string sForm = new string('0', (int)txtFormat.DataValue);
			txtStartNum.NumberFormat = sForm;
			txtEndNum.NumberFormat = sForm;
		}

		/// <summary>
		/// 文字変更時に実行
		/// 文字を打ち終わったら自動的にTabキーを送信する
		/// </summary>
		private void txt_TextChanged(object sender, EventArgs e) {
			SetCalcNum();

			// The sender is cast to TextBox. With MaxLength 6, typing a sixth digit into the start
			// box moves focus as if Tab were pressed.
			TextBox txtbox = (TextBox)sender;
			if (txtbox.Text.Length == txtbox.MaxLength) {
				this.ProcessTabKey(true);
			}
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
				txtEndNum.DataValue =
									txtStartNum.DataValue +
									txtIncNum.DataValue * (txtAddNum.DataValue - 1);
			}
		}

		/// <summary>
		/// 入力情報のチェック
		/// </summary>
		public void VerifyInputData() {
			// With an 8-character leading field, the padded start must be 5 characters. The
			// lengths come from the displayed text, so the digit count and the padding decide
			// whether the check passes.
			if (txtData1.Text.Length + txtStartNum.Text.Length != 13) {
				txtStartNum.Focus();
				throw new Exception("開始番号の桁数が不正です。");
			}
			if (txtData1.Text.Length + txtEndNum.Text.Length != 13) {
				txtEndNum.Focus();
				throw new Exception("終了番号の桁数が不正です。");
			}

			string data = txtData1.Text + txtStartNum.Text;

			// Only the start data is sent for validation. Any nonzero code is turned into a
			// message by GetErrorMessge and thrown after focus moves to the leading field.
			int rc = RPrineRio.SBarVerifyData(EnumBarcodes.ITF14, 0, data);
			if (rc != 0) {
				txtData1.Focus();
				throw new Exception(RPrineRio.GetErrorMessge(rc));
			}
		}

	}
}
